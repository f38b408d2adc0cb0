/*
 * Drives the sale screen's input. It checks the product, payment and discount fields, turns a
 * filled product line into a sold line item, and keeps totals and payments in step. Validating
 * handlers record messages in error providers, and the IsValid methods later read those messages
 * back instead of parsing again, so a field counts as valid only after its Validating event has
 * run. When ScanSelect is on, Enter in the product boxes moves focus through the legal and batch
 * code boxes and ends in buttonAddLineItem_Click, which may first create a new product through the
 * product service. Methods that check InvokeRequired post themselves back to the UI thread with
 * BeginInvoke.
 */
using IDataAccess.Models;
using IDataAccess.Models.AdapterType;
using POSApplication.Controls;
using POSApplication.Controls.ParentForms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Windows.Forms;
using WindnTrees.ICRUDS;
using WindnTrees.ICRUDS.Extension;

namespace POSApplication.Sale
{
    public partial class FormSale : FormTransaction
    {
        /// <summary>
        /// Fills the read-only cost box for the current product line. If the bound product has a
        /// stored PurchaseCost above zero, the cost is quantity times that cost: a stored cost of
        /// 40 and quantity 3 give 120.00. Otherwise the cost is derived from price and commission
        /// percent: price 100, quantity 2 and commission 10 give 100*2 - 100/100*10*2 = 180.00.
        /// </summary>
        private void CalculateProductPurchaseCost()
        {
            // When called from a non-UI thread, the call is queued on the UI thread and this call
            // returns, so the text boxes are only read and written from the thread that owns them.
            if (InvokeRequired)
            {
                BeginInvoke(new NoParamDelegate(CalculateProductPurchaseCost));
                return;
            }

            //Calculate Price & Commission
            decimal purchaseCost = 0;
            decimal purchaseCostTotal = 0;
            decimal price = 0;
            int quantity = 0;
            decimal commission = 0;
            // Each parse failure is swallowed and leaves its value at 0, so an empty or malformed
            // box counts as zero rather than stopping the calculation.
            try
            { price = Decimal.Parse(textBoxPrice.Text); }
            catch { }

            decimal? val;
            // The cast fails if the binding source holds something other than a Product, and a
            // null PurchaseCost becomes 0; either way the calculation falls back to price and
            // commission.
            try
            { val = ((Product)bindingSourceProduct.DataSource).PurchaseCost ?? 0; purchaseCost = (decimal)val; }
            catch { }

            try
            { quantity = Int32.Parse(textBoxQuantity.Text); }
            catch { }

            try
            { commission = Decimal.Parse(textBoxCommission.Text); }
            catch { }

            if (purchaseCost > 0)
            {
                textBoxPurchaseCost.Text = string.Format("{0}",  (quantity * purchaseCost).ToString("0.00"));
            }
            else
            {
                purchaseCostTotal = price * quantity - price / 100 * commission * quantity;
                textBoxPurchaseCost.Text = string.Format("{0}", purchaseCostTotal.ToString("0.00"));
            }
        }

        /// <summary>
        /// Replaces the customer with a placeholder "Cash" company that carries the empty UID, then
        /// asks the company service for the record named "Cash". The reply arrives asynchronously,
        /// so the placeholder is what the form shows until then.
        /// </summary>
        protected override void ResetCashControls()
        {
            bindingSourceCompany.Clear();
            bindingSourceCompany.DataSource = new IDataAccess.Models.AdapterType.Company
            {
                UID = Guid.Parse(IDataAccess.Models.EmptyValue.EmptyUID),
                LegalName = "Cash",
                Cell = "Cash",
                Address = "",
                UserID = Environment.UserName
            };
            textBoxRemarks.Text = "General transaction.";
            CompanyWCFServiceClient().ReadAsync("Cash");
        }

        /// <summary>
        /// Shows the BusinessName setting from the application config in the label beside the
        /// title; a missing key gives a null label text.
        /// </summary>
        protected void DisplayBusinessName()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new NoParamDelegate(DisplayBusinessName));
                return;
            }
            labelBusinessName.Text = ConfigurationManager.AppSettings["BusinessName"];
        }

        private void FormSale_Load(object sender, EventArgs e)
        {
            DisplayBusinessName();
            // In Create mode a new transaction and placeholder company and product are bound
            // locally. In Update mode the existing transaction is requested by ReferenceID and
            // arrives later through the service reply.
            if (EntityPersistanceState == EntityPersistanceState.Create)
            {
                FormObject = new IDataAccess.Models.AdapterType.SalesTransaction();

                // IsValidCompany compares the visible company and cell texts against these exact
                // placeholder strings, so the two places have to change together.
                bindingSourceCompany.DataSource = new IDataAccess.Models.AdapterType.Company
                {
                    UID = Guid.Parse(IDataAccess.Models.EmptyValue.EmptyUID),
                    LegalName = "New Company",
                    Cell = "ID or Phone",
                    Address = "Address",
                    UserID = Environment.UserName
                };

                // A fresh product starts with the application-wide tax rates, which the
                // quick-product path in buttonAddLineItem_Click uses to compute tax amounts.
                bindingSourceProduct.DataSource = new Product
                {
                    SalesTaxRate = (double)FormApplication.m_SalesTaxRate,
                    IncomeTaxRate = (double)FormApplication.m_IncomeTaxRate
                };

                ResetFormActions(false);
            }
            else if (EntityPersistanceState == EntityPersistanceState.Update)
            {
                SalesTransactionWCFServiceClient().ReadAsync(ReferenceID);
                ResetFormActions(true);
            }
            // The place list is requested in both modes with a null keyword, that is, without a
            // search filter.
            PlaceWCFServiceClient().ListAsync(new SearchInput { keyword = null });
        }

        /// <summary>
        /// Receives products chosen in the application's stock tree. Only a sale form that is both
        /// visible and maximized takes the product; all other open sale forms ignore the event.
        /// Dispose removes this handler from the static event.
        /// </summary>
        private void FormApplication_TreeStockProductEvent(object source, StockProductEventArgument stockProductEventArgument)
        {
            if (Visible)
            {
                if (WindowState == FormWindowState.Maximized)
                {
                    DisplayProductData(new ActionEventArgument
                    {
                        ActionArgument = stockProductEventArgument.Product,
                        FormAction = stockProductEventArgument.EventOriginAction
                    });
                }
            }
        }

        /// <summary>
        /// Reads the messages left by the two payment Validating handlers and then parses the
        /// amount again. Zero is accepted; a negative or unparsable amount returns false.
        /// </summary>
        private bool IsValidPaymentForm()
        {
            //Confirm validity of user input
            if (String.IsNullOrEmpty(errorProviderEntity.GetError(textBoxPaymentNote)) &&
                String.IsNullOrEmpty(errorProviderEntity.GetError(textBoxPayment)))
            {
                try
                {
                    if (Decimal.Parse(textBoxPayment.Text) >= 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// The payment list taken from FormObject is cleared before AddPayment runs, so the form
        /// holds one payment built from the current input, not a running list.
        /// </summary>
        private void buttonAddPayment_Click(object sender, EventArgs e)
        {
            if (IsValidPaymentForm())
            {
                List<SalesPayment> postpaidPayment = FormObject.SalesPayments;
                postpaidPayment.Clear();
                AddPayment(FormObject);
                // Clearing the box readies it for the next amount; on invalid input focus returns
                // to the box so the error icon stays in view.
                textBoxPayment.Text = "";
            }
            else
            {
                textBoxPayment.Focus();
            }
        }

        private void textBoxPaymentNote_Validating(object sender, CancelEventArgs e)
        {
            if (String.IsNullOrEmpty(textBoxPaymentNote.Text))
            {
                errorProviderEntity.SetError(textBoxPaymentNote, "Enter payment note here.");
            }
            else
            {
                errorProviderEntity.SetError(textBoxPaymentNote, "");
            }
        }

        private void textBoxPayment_Validating(object sender, CancelEventArgs e)
        {
            if (String.IsNullOrEmpty(textBoxPayment.Text))
            {
                errorProviderEntity.SetError(textBoxPayment, "Enter payment here.");
            }
            else
            {
                try
                {
                    Decimal.Parse(textBoxPayment.Text);
                    errorProviderEntity.SetError(textBoxPayment, "");
                }
                catch
                { errorProviderEntity.SetError(textBoxPayment, "Enter amount in (0.00) format."); }
            }
        }

        private void textBoxPayment_KeyUp(object sender, KeyEventArgs e)
        {
            // The Validating handler is called directly to refresh the error on every key; passing
            // null is possible because that handler never reads its event argument.
            textBoxPayment_Validating(sender, null);

            // Ctrl+Enter resets the discount to 0.00 and records a percent payment. When the
            // amount is invalid it is replaced by 0 first, so a payment is still recorded and the
            // totals and credit are still recalculated.
            if (e.Control && e.KeyCode == Keys.Return)
            {
                textBoxDiscountAmount.Text = "0.00";
                CalculateLineItemsTotal();
                if (IsValidPaymentForm())
                {
                    List<SalesPayment> postpaidPayment = FormObject.SalesPayments;
                    postpaidPayment.Clear();
                    AddPercentPayment(FormObject);
                    textBoxPayment.Text = "";
                    CalculateLineItemsTotal();
                    CalculateCreditAmount();
                    buttonSave.Focus();
                }
                else
                {
                    textBoxPayment.Text = "0";
                    List<SalesPayment> postpaidPayment = FormObject.SalesPayments;
                    postpaidPayment.Clear();
                    AddPercentPayment(FormObject);
                    textBoxPayment.Text = "";
                    CalculateLineItemsTotal();
                    CalculateCreditAmount();
                }
            }
            else if (e.Control && e.KeyCode == Keys.D)
            {
                labelDiscount_Click(sender, null);
            }
            else if (e.KeyCode == Keys.Return)
            {
                if (IsValidPaymentForm())
                {
                    List<SalesPayment> postpaidPayment = FormObject.SalesPayments;
                    postpaidPayment.Clear();
                    AddPayment(FormObject);
                    textBoxPayment.Text = "";
                    textBoxDiscountAmount.Focus();
                }
            }
        }

        //LineItems Events
        private bool IsValidLineItem()
        {
            textBoxName.Focus();
            textBoxQuantity.Focus();
            textBoxPrice.Focus();
            textBoxCommission.Focus();
            comboBoxPlace.Focus();
            buttonAddLineItem.Focus();
            //Confirm validity of user input
            if (String.IsNullOrEmpty(errorProviderProduct.GetError(textBoxName)) &&
                String.IsNullOrEmpty(errorProviderProduct.GetError(textBoxQuantity)) &&
                String.IsNullOrEmpty(errorProviderProduct.GetError(textBoxPrice)) &&
                String.IsNullOrEmpty(errorProviderProduct.GetError(textBoxCommission)) &&
                String.IsNullOrEmpty(errorProviderProduct.GetError(comboBoxPlace)))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A product qualifies for saving when it exists and has both a name and a code; price and
        /// commission are not checked here.
        /// </summary>
        private bool IsValidProduct(Product product)
        {
            if (product != null)
            {
                if (!String.IsNullOrEmpty(product.Name) && !String.IsNullOrEmpty(product.Code))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True only when a company is bound and the user has replaced both placeholder texts set
        /// in FormSale_Load.
        /// </summary>
        private bool IsValidCompany()
        {
            if (bindingSourceCompany.DataSource != null)
            {
                if (!textBoxCompany.Text.Equals("New Company") && !textBoxCellNumber.Text.Equals("ID or Phone"))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Builds a line item from the product area. A product already complete in name, code,
        /// price and commission is used as it is; otherwise the typed values are copied into it. A
        /// product still carrying the empty UID is first created through the product service as a
        /// quick product. After AddLineItem the product area is reset for the next scan.
        /// </summary>
        private void buttonAddLineItem_Click(object sender, EventArgs e)
        {
            if (IsValidLineItem())
            {
                if (bindingSourceProduct.DataSource != null)
                {
                    Product product = (Product)bindingSourceProduct.DataSource;
                    //Complete product data
                    if (!String.IsNullOrEmpty(product.Name) && !String.IsNullOrEmpty(product.Code) && product.SalesPrice != null && product.Commission != null)
                    {
                    }
                    else
                    {
                        // Each parse failure is swallowed, so a bad value keeps whatever the
                        // product already held instead of stopping the add.
                        product.Name = textBoxName.Text;
                        product.Code = textBoxProductCode.Text;
                        try
                        { product.AvailableQuantity = int.Parse(textBoxQuantity.Text); }
                        catch { }
                        try
                        { product.SalesPrice = Decimal.Parse(textBoxPrice.Text); }
                        catch { }
                        try
                        { product.Commission = Decimal.Parse(textBoxCommission.Text); }
                        catch { }

                        bindingSourceProduct.DataSource = product;
                    }
                    //Save quick product
                    if (product.UID.ToString().Equals(EmptyValue.EmptyUID))
                    {
                        if (IsValidProduct(product))
                        {
                            // The new product is published at its sales price with a stock level
                            // of 0.
                            product.Reference = product.Code;
                            product.Published = true;
                            product.PublishedPrice = product.SalesPrice;
                            product.StockLevel = 0;

                            try
                            {
                                if (product.Commission != null)
                                {
                                    if (product.Commission > 0)
                                    {
                                        // Purchase cost is price less the commission share: price
                                        // 200 with commission 15 gives 200 - 200 * 0.15 = 170.
                                        product.PurchaseCost = product.SalesPrice - product.SalesPrice * ((decimal)product.Commission / 100);
                                    }
                                }

                                if (product.SalesTaxRate != null)
                                {
                                    if (product.SalesTaxRate > 0)
                                    {
                                        // Sales tax is the price times the rate percent: price 200
                                        // at rate 16 gives 32. A null SalesPrice makes .Value
                                        // throw, which lands in the catch below and shows the
                                        // failure message.
                                        product.SalesTax = product.SalesPrice.Value * (decimal)(product.SalesTaxRate.Value / 100);
                                    }
                                }

                                if (product.IncomeTaxRate != null)
                                {
                                    if (product.IncomeTaxRate > 0)
                                    {
                                        product.IncomeTax = product.SalesPrice.Value * (decimal)(product.IncomeTaxRate.Value / 100);
                                    }
                                }

                                // Create is called synchronously and the returned product replaces
                                // the bound one, so the line added below uses the record as the
                                // service stored it, including its assigned UID.
                                Product productAdded = ProductWCFServiceClient().Create(product);

                                bindingSourceProduct.Clear();
                                bindingSourceProduct.DataSource = productAdded;
                                //Call Auto export to CSV
                                if (bool.Parse(ConfigurationManager.AppSettings["AutoExport"]))
                                {
                                    try
                                    {
                                        ShowProcessing();
                                        IAsyncResult exportResult = ExportWCFServiceClient().BeginMethodSearchObject(new SearchInput { key = ConfigurationManager.AppSettings["Subscription"], keywords = new List<SearchField> { new SearchField { field = "Product" } }, source = productAdded.UID.ToString() }, "Save", null, null);

                                        SetStatus("Exporting ...");
                                        while (true)
                                        {
                                            if (exportResult.IsCompleted)
                                            {
                                                break;
                                            }
                                            else
                                            {
                                                Application.DoEvents();
                                                System.Threading.Thread.Sleep(10);
                                            }
                                        }
                                        // The export result is cast to int and reported as the
                                        // exported record count; a service error surfaces here
                                        // from EndMethodSearchObject and is shown in the status
                                        // bar.
                                        int exportedCount = (int)ExportWCFServiceClient().EndMethodSearchObject(exportResult);
                                        HideProcessing();
                                        SetStatus(string.Format("Export Complete. {0} records were exported.", exportedCount));
                                    }
                                    catch (Exception exception)
                                    {
                                        HideProcessing();
                                        SetStatus(string.Format("Service is not available or busy. {0}", exception.Message));
                                    }
                                }
                            }
                            catch (Exception exception)
                            {
                                MessageBox.Show("Failed to add new product.", StandardMessages.DefaultMsgBoxCaption, MessageBoxButtons.OK);
                                SetStatus(exception.Message);
                            }
                        }
                        else
                        {
                            MessageBox.Show("Product details are incorrect. Make sure to input quantity, price, commission and income tax values.", StandardMessages.DefaultMsgBoxCaption, MessageBoxButtons.OK);
                        }
                    }
                }

                // AddLineItem runs whenever IsValidLineItem passed, whichever branch above was
                // taken.
                AddLineItem();
                bindingSourceProduct.Clear();
                // The blank replacement carries the empty UID and the application tax rates, so
                // typing a new product next goes through the quick-product path again.
                bindingSourceProduct.DataSource = new Product
                {
                    UID = Guid.Parse(EmptyValue.EmptyUID),
                    SalesTaxRate = (double)FormApplication.m_SalesTaxRate,
                    IncomeTaxRate = (double)FormApplication.m_IncomeTaxRate
                };
                // Pack counts and both codes are cleared so they do not carry over into the next
                // line.
                textBoxQuantityOpenPack.Text = "0";
                textBoxQuantityPackTotal.Text = "0";
                textBoxLegalID.Text = "";
                textBoxSalesID.Text = "";
            }
            else
            {
                MessageBox.Show("Product details are incorrect. Make sure to select office, input quantity, price, commission and income tax values.", StandardMessages.DefaultMsgBoxCaption, MessageBoxButtons.OK);
            }

            // Focus goes back to where the product came from: the form's own keyword search when
            // no origin is recorded, otherwise the stock search on the MDI parent.
            if (string.IsNullOrEmpty(m_LineItemProductOrigin))
            {
                textBoxKeyword.Focus();
            }
            else
            {
                ((FormApplication)MdiParent).SetStockSearchFocus();
            }
        }

        private void textBoxName_Validating(object sender, CancelEventArgs e)
        {
            if (String.IsNullOrEmpty(textBoxName.Text))
            {
                errorProviderProduct.SetError(textBoxName, "Enter product name here.");
            }
            else
            {
                errorProviderProduct.SetError(textBoxName, "");
            }
        }

        /// <summary>
        /// Only a whole number greater than zero clears the error; "0" and "-2" get the entry
        /// message, and "1.5" gets the number message.
        /// </summary>
        private void textBoxQuantity_Validating(object sender, CancelEventArgs e)
        {
            if (String.IsNullOrEmpty(textBoxQuantity.Text))
            {
                errorProviderProduct.SetError(textBoxQuantity, "Enter quantity here.");
            }
            else
            {
                try
                {
                    Int32 result = Int32.Parse(textBoxQuantity.Text);
                    if (!(result > 0))
                    {
                        errorProviderProduct.SetError(textBoxQuantity, "Enter quantity here.");
                    }
                    else
                    {
                        errorProviderProduct.SetError(textBoxQuantity, "");
                    }
                }
                catch
                {
                    errorProviderProduct.SetError(textBoxQuantity, "Enter quantity (number) value here.");
                }
            }
        }

        private void textBoxPrice_Validating(object sender, CancelEventArgs e)
        {
            if (String.IsNullOrEmpty(textBoxPrice.Text))
            {
                errorProviderProduct.SetError(textBoxPrice, "Enter price here.");
            }
            else
            {
                try
                {
                    Decimal.Parse(textBoxPrice.Text);
                    errorProviderProduct.SetError(textBoxPrice, "");
                }
                catch
                { errorProviderProduct.SetError(textBoxPrice, "Enter price in (0.00) format."); }
            }
        }

        /// <summary>
        /// Only text that parses as a whole number clears the error, so "12.5" is rejected; no
        /// upper or lower bound is applied here.
        /// </summary>
        private void textBoxCommission_Validating(object sender, CancelEventArgs e)
        {
            if (String.IsNullOrEmpty(textBoxCommission.Text))
            {
                errorProviderProduct.SetError(textBoxCommission, "Enter commission here.");
            }
            else
            {
                try
                { Int32.Parse(textBoxCommission.Text); errorProviderProduct.SetError(textBoxCommission, ""); }
                catch
                { errorProviderProduct.SetError(textBoxCommission, "Enter commission percentage value between 0 and 100."); }
            }
        }

        private void textBoxSalesTax_Validating(object sender, CancelEventArgs e)
        {
            if (String.IsNullOrEmpty(textBoxSalesTax.Text))
            {
                errorProviderProduct.SetError(textBoxSalesTax, "Enter income tax here.");
            }
            else
            {
                try
                {
                    Decimal.Parse(textBoxSalesTax.Text);
                    errorProviderProduct.SetError(textBoxSalesTax, "");
                }
                catch
                { errorProviderProduct.SetError(textBoxSalesTax, "Enter income tax value in (0.00) format."); }
            }
        }

        /// <summary>
        /// A null SelectedValue means no place is chosen, which IsValidLineItem treats as invalid.
        /// </summary>
        private void comboBoxPlace_Validating(object sender, CancelEventArgs e)
        {
            if (comboBoxPlace.SelectedValue == null)
            {
                errorProviderProduct.SetError(comboBoxPlace, "Select place to continue.");
            }
            else
            {
                errorProviderProduct.SetError(comboBoxPlace, "");
            }
        }

        /// <summary>
        /// The remove button column is second from last because the hidden RowVersion column is
        /// added after it in the designer. Adding or moving columns changes which index this test
        /// matches.
        /// </summary>
        private void dataGridViewLineItems_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == dataGridViewLineItems.Columns.Count - 2)
            {//Remove button column
                bindingSourceStockSold.RemoveAt(e.RowIndex);
            }
            // Totals are recalculated on every content click, not only after a removal.
            UpdateLineItemsTotal();
        }

        /// <summary>
        /// Leaving quantity, price or commission each recalculates the shown purchase cost from the
        /// current box texts.
        /// </summary>
        private void textBoxQuantity_Leave(object sender, EventArgs e)
        {
            CalculateProductPurchaseCost();
        }

        private void textBoxPrice_Leave(object sender, EventArgs e)
        {
            CalculateProductPurchaseCost();
        }

        private void textBoxCommission_Leave(object sender, EventArgs e)
        {
            CalculateProductPurchaseCost();
        }

        /// <summary>
        /// Sends the saved sale to the COD service as one shipment: the amount is the sum of line
        /// totals, pieces is the number of lines and the detail lists product names. The reference
        /// number is required, which exists only after the sale is saved.
        /// </summary>
        private void exportMPCODFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.IO.FileStream file = null;
            try
            {
                //Must be done after saving
                if (String.IsNullOrEmpty(textBoxRefNumber.Text))
                {
                    MessageBox.Show("Save your sale before exporting M&P COD sale.", StandardMessages.DefaultMsgBoxCaption, MessageBoxButtons.OK);
                    return;
                }

                ////Get Sale details
                int lineItemNumber = 0;
                decimal servicesSum = 0;
                string serviceDetails = string.Empty;

                // The binding source's DataSource must be a List<StockSold>; any other type throws
                // here and the message is shown through DisplayStatus.
                foreach (StockSold lineItem in (List<StockSold>)bindingSourceStockSold.DataSource)
                {
                    string description = lineItem.ProductName.Replace(",", "");
                    description = description.Replace("'", "");
                    servicesSum += lineItem.Total;
                    // Each name is followed by a space, so two lines named "A" and "B" give the
                    // detail "A B ".
                    serviceDetails += string.Format("{0} ", lineItem.ProductName);

                    lineItemNumber++;
                }

                // The create call is started asynchronously and not waited on here, so a failure
                // from the service does not reach the catch below.
                CODSaleWCFServiceClient().CreateAsync(new CODSale
                {
                    CODTime = DateTime.Now,
                    UID = Guid.NewGuid(),
                    Consignee = textBoxCompany.Text,
                    Address = textBoxAddress.Text,
                    Amount = servicesSum,
                    City = string.Empty,
                    CODCompanyID = ((IDataAccess.Models.AdapterType.Company)bindingSourceCompany.DataSource).UID,
                    Email = string.Empty,
                    Mobile = textBoxCellNumber.Text,
                    Pieces = lineItemNumber,
                    ProductDetail = serviceDetails,
                    Reference = textBoxRefNumber.Text,
                    Remarks = textBoxRemarks.Text,
                    ServiceType = string.Empty,
                    SpecialHandling = false,
                    Weight = decimal.Parse("0.5"),
                    UserID = Environment.UserName
                });
            }
            catch (System.Exception exception)
            {
                DisplayStatus(new ActionMessage { Message = exception.Message });
            }
            finally
            {
                if (file != null)
                {
                    try
                    { file.Close(); }
                    catch (Exception exception)
                    {
                        MessageBox.Show("Failed to export (close) M&P CSV file.");
                        DisplayStatus(new ActionMessage { Message = exception.Message });
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors the quantity text into the label beside the Add button, so the quantity stays
        /// visible while focus is elsewhere.
        /// </summary>
        private void DisplayQuantity()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new NoParamDelegate(DisplayQuantity));
                return;
            }
            labelQuantity.Text = textBoxQuantity.Text;
        }

        /// <summary>
        /// With ScanSelect on, Enter either moves focus to the next code box or adds the line at
        /// once. Tab.LegalCode takes precedence over Tab.BatchCode, and a missing or unparsable
        /// setting counts as false.
        /// </summary>
        private void textBoxQuantity_KeyUp(object sender, KeyEventArgs e)
        {
            //New Update
            if (bool.Parse(ConfigurationManager.AppSettings["ScanSelect"]))
            {
                if (e.KeyCode == Keys.Return)
                {
                    bool tabLegal = false;
                    bool tabBatch = false;

                    try
                    {
                        tabLegal = bool.Parse(ConfigurationManager.AppSettings["Tab.LegalCode"]);
                    }
                    catch { }

                    try
                    {
                        tabBatch = bool.Parse(ConfigurationManager.AppSettings["Tab.BatchCode"]);
                    }
                    catch { }

                    if (tabLegal)
                    {
                        // Selecting all the text lets the next scan or typed value replace the old
                        // code instead of appending to it.
                        textBoxLegalID.Focus();
                        textBoxLegalID.SelectionStart = 0;
                        textBoxLegalID.SelectionLength = textBoxLegalID.TextLength;
                    }
                    else if (tabBatch)
                    {
                        textBoxSalesID.Focus();
                        textBoxSalesID.SelectionStart = 0;
                        textBoxSalesID.SelectionLength = textBoxSalesID.TextLength;
                    }
                    else
                    {
                        buttonAddLineItem_Click(sender, e);
                    }
                }
            }

            //Detect for display when user does not press enter to create product
            DisplayQuantity();
        }

        /// <summary>
        /// Enter in the open-pack box adds the line straight away, without stepping through the
        /// code boxes.
        /// </summary>
        private void textBoxQuantityOpenPack_KeyUp(object sender, KeyEventArgs e)
        {
            //New Update
            if (bool.Parse(ConfigurationManager.AppSettings["ScanSelect"]))
            {
                if (e.KeyCode == Keys.Return)
                {
                    buttonAddLineItem_Click(sender, e);
                }
            }

            //Detect for display when user does not press enter to create product
            DisplayQuantity();
        }

        /// <summary>
        /// Same Enter handling as the quantity box: focus goes to the legal or batch code box when
        /// those settings are on, otherwise the line is added.
        /// </summary>
        private void textBoxQuantityPackTotal_KeyUp(object sender, KeyEventArgs e)
        {
            //New Update
            if (bool.Parse(ConfigurationManager.AppSettings["ScanSelect"]))
            {
                if (e.KeyCode == Keys.Return)
                {
                    bool tabLegal = false;
                    bool tabBatch = false;

                    try
                    {
                        tabLegal = bool.Parse(ConfigurationManager.AppSettings["Tab.LegalCode"]);
                    }
                    catch { }

                    try
                    {
                        tabBatch = bool.Parse(ConfigurationManager.AppSettings["Tab.BatchCode"]);
                    }
                    catch { }

                    if (tabLegal)
                    {
                        textBoxLegalID.Focus();
                        textBoxLegalID.SelectionStart = 0;
                        textBoxLegalID.SelectionLength = textBoxLegalID.TextLength;
                    }
                    else if (tabBatch)
                    {
                        textBoxSalesID.Focus();
                        textBoxSalesID.SelectionStart = 0;
                        textBoxSalesID.SelectionLength = textBoxSalesID.TextLength;
                    }
                    else
                    {
                        buttonAddLineItem_Click(sender, e);
                    }
                }
            }

            //Detect for display when user does not press enter to create product
            DisplayQuantity();
        }

        /// <summary>
        /// The discount amount can be edited only while the sale is marked as credit.
        /// </summary>
        private void checkBoxCredit_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBoxCredit.Checked)
            {
                textBoxDiscountAmount.ReadOnly = false;
            }
            else
            {
                textBoxDiscountAmount.ReadOnly = true;
            }
        }

        private void textBoxDiscountAmount_Validating(object sender, CancelEventArgs e)
        {
            if (String.IsNullOrEmpty(textBoxDiscountAmount.Text))
            {
                errorProviderDiscountAmount.SetError(textBoxDiscountAmount, "Enter discount amount here.");
            }
            else
            {
                try
                {
                    Decimal.Parse(textBoxDiscountAmount.Text);
                    errorProviderDiscountAmount.SetError(textBoxDiscountAmount, "");
                }
                catch
                { errorProviderDiscountAmount.SetError(textBoxDiscountAmount, "Enter amount in (0.00) format."); }
            }
        }

        /// <summary>
        /// Leaving the discount box recalculates the totals and the credit amount with the new
        /// discount.
        /// </summary>
        private void textBoxDiscountAmount_Leave(object sender, EventArgs e)
        {
            CalculateLineItemsTotal();
            CalculateCreditAmount();
        }

        /// <summary>
        /// Enter adds the line. Ctrl+S saves edits to the bound product on the service and, on
        /// success, adds the line.
        /// </summary>
        private void textBoxPrice_KeyUp(object sender, KeyEventArgs e)
        {
            //New Update
            if (bool.Parse(ConfigurationManager.AppSettings["ScanSelect"]))
            {
                if (e.KeyCode == Keys.Return)
                {
                    buttonAddLineItem_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.S)
                {
                    // Moving focus away first raises Validating on the price box; its binding
                    // updates on validation, so the typed price is written into the product before
                    // it is saved.
                    textBoxCommission.Focus();
                    if (bindingSourceProduct.DataSource != null)
                    {
                        Product saveProduct = (Product)bindingSourceProduct.DataSource;

                        // Only Yes saves; No and Cancel both leave the product unchanged.
                        if (MessageBox.Show(this, "Are you sure to save product with updated data.", "Save Product?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            WCFServiceClient<Product> productWCFServiceClient;
                            // With DataSecurity on, a session client is used, and when the
                            // authorized client has Override set, an Authenticate call with the
                            // Windows user name is made before the update.
                            if (bool.Parse(ConfigurationManager.AppSettings["DataSecurity"]))
                            {
                                productWCFServiceClient = new WCFSessionServiceClient<Product>(ChannelsAndBindings<Product>.GetTCPSessionChannelAsyncFactory(ChannelsAndBindingsUtil.GetServiceAddress("inventory/product", false)), (System.ServiceModel.ChannelFactory<IWCFServiceAsync<Product>>)null, "");
                                //Send authorization to service
                                if (FormApplication.m_AuthorizedClient != null)
                                {
                                    if (FormApplication.m_AuthorizedClient.Override == true)
                                    {
                                        productWCFServiceClient.EndMethodSearchObject(productWCFServiceClient.BeginMethodSearchObject(new SearchInput { key = Environment.UserName }, "Authenticate"));
                                    }
                                }
                            }
                            else
                            {
                                productWCFServiceClient = new WCFServiceClient<Product>(ChannelsAndBindings<Product>.GetTCPChannelAsyncFactory(ChannelsAndBindingsUtil.GetServiceAddress("inventory/product", false)), "");
                            }

                            try
                            {
                                // The update is polled every 10 ms with the message loop pumped,
                                // and EndUpdate raises any service error, which goes to the catch
                                // below so the line is not added.
                                IAsyncResult results = productWCFServiceClient.BeginUpdate(saveProduct, null, null);
                                while (true)
                                {
                                    if (results.IsCompleted)
                                    {
                                        break;
                                    }
                                    else
                                    {
                                        System.Threading.Thread.Sleep(10);
                                        Application.DoEvents();
                                    }
                                }
                                productWCFServiceClient.EndUpdate(results);

                                buttonAddLineItem_Click(sender, e);
                            }
                            catch
                            {
                                MessageBox.Show(this, "An error occured while updating product details.", "Product Saving Failed", MessageBoxButtons.OK, MessageBoxIcon.None);
                            }
                            // The channel factory is closed whether the update succeeded or
                            // failed.
                            productWCFServiceClient.FactoryServiceAsync.Close();
                        }


                    }
                }
            }

            //Detect for display when user does not press enter to create product
            DisplayQuantity();
        }

        /// <summary>
        /// Enter in the legal code box moves to the batch code box with its text selected, so a
        /// scanner can fill the codes in order.
        /// </summary>
        private void textBoxLegalID_KeyUp(object sender, KeyEventArgs e)
        {
            //New Update
            if (bool.Parse(ConfigurationManager.AppSettings["ScanSelect"]))
            {
                if (e.KeyCode == Keys.Return)
                {
                    textBoxSalesID.Focus();
                    textBoxSalesID.SelectionStart = 0;
                    textBoxSalesID.SelectionLength = textBoxSalesID.TextLength;
                }
            }
        }

        /// <summary>
        /// Enter in the batch code box ends the scan sequence and adds the line.
        /// </summary>
        private void textBoxSalesID_KeyUp(object sender, KeyEventArgs e)
        {
            //New Update
            if (bool.Parse(ConfigurationManager.AppSettings["ScanSelect"]))
            {
                if (e.KeyCode == Keys.Return)
                {
                    buttonAddLineItem_Click(sender, e);
                }
            }
        }

        /// <summary>
        /// A double click recalculates the totals without touching the payments.
        /// </summary>
        private void labelDiscount_DoubleClick(object sender, EventArgs e)
        {
            CalculateLineItemsTotal();
        }

        /// <summary>
        /// Replaces the payments with one "Product Discount" payment worth the lines' net total.
        /// Lines totalling 250 with discounts of 12.5 give a discount of 12.50, a total label of
        /// 237.50 and a payment of 237.50.
        /// </summary>
        private void labelDiscount_Click(object sender, EventArgs e)
        {
            decimal totalSum = 0;
            decimal discountSum = 0;

            foreach (object lineItem in bindingSourceStockSold.List)
            {
                discountSum += ((StockSold)lineItem).TotalDiscount;
                totalSum += ((StockSold)lineItem).Total;
            }

            labelDiscount.Text = String.Format("Discount({0})=", discountSum.ToString("0.00"));
            textBoxDiscountAmount.Text = discountSum.ToString("0.00");
            decimal discountAmount = 0;
            // Parsing the formatted text back means the net total uses the discount rounded to two
            // places, the same value the box shows.
            try { discountAmount = Decimal.Parse(textBoxDiscountAmount.Text); }
            catch { }
            labelTotalAmount.Text = (totalSum - discountAmount).ToString("0.00");

            m_ResetDiscountAmount = false;//Reset payments to correct the error of double payment discount calculated

            //Make payment with discount
            FormObject.SalesPayments.Clear();
            AddPayment("Product Discount", (totalSum - discountAmount));

            // The flag is set back to true once the discount payment is in, so payments added
            // later use the normal discount handling.
            m_ResetDiscountAmount = true;

            // Focus moves to Save, since the sale is fully paid by this point.
            buttonSave.Focus();
        }
    }
}
