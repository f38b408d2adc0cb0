/*
 * Builds, totals and prints the line items and payments of a sale, and sends copies and
 * cancellations of it to the sales transaction service. Adding a product runs AddLineItem, which
 * prices the line, appends it, refreshes the line total, adds a matching payment, then recomputes
 * the payment total and the credit amount, in that order. The totals pass between methods through
 * label and textbox text, and m_DiscountAmount tells CalculatePaymentTotal whether to overwrite
 * the discount textbox. Most UI methods re-post themselves with BeginInvoke when called off the UI
 * thread. Print turns FormObject into RDLC data sources, including a QR code image.
 */
using POSApplication.Controls.ParentForms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using POSApplication.Controls;
using POSApplication.Models;
using IDataAccess.Models.AdapterType;
using WindnTrees.ICRUDS;
using ZXing;
using BarCode = IDataAccess.Models.AdapterType.BarCode;
using Company = IDataAccess.Models.AdapterType.Company;
using Place = IDataAccess.Models.AdapterType.Place;
using Product = IDataAccess.Models.AdapterType.Product;
using SalesPayment = IDataAccess.Models.AdapterType.SalesPayment;
using SalesTransaction = IDataAccess.Models.AdapterType.SalesTransaction;
using StockSold = IDataAccess.Models.AdapterType.StockSold;

namespace POSApplication.Sale
{
    public partial class FormSale : FormTransaction
    {
        /// <summary>
        /// Answering Yes to the prompt saves the shown sale again as a new copy; No and Cancel both
        /// leave everything unchanged.
        /// </summary>
        protected override void Edit(Object argument = null)
        {
            // Only DialogResult.Yes continues, so closing the box with Cancel does the same as No.
            if (MessageBox.Show("Copy current sales transaction?",
                StandardMessages.DefaultMsgBoxCaption, MessageBoxButtons.YesNoCancel) == DialogResult.Yes)
            {
                // Each bound line is copied field by field into a new StockSold with Expense set
                // to 0, so the copy starts without the original expense.
                var stockSolds = new List<StockSold>();
                foreach (var stockSold in bindingSourceStockSold.List)
                    stockSolds.Add(new StockSold
                    {
                        UID = ((StockSold)stockSold).UID,
                        LegalID = ((StockSold)stockSold).LegalID,
                        PlaceID = ((StockSold)stockSold).PlaceID,
                        ProductID = ((StockSold)stockSold).ProductID,
                        SalesID = ((StockSold)stockSold).SalesID,
                        StockID = ((StockSold)stockSold).StockID,
                        PlaceName = ((StockSold)stockSold).PlaceName,
                        ProductName = ((StockSold)stockSold).ProductName,
                        SalesPrice = ((StockSold)stockSold).SalesPrice,
                        Quantity = ((StockSold)stockSold).Quantity,
                        Expense = 0, // Do not want to copy
                        SalesTax = ((StockSold)stockSold).SalesTax,
                        StockTime = ((StockSold)stockSold).StockTime,
                        UnitPrice = ((StockSold)stockSold).UnitPrice,
                        Description = ((StockSold)stockSold).Description,
                        RowVersion = ((StockSold)stockSold).RowVersion,
                        OpenQuantity = ((StockSold)stockSold).OpenQuantity,
                        PackQuantity = ((StockSold)stockSold).PackQuantity,
                        TaxRate = ((StockSold)stockSold).TaxRate,
                        IncomeTax = ((StockSold)stockSold).IncomeTax,
                        Discount = ((StockSold)stockSold).Discount,
                        OtherTax = ((StockSold)stockSold).OtherTax,
                        Total = ((StockSold)stockSold).Total,
                        TotalDiscount = ((StockSold)stockSold).TotalDiscount,
                        ReferenceID = ((StockSold)stockSold).ReferenceID,
                        InventoryCode = ((StockSold)stockSold).InventoryCode,
                        LegalCode = ((StockSold)stockSold).LegalCode,
                    });

                // The copied list replaces the transaction's line items before the header fields
                // are refreshed below.
                FormObject.StockSolds = stockSolds;
                if (FormObject != null)
                {
                    // The discount comes from the textbox text rather than the stored value, so
                    // edits typed into it are saved with the copy.
                    FormObject.DiscountAmount = decimal.Parse(textBoxDiscountAmount.Text);
                    // The copy records the current reference number as its link, which ties it to
                    // the sale it was copied from.
                    FormObject.LinkTransaction = FormObject.RefNumber;
                    FormObject.RefName = textBoxCellNumber.Text;
                    FormObject.Address = textBoxAddress.Text;
                    FormObject.Note = textBoxRemarks.Text;
                    // The buyer comes from the company currently bound to the form, and its NTN is
                    // used as the tax number below.
                    FormObject.BuyerID = ((Company)bindingSourceCompany.DataSource).UID;
                    FormObject.UserID = Environment.UserName;
                    FormObject.Company = (Company)bindingSourceCompany.DataSource;
                    FormObject.Credit = checkBoxCredit.Checked;
                    FormObject.Active = true;

                    // The integration code is filled in only when FBRActive parses as true;
                    // otherwise it is set to an empty string.
                    FormObject.IntegrationNumber1 = bool.Parse(ConfigurationManager.AppSettings["FBRActive"]) ? ConfigurationManager.AppSettings["FBRIntegrationCode"] : "";
                    // The second integration number, the message and the error are blanked so
                    // nothing from the source sale's integration result carries over.
                    FormObject.IntegrationNumber2 = "";
                    FormObject.IntegrationMessage = "";
                    FormObject.IntegrationError = "";
                    FormObject.TaxNumber = ((Company)bindingSourceCompany.DataSource).NTN;
                    // Other tax is reset to 0, and the payment mode and invoice type are read
                    // again from configuration instead of copied.
                    FormObject.OtherTax = 0;
                    FormObject.PaymentMode = ConfigurationManager.AppSettings["FBRPaymentMode"];
                    FormObject.InvoiceType = ConfigurationManager.AppSettings["FBRInvoiceType"];

                    // The reference ID is cleared for the copy.
                    FormObject.ReferenceID = "";
                }

                // Sends the rebuilt transaction to the service through UpdateAsync; the result is
                // not awaited here.
                SalesTransactionWCFServiceClient().UpdateAsync(FormObject);
            }
        }

        /// <summary>
        /// After a Yes, the service is asked to run CancelSalesTransaction for this sale's UID,
        /// which is passed as a string.
        /// </summary>
        protected override void Return(Object argument = null)
        {
            // As in Edit, only Yes continues, so No and Cancel both leave the sale unchanged.
            if (MessageBox.Show("Return sales transaction?",
                StandardMessages.DefaultMsgBoxCaption, MessageBoxButtons.YesNoCancel) == DialogResult.Yes)
                SalesTransactionWCFServiceClient().MethodObjectAsync(FormObject.UID.ToString(), "CancelSalesTransaction");
        }

        /// <summary>
        /// Copy has no logic of its own and runs the same prompt and copy as Edit.
        /// </summary>
        protected override void Copy(Object argument = null)
        {
            Edit(argument);
        }

        /// <summary>
        /// The argument chooses how the report appears: null for a print the user asked for,
        /// otherwise a MethodType for the automatic print after a save or a read.
        /// </summary>
        protected override void Print(Object argument = null)
        {
            // When called from a worker thread, the call is re-queued on the UI thread with the
            // same argument and this call returns at once.
            if (InvokeRequired)
            {
                BeginInvoke(new ObjectParamDelegate(Print), argument);

            }
            else
            {
                var stockSoldBindingSource = new BindingSource();

                var isOneLineBilling = false;

                // Default printable width of a product name, used when Paper.LineCharacters is
                // missing or not a number.
                var lineCharacters = 17;

                // The counter is reset on every print because the loop below adds to it.
                AdditionalPrintingLinesRequired = 0;
                
                // The report definition is named as an embedded resource path.
                var reportPath = "POSApplication.Sale.ReportSales.rdlc";

                #region EnablePrinterSpecifications

                // A missing or unparsable Paper.OneLineBilling throws inside the try and leaves
                // isOneLineBilling false.
                try
                {
                    isOneLineBilling = bool.Parse(ConfigurationManager.AppSettings["Paper.OneLineBilling"]);
                }
                catch
                {
                    
                }

                try
                {
                    // A missing or unparsable Paper.LineCharacters leaves the width at 17.
                    lineCharacters = Int32.Parse(ConfigurationManager.AppSettings["Paper.LineCharacters"]);
                }
                catch
                {
                    
                }

                #endregion

                #region Prepare StockSolds For Printing

                // Printing works on copies of the lines, so truncating names for the report leaves
                // the bound data untouched.
                var printingStockSolds = new List<StockSold>();
                foreach (var stockSold in (List<StockSold>)FormObject.StockSolds)
                {
                    var name = stockSold.ProductName;
                    // A name is shortened only when it is longer than the width and one-line
                    // billing is on; with it off, the full name is printed and an extra line is
                    // counted instead.
                    if (stockSold.ProductName.Length > lineCharacters)
                    {
                        name = isOneLineBilling ? stockSold.ProductName.Substring(0, lineCharacters) : stockSold.ProductName;
                    }

                    // The copy takes the local stock time and fills ProductCode from
                    // InventoryCode.
                    printingStockSolds.Add(new StockSold
                    {
                        UID = stockSold.UID,
                        LegalID = stockSold.LegalID,
                        PlaceID = stockSold.PlaceID,
                        ProductID = stockSold.ProductID,
                        SalesID = stockSold.SalesID,
                        StockID = stockSold.StockID,
                        PlaceName = stockSold.PlaceName,
                        ProductName = name,
                        SalesPrice = stockSold.SalesPrice,
                        Quantity = stockSold.Quantity,
                        SalesTax = stockSold.SalesTax,
                        IncomeTax = stockSold.IncomeTax,
                        OtherTax = stockSold.OtherTax,
                        StockTime = stockSold.StockTimeLocal,
                        UnitPrice = stockSold.UnitPrice,
                        Description = stockSold.Description,
                        Total = stockSold.Total,
                        RowVersion = stockSold.RowVersion,
                        OpenQuantity = stockSold.OpenQuantity,
                        PackQuantity = stockSold.PackQuantity,
                        Discount = stockSold.Discount,
                        TotalDiscount = stockSold.TotalDiscount,
                        InventoryCode = stockSold.InventoryCode,
                        ProductCode = stockSold.InventoryCode,
                        ReferenceID = stockSold.ReferenceID,
                        LegalCode = stockSold.LegalCode
                    });
                    
                    // Lines with an open quantity count three more characters. With width 17 and a
                    // 20-character name under one-line billing, the name becomes 17 characters; 17
                    // + 3 = 20 > 17 adds a line, while a line without open quantity adds none.
                    if (stockSold.OpenQuantity > 0)
                    {
                        // The extra line raises the line count that is passed to the report
                        // together with the grid row count.
                        if ((name.Length + 3) > lineCharacters)
                        {
                            AdditionalPrintingLinesRequired++; //Additional lines required for wrapping full product name, also looks neat 
                        }
                    }
                    else
                    {
                        // With one-line billing a truncated name equals the width and adds no
                        // line, so this counts only when names are not truncated.
                        if (name.Length > lineCharacters)
                        {
                            AdditionalPrintingLinesRequired++; //Additional lines required for wrapping full product name, also looks neat 
                        }
                    }
                }

                // This binding source feeds the DataSetStockSold data source below.
                stockSoldBindingSource.DataSource = printingStockSolds;

                #endregion

                #region Generate QR Code For FBR Invoices

                // The QR code holds the integration number when one is set, and the sale's
                // reference number when it is not.
                var writer = new BarcodeWriter
                {
                    Format = BarcodeFormat.QR_CODE
                };

                Bitmap imagebitmap = null;

                if (!String.IsNullOrEmpty(FormObject.IntegrationNumber1))
                {
                    imagebitmap = writer.Write(FormObject.IntegrationNumber1);
                }
                else
                {
                    imagebitmap = writer.Write(FormObject.RefNumber.ToString());
                }

                var memoryStream = new MemoryStream();

                // The bitmap is stored as PNG bytes so it can be passed to the report as image
                // data, and it is disposed once saved.
                imagebitmap.Save(memoryStream, System.Drawing.Imaging.ImageFormat.Png);
                imagebitmap.Dispose();

                var imageBindingSource = new BindingSource();

                // GetBuffer returns the stream's internal array without copying it.
                imageBindingSource.DataSource = new BarCode()
                {
                    Image = memoryStream.GetBuffer()
                };

                #endregion

                try
                {
                    // The sale and its payments are bound just before the report is built so the
                    // report shows the current FormObject.
                    bindingSourceEntity.DataSource = FormObject;
                    bindingSourcePayments.DataSource = FormObject.SalesPayments;

                    // Terms and the invoicing system title come from configuration and reach the
                    // report as parameters.
                    var parameters = new[]
                    {
                        new ReportParameter("ReportParameterReportName", "Sales Receipt"),
                        new ReportParameter("ReportParameterTerms", ConfigurationManager.AppSettings["Paper.Terms"]),
                        new ReportParameter("ReportParameterInvoiceSystemTitle",
                            ConfigurationManager.AppSettings["InvoicingSystemTitle"])
                    };

                    // Each name must match a dataset name in the report definition, or the report
                    // will fail to load that data.
                    var datasources = new[]
                    {
                        new ReportDataSource("DataSetSalesTransaction", bindingSourceEntity),
                        new ReportDataSource("DataSetCompany", bindingSourceCompany),
                        new ReportDataSource("DataSetStockSold", stockSoldBindingSource),
                        new ReportDataSource("DataSetSalesPayment", bindingSourcePayments),
                        new ReportDataSource("DataSetQRCodeImage", imageBindingSource)
                    };

                    // A null argument means the user pressed print, so the report opens in the MDI
                    // parent whatever AutoPrint says.
                    if (argument == null)
                        //User print requested
                        ((FormApplication)MdiParent).DisplayReport(new FormApplicationReportObject
                        {
                            m_ReportPath = reportPath,
                            m_ReportDatasources = datasources,
                            m_ReportParameters = parameters,
                            m_LineRecords = (dataGridViewLineItems.RowCount + AdditionalPrintingLinesRequired)
                        });
                    else
                    {
                        // After a create, an AutoPrint report opens as a modal dialog over this
                        // form; after a read it opens in the MDI parent. Any other method type
                        // shows nothing.
                        var methodType = (MethodType)argument;
                        //Auto print after save before reset
                        if (methodType == MethodType.Create)
                        {
                            if (bool.Parse(ConfigurationManager.AppSettings["AutoPrint"]))
                            {
                                // The modal FormReport keeps this form waiting until the report
                                // window is closed.
                                var formReport = new FormReport(null, reportPath, datasources, parameters, (dataGridViewLineItems.RowCount + AdditionalPrintingLinesRequired));
                                formReport.ShowDialog(this);
                            }
                        }
                        else if (methodType == MethodType.Read)
                        {
                            //Auto print after save before reset
                            if (bool.Parse(ConfigurationManager.AppSettings["AutoPrint"]))
                            {
                                ((FormApplication)MdiParent).DisplayReport(new FormApplicationReportObject
                                {
                                    m_ReportPath = reportPath,
                                    m_ReportDatasources = datasources,
                                    m_ReportParameters = parameters,
                                    m_LineRecords = (dataGridViewLineItems.RowCount + AdditionalPrintingLinesRequired)
                                });
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // Any error while binding or showing the report shows a generic message and
                    // then the exception text; errors in the QR step above are not caught here.
                    MessageBox.Show("Error occured while loading form.",
                        StandardMessages.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    MessageBox.Show(e.Message,
                        StandardMessages.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Unbinds the company and the line items; other fields are left as they are.
        /// </summary>
        private void ClearSalesTransactionForm()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new NoParamDelegate(ClearSalesTransactionForm));
            }
            else
            {
                bindingSourceCompany.Clear();
                bindingSourceStockSold.Clear();
            }
        }

        /// <summary>
        /// Shows FormObject on the form and does nothing when it is null.
        /// </summary>
        private void DisplaySalesTransactionForm()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new NoParamDelegate(DisplaySalesTransactionForm));
            }
            else
            {
                if (FormObject != null)
                {
                    bindingSourceCompany.DataSource = FormObject.Company;
                    bindingSourceStockSold.DataSource = FormObject.StockSolds;
                    // The reference textbox is written only for a positive number, so a sale
                    // without a number leaves the textbox text as it was.
                    if (FormObject.RefNumber > 0)
                    {
                        textBoxRefNumber.Text = FormObject.RefNumber.ToString();
                    }
                    // A null discount is shown as 0.00, and other values use two decimals.
                    if ((FormObject.DiscountAmount == null))
                    {
                        textBoxDiscountAmount.Text = "0.00";
                    }
                    else
                    {
                        textBoxDiscountAmount.Text = ((decimal)FormObject.DiscountAmount).ToString("0.00");
                    }
                    textBoxRemarks.Text = FormObject.Note;
                    checkBoxCredit.Checked = FormObject.Credit;
                }
            }
        }

        /// <summary>
        /// The product chosen in the coordinated form becomes the current product, and the
        /// open-pack and pack-total boxes are reset to 0 so an earlier pack entry does not carry
        /// into the next line. Focus moves to the quantity box. This override does not re-post
        /// itself to the UI thread.
        /// </summary>
        public override void ResetCoordinatedObject(Object coordinatedObject)
        {
            bindingSourceProduct.Clear();
            bindingSourceProduct.DataSource = (Product)coordinatedObject;
            textBoxQuantityOpenPack.Text = "0";
            textBoxQuantityPackTotal.Text = "0";
            textBoxQuantity.Focus();
        }

        /// <summary>
        /// Prices the current product, reads the quantity entry and appends a line item. It then
        /// refreshes the line total, adds a payment equal to the line total, and recomputes the
        /// payment and credit totals.
        /// </summary>
        private void AddLineItem()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new NoParamDelegate(AddLineItem));
            }
            else
            {
                // Missing discount, price and cost values count as zero.
                var product = (Product)bindingSourceProduct.DataSource;
                var discount = product.Discount ?? decimal.Zero;
                var price = product.SalesPrice ?? decimal.Zero;
                var cost = product.PurchaseCost ?? decimal.Zero;
                // Sales tax is a percentage of the price, and further tax is added as a flat
                // amount. Price 100 at rate 17 with further tax 3 gives sales tax 17 and total
                // 120.
                var salesTax = price * ((decimal)(product.SalesTaxRate ?? 0) / 100);
                var total = price + salesTax + (decimal)(product.FurtherTax ?? 0);
                // Income tax is charged on the tax-inclusive total: rate 1 on 120 gives 1.2.
                var incomeTax = total * ((decimal)(product.IncomeTaxRate ?? 0) / 100);
                // A positive commission replaces the purchase cost with the price less that
                // percentage: price 100 and commission 10 give cost 90.
                if (product.Commission > 0)
                {
                    var commission = product.Commission ?? decimal.Zero;
                    cost = price - (price / 100) * commission;
                }
                var quantity = 0;
                decimal openPack = 0;
                decimal packTotal = 0;
                try
                {
                    // Text that is not a plain integer, such as "1 6 12", leaves quantity at 0 and
                    // is handled by the split below.
                    quantity = Int32.Parse(textBoxQuantity.Text);
                }
                catch
                {
                    
                }

                // A negative quantity is rejected before any line is added.
                if (quantity < 0)
                {
                    MessageBox.Show("Quantity error, input quantity before adding line item.",
                    StandardMessages.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return;
                }

                // A zero or unparsable quantity is read as "quantity openPack packTotal" separated
                // by single spaces. "1 6 12" gives quantity 1, open pack 6 and pack total 12, and
                // the last two are written back into their boxes.
                if (quantity == 0)
                {
                    //Try parse combine product code respective quantity
                    try
                    {
                        var wholesaleProducts = textBoxQuantity.Text.Split(' ');
                        // With one word, only the pack boxes are read; any other word count keeps
                        // all three values at 0 and is rejected below.
                        if (wholesaleProducts.Length == 3)
                        {
                            quantity = Int32.Parse(wholesaleProducts[0]);
                            openPack = Int32.Parse(wholesaleProducts[1]);
                            packTotal = Int32.Parse(wholesaleProducts[2]);
                            textBoxQuantityOpenPack.Text = wholesaleProducts[1];
                            textBoxQuantityPackTotal.Text = wholesaleProducts[2];
                        }
                        else if (wholesaleProducts.Length == 1)
                        {
                            //Try wholesale products
                            try
                            {
                                // A box that does not parse keeps the pack values at 0.
                                openPack = Int32.Parse(textBoxQuantityOpenPack.Text);
                                packTotal = Int32.Parse(textBoxQuantityPackTotal.Text);
                            }
                            catch
                            {
                                
                            }
                        }
                    }
                    catch
                    {
                        
                    }
                }
                else
                {
                    //Try wholesale products
                    try
                    {
                        // A typed quantity still picks up any open-pack values entered in their
                        // own boxes.
                        openPack = Int32.Parse(textBoxQuantityOpenPack.Text);
                        packTotal = Int32.Parse(textBoxQuantityPackTotal.Text);
                    }
                    catch
                    {
                       
                    }
                }

                // A partial-pack line is limited to a quantity of 1, so "3 6 12" is stored with
                // quantity 1.
                if (openPack > 0 && packTotal > 0)
                {
                    if (quantity > 1)
                    {
                        quantity = 1; 
                    }
                }

                // These combinations are rejected: nothing entered, or a quantity of 0 or 1 with
                // only one of the two pack values set. Quantity 0 with both pack values set is
                // accepted.
                if (((quantity == 0) && (openPack == 0) && (packTotal == 0))
                    || ((quantity == 0) && (openPack == 0) && (packTotal > 0))
                    || ((quantity == 0) && (openPack > 0) && (packTotal == 0))
                    || ((quantity == 1) && (openPack == 0) && (packTotal > 0))
                    || ((quantity == 1) && (openPack > 0) && (packTotal == 0)))
                {
                    MessageBox.Show("Quantity error, input quantity before adding line item.",
                    StandardMessages.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return;
                }

                // The line takes its place, legal ID and sales ID from the form, and its discount
                // total and total are multiplied by the quantity.
                var stockSold = new StockSold
                {
                    UID = Guid.NewGuid(),
                    StockTime = DateTime.Now,
                    ProductID = product.UID,
                    ProductName = (product).Name,
                    PlaceID = ((Place)comboBoxPlace.SelectedValue).UID,
                    PlaceName = ((Place)comboBoxPlace.SelectedValue).Name,
                    LegalID = textBoxLegalID.Text,
                    SalesID = textBoxSalesID.Text,
                    Quantity = quantity,
                    SalesPrice = price,
                    Expense = 0,
                    SalesTax = salesTax,
                    IncomeTax = incomeTax,
                    OtherTax = product.FurtherTax,
                    UnitPrice = cost,
                    TaxRate = product.SalesTaxRate,
                    Discount = (double)(product.Discount ?? 0),
                    TotalDiscount = quantity * discount,
                    Total = quantity * total,
                    OpenQuantity = (int)openPack,
                    PackQuantity = (int)packTotal,
                    InventoryCode = product.Code,
                    ReferenceID = product.Reference
                };

                // Both pack values must be positive, so the division below never divides by zero.
                if (openPack > 0 && packTotal > 0)
                {
                    // For a partial pack, the money amounts become the open fraction of one unit.
                    // With 6 of 12 and a total of 120, Total is 60 and SalesPrice 50;
                    // TotalDiscount stays quantity times discount.
                    stockSold.Total = (openPack / packTotal) * total;
                    stockSold.SalesPrice = (openPack / packTotal) * price;
                    stockSold.UnitPrice = (openPack / packTotal) * cost;
                    stockSold.SalesTax = (openPack / packTotal) * salesTax;
                    stockSold.IncomeTax = (openPack / packTotal) * incomeTax;
                    // Further tax is a double on the line, so the decimal fraction is cast before
                    // scaling it.
                    stockSold.OtherTax = (double)(openPack / packTotal) * (stockSold.OtherTax ?? 0);
                }
 
                // Adding to the binding source also updates the line grid.
                bindingSourceStockSold.Add(stockSold);

                // The line total must be refreshed before the payment is added, because
                // CalculateCreditAmount compares the two labels.
                CalculateLineItemsTotal();

                // Each line adds a payment equal to its total, labelled with the product name, so
                // the payment total follows the line total.
                AddPayment(stockSold.ProductName, stockSold.Total);

                CalculateCreditAmount();
            }
        }

        /// <summary>
        /// Sums the Total of the given transaction's lines and subtracts its discount. Lines of 240
        /// and 60 with discount 20 give 280.
        /// </summary>
        private decimal GetLineItemsTotal(SalesTransaction salesTransaction)
        {
            decimal total = default(decimal);
            // StockSolds must hold a List<StockSold>, because the cast would fail on any other
            // type.
            foreach (var transactionDetailObject in (List<StockSold>)salesTransaction.StockSolds)
                total += transactionDetailObject.Total;

            var discountAmount = default(decimal);
            // A null DiscountAmount makes the cast throw, which is caught and leaves the discount
            // at 0.
            try
            {
                discountAmount = (decimal)salesTransaction.DiscountAmount;
            }
            catch
            {
            }

            return total - discountAmount;
        }

        /// <summary>
        /// Writes the total discount label and sets the total amount label to the sum of line
        /// totals minus the discount textbox. Lines of 240 and 60 with 20.00 typed show 280.00.
        /// </summary>
        private void CalculateLineItemsTotal()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new NoParamDelegate(CalculateLineItemsTotal));
            }
            else
            {
                var total = default(decimal);
                var totalDiscount = default(decimal);

                foreach (var transactionDetailObject in bindingSourceStockSold.List)
                {
                    totalDiscount = totalDiscount + ((StockSold)transactionDetailObject).TotalDiscount;
                    total = total + ((StockSold)transactionDetailObject).Total;
                }
                // The label shows the lines' own discounts, which are not subtracted from the
                // total below; only the textbox discount is.
                labelDiscount.Text = string.Format("Discount({0})=", totalDiscount.ToString("0.00"));

                var discount = default(decimal);

                // Discount text that is empty or not a number counts as 0.
                try
                {
                    discount = decimal.Parse(textBoxDiscountAmount.Text);
                }
                catch
                {
                    
                }
                labelTotalAmount.Text = (total - discount).ToString("0.00");
            }
        }

        /// <summary>
        /// Rebuilds the payments as one per line at that line's total and sets both total labels to
        /// the plain line sum, ignoring the discount textbox. The two labels then match, so the
        /// credit check that follows finds no balance.
        /// </summary>
        private void UpdateLineItemsTotal()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new NoParamDelegate(UpdateLineItemsTotal));
            }
            else
            {
                ((List<SalesPayment>)FormObject.SalesPayments).Clear();

                var total = default(decimal);
                foreach (var transactionDetailObject in bindingSourceStockSold.List)
                {
                    ((List<SalesPayment>)FormObject.SalesPayments).Add(new SalesPayment
                    {
                        UID = System.Guid.NewGuid(),
                        TransactionID = FormObject.UID,
                        PaymentTime = System.DateTime.Now,
                        Amount = ((StockSold)transactionDetailObject).Total,
                        Note = ((StockSold)transactionDetailObject).ProductName,
                        UserID = System.Environment.UserName
                    });
                    total = total + ((StockSold)transactionDetailObject).Total;
                }
                labelTotalAmount.Text = total.ToString("0.00");
                labelTotalPayment.Text = total.ToString("0.00");

                CalculateCreditAmount();
            }
        }

        /// <summary>
        /// Reads textBoxPayment as a percentage discount of the line sum, capped at 100, and
        /// records the rest as one payment. With lines totalling 200 and 10 entered, the discount
        /// is 20 and the payment 180.
        /// </summary>
        private void AddPercentPayment(object salesTransaction)
        {
            var paymentAmount = default(decimal);
            // m_DiscountAmount is cleared first and set below; when it is positive,
            // CalculatePaymentTotal copies it into the discount textbox.
            m_DiscountAmount = default(decimal);
            // Nothing is added when the transaction has no payment list, but the totals are still
            // recomputed.
            List<SalesPayment> salesPayments = (List<SalesPayment>)((SalesTransaction)salesTransaction).SalesPayments;
            if (salesPayments != null)
            {
                var paymentPercent = default(decimal);

                try
                {
                    // Text that is not a number counts as 0 percent, which makes the payment equal
                    // the whole line sum.
                    paymentPercent = decimal.Parse(textBoxPayment.Text);
                }
                catch
                {
                    
                }
                if (paymentPercent > 100)
                {
                    paymentPercent = 100;
                }

                var total = default(decimal);

                foreach (var transactionDetailObject in bindingSourceStockSold.List)
                {
                    total = total + ((StockSold)transactionDetailObject).Total;
                }

                try
                {
                    // The base is the sum of line totals, without any discount already entered.
                    m_DiscountAmount = (decimal)(total * (paymentPercent / 100));
                    paymentAmount = (decimal)(total - m_DiscountAmount);
                }
                catch
                {
                    
                }

                salesPayments.Add(new SalesPayment
                    {
                        UID = System.Guid.NewGuid(),
                        TransactionID = ((SalesTransaction)salesTransaction).UID,
                        PaymentTime = System.DateTime.Now,
                        Amount = paymentAmount,
                        Note = textBoxPaymentNote.Text,
                        UserID = System.Environment.UserName
                    });
            }
            // The payment total must run before the credit check, since the check reads the
            // payment label that this step writes.
            CalculatePaymentTotal(salesTransaction);
            
            CalculateCreditAmount();
        }

        /// <summary>
        /// Adds one payment for the amount typed in textBoxPayment, with the note from
        /// textBoxPaymentNote, then updates the totals.
        /// </summary>
        private void AddPayment(object salesTransaction)
        {

            // A zero m_DiscountAmount stops CalculatePaymentTotal from writing a discount, so the
            // discount textbox changes only when m_ResetDiscountAmount is set.
            m_DiscountAmount = default(decimal);
            List<SalesPayment> salesPayments = (List<SalesPayment>)((SalesTransaction)salesTransaction).SalesPayments;
            if (salesPayments != null)
            {
                salesPayments.Add(new SalesPayment
                    {
                        UID = System.Guid.NewGuid(),
                        TransactionID = ((SalesTransaction)salesTransaction).UID,
                        PaymentTime = System.DateTime.Now,
                        Amount = decimal.Parse(textBoxPayment.Text),
                        Note = textBoxPaymentNote.Text,
                        UserID = System.Environment.UserName
                    });
            }
            CalculatePaymentTotal(salesTransaction);
            
            CalculateCreditAmount();
        }

        /// <summary>
        /// Records a payment for FormObject from a note and an amount; AddLineItem uses it to add a
        /// payment that matches each new line.
        /// </summary>
        private void AddPayment(string paymentNote, decimal amount)
        {

            m_DiscountAmount = default(decimal);
            List<SalesPayment> salesPayments = (List<SalesPayment>)(FormObject).SalesPayments;
            if (salesPayments != null)
            {
                salesPayments.Add(new SalesPayment
                {
                    UID = System.Guid.NewGuid(),
                    TransactionID = FormObject.UID,
                    PaymentTime = System.DateTime.Now,
                    Amount = amount,
                    Note = paymentNote,
                    UserID = System.Environment.UserName
                });
            }
            // Totals are recomputed even when FormObject has no payment list.
            CalculatePaymentTotal(FormObject);

            CalculateCreditAmount();
        }

        /// <summary>
        /// Sums the payment amounts into the payment label and, when m_DiscountAmount is positive,
        /// writes that discount to the textbox. Otherwise the textbox is set to 0.00 only when
        /// m_ResetDiscountAmount is set.
        /// </summary>
        private void CalculatePaymentTotal(object salesTransaction)
        {
            // When called from another thread the work is queued, so callers on that thread cannot
            // assume the label has already changed.
            if (InvokeRequired)
            {
                BeginInvoke(new ObjectParamDelegate(CalculatePaymentTotal), salesTransaction);
            }
            else
            {
                var total = default(decimal);
                
                List<SalesPayment> salesPayments = (List<SalesPayment>)((SalesTransaction)salesTransaction).SalesPayments;
                if (salesPayments != null)
                {
                    foreach (var salesPayment in salesPayments)
                    {
                        // Each Amount is cast to decimal for the sum.
                        total = total + (decimal)salesPayment.Amount;
                    }
                }
                labelTotalPayment.Text = total.ToString("0.00");
                if (m_DiscountAmount > 0)
                {
                    textBoxDiscountAmount.Text = m_DiscountAmount.ToString("0.00");
                }
                else
                {
                    if (m_ResetDiscountAmount)
                    {
                        textBoxDiscountAmount.Text = "0.00";
                    }
                }
            }
        }

        /// <summary>
        /// Compares the total amount label with the payment label. A shortfall becomes the credit
        /// amount and ticks Credit; an overpayment replaces all payments with one equal to the
        /// total.
        /// </summary>
        private void CalculateCreditAmount()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new NoParamDelegate(CalculateCreditAmount));
            }
            else
            {
                var total = default(decimal);
                var totalPayment = default(decimal);
                var creditAmount = default(decimal);
                var discount = default(decimal);

                try
                {
                    // Labels that do not parse count as 0 on either side.
                    total = decimal.Parse(labelTotalAmount.Text);
                }
                catch
                {
                    
                }

                try
                {
                    totalPayment = decimal.Parse(labelTotalPayment.Text);
                }
                catch
                {
                    
                }
                    
                // A shortfall is credit: a total of 280 with 250 paid gives credit 30.
                if ((total - totalPayment) > 0)
                {
                    creditAmount = (total - totalPayment);
                    checkBoxCredit.Checked = true;
                }
                else if((total - totalPayment) < 0)
                {
                    // An overpayment turns Credit off and is folded into the discount. Total 240
                    // with 250 paid leaves a single "Discount Adjusted" payment of 240, and the
                    // credit stays 0.
                    checkBoxCredit.Checked = false;
                    try
                    {
                        m_DiscountAmount = default(decimal);
                        // The typed discount is loaded into m_DiscountAmount so the payment total
                        // call below writes it back instead of clearing it.
                        m_DiscountAmount = decimal.Parse(textBoxDiscountAmount.Text);
                    }
                    catch
                    {
                    }

                    ((List<SalesPayment>)FormObject.SalesPayments).Clear();
                    ((List<SalesPayment>)FormObject.SalesPayments).Add(new SalesPayment
                    {
                        UID = System.Guid.NewGuid(),
                        TransactionID = FormObject.UID,
                        PaymentTime = System.DateTime.Now,
                        Amount = total,
                        Note = "Discount Adjusted",
                        UserID = System.Environment.UserName
                    });
                    
                    // This call runs directly, because this method is already on the UI thread.
                    CalculatePaymentTotal(FormObject);
                    // The flag is cleared again so later payment totals do not rewrite the
                    // discount.
                    m_DiscountAmount = default(decimal);
                }
                else if ((total - totalPayment) == 0)
                {
                    checkBoxCredit.Checked = false;
                }

                // Credit shows 0.00 unless there was a shortfall.
                labelCreditAmount.Text = string.Format("{0}", creditAmount.ToString("0.00"));

                if (checkBoxCredit.Checked)
                {
                    try
                    {
                        discount = decimal.Parse(textBoxDiscountAmount.Text);
                    }
                    catch
                    {
                        
                    }

                    // The warning appears only when the credit exceeds the typed discount and both
                    // the company and the cell number fields read "Cash", ignoring case. It
                    // informs the user and does not stop the sale.
                    if (creditAmount > discount)
                    {
                        if (textBoxCompany.Text.Equals("Cash", StringComparison.OrdinalIgnoreCase)
                            && textBoxCellNumber.Text.Equals("Cash", StringComparison.OrdinalIgnoreCase))
                        {
                            MessageBox.Show("You must select a credit company account instead of \"cash\".",
                                StandardMessages.DefaultMsgBoxCaption, MessageBoxButtons.OK);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The title follows the persistence state. Save is enabled when enable is false, and
        /// Return, Copy and Print are enabled when it is true.
        /// </summary>
        private void ResetFormActions(bool enable)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new BoolParamDelegate(ResetFormActions), enable);
            }
            else
            {
                Text = labelFormTitle.Text = EntityPersistanceState == EntityPersistanceState.Create ? "New Sale Form" : "View Sale Form";

                if (enable)
                {
                    buttonSave.Enabled = false;
                }
                else
                {
                    buttonSave.Enabled = true;
                }
                buttonReturn.Enabled = enable;
                buttonCopy.Enabled = enable;
                buttonPrint.Enabled = enable;
            }
        }

        /// <summary>
        /// A cancelled sale shows the cancelled label and disables Return; passing false reverses
        /// both.
        /// </summary>
        private void DisplayCancelled(bool cancelled)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new BoolParamDelegate(DisplayCancelled), cancelled);
            }
            else
            {
                labelCanceled.Visible = cancelled;
                buttonReturn.Enabled = !cancelled;
            }
        }
    }
}
