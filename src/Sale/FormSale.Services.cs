/*
 * Handles the sale form's service replies and the user actions for a sales transaction: loading a
 * saved sale into the form, importing an order as a new sale, starting a blank sale and sending
 * one for creation. The COD sale, order and export service clients are built on first use and
 * cached in fields. When the DataSecurity setting is true each becomes a session client, with an
 * optional authenticate call; otherwise it is a plain TCP client. A returned sale lands in
 * M_SalesTransactionWCFServiceClient_OnContentObject, which may export it, rebuilds FormObject
 * from it, recomputes totals and may print. Order import waits on each Begin call by polling with
 * Application.DoEvents, looking up the company and then every product in turn.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Configuration;
using System.Runtime.InteropServices;

using WindnTrees.ICRUDS;
using IDataAccess.Models;
using IDataAccess.Models.AdapterType;
using POSApplication.Controls;
using System.ServiceModel;
using WindnTrees.ICRUDS.Extension;

namespace POSApplication.Sale
{
    public partial class FormSale : POSApplication.Controls.ParentForms.FormTransaction
    {
        /// <summary>
        /// Does nothing when the reply carries no object. After a Create or Authenticate reply it
        /// may first export the sale. For any non-null sale it then copies the reply into a new
        /// FormObject and refreshes the form from that copy.
        /// </summary>
        private void M_SalesTransactionWCFServiceClient_OnContentObject(Object contentObject, MethodEventArgs eventArgs)
        {
            if (contentObject != null)
            {
                if (eventArgs.MethodType == MethodType.Create || eventArgs.MethodType == MethodType.Authenticate)
                {
                    // The AutoExport setting must exist and read true or false, because bool.Parse
                    // throws otherwise, and this line sits outside the try below.
                    if (bool.Parse(ConfigurationManager.AppSettings["AutoExport"]))
                    {
                        try
                        {
                            //Export the saved sale automatically

                            ShowProcessing();
                            // The export request carries the Subscription setting as key, a single
                            // keyword field "Sales", and the sale's UID as text in source. "Save"
                            // is passed as the method name, with no callback or state, so
                            // completion is polled below.
                            IAsyncResult result = ExportWCFServiceClient().BeginMethodSearchObject(new SearchInput()
                            {
                                key = ConfigurationManager.AppSettings["Subscription"],
                                keywords = new List<SearchField>()
                                            {
                                                new SearchField() { field = "Sales" }
                                            },
                                source = ((SalesTransaction)contentObject).UID.ToString()
                            }, MethodType.Save.ToString(), null, null);

                            SetStatus("Exporting ...");

                            // Polls every 10 ms while pumping the message loop, so the form keeps
                            // repainting. Any other queued UI events, such as clicks, also run
                            // before the export finishes.
                            while (result.IsCompleted == false)
                            {
                                Application.DoEvents();
                                System.Threading.Thread.Sleep(10);
                            }

                            // The reply is cast straight to Int32. A reply of any other type
                            // throws here and ends in the catch below, like a service failure.
                            Int32 exportCount = (Int32)ExportWCFServiceClient().EndMethodSearchObject(result); //Indicates the export count
                            HideProcessing();

                            SetStatus(string.Format("Export Complete. {0} records were exported.", exportCount));
                        }
                        catch (Exception ex)
                        {
                            // Any export failure only hides the processing indicator and reports
                            // the message. Execution falls through to display the sale, so a
                            // failed export never stops the sale from loading.
                            HideProcessing();
                            SetStatus(String.Format("Service is not available or busy. {0}", ex.Message));
                        }
                    }
                }

                // A sale that was just created moves the form into Update state. Forms already in
                // any other state keep that state.
                if (EntityPersistanceState == POSApplication.Controls.ParentForms.EntityPersistanceState.Create)
                    EntityPersistanceState = POSApplication.Controls.ParentForms.EntityPersistanceState.Update;

                ResetFormActions(true);

                SalesTransaction sales = (SalesTransaction)contentObject;

                // An inactive sale is shown as cancelled, and an active one clears that display.
                if (sales.Active)
                    DisplayCancelled(false);
                else
                    DisplayCancelled(true);

                ClearSalesTransactionForm();

                // Reports the reference number, the reference name and GetLineItemsTotal of the
                // returned sale, which is computed from the reply rather than from the form.
                ReportApplicationStatusEvent(new POSApplication.Models.ApplicationStatus() 
                { 
                    Number = sales.RefNumber, 
                    Title = sales.RefName, 
                    Value = GetLineItemsTotal(sales) 
                });

                // Starts an asynchronous company read keyed by RefName, which Add fills from the
                // cell number box. This call does not wait for the result.
                CompanyWCFServiceClient().ReadAsync(sales.RefName);

                // A null discount is kept as 0 in the field.
                m_DiscountAmount = sales.DiscountAmount == null ? 0 : sales.DiscountAmount.Value;

                // FormObject is a fresh copy, not the reply object itself. TransactionTime is set
                // from the local time value, and UserID is the current Windows user, not the
                // stored one. TotalTax is left at a new object's value and summed below.
                FormObject = new SalesTransaction()
                {
                    RefName = sales.RefName,
                    RefNumber = sales.RefNumber,
                    Address = sales.Address,
                    Note = sales.Note,
                    Active = sales.Active,
                    Credit = sales.Credit,
                    DiscountAmount = sales.DiscountAmount,
                    RowVersion = sales.RowVersion,
                    TransactionTime = sales.TransactionTimeLocal,
                    TransactionTimeLocal = sales.TransactionTimeLocal,
                    BuyerID = sales.BuyerID,
                    UID = sales.UID,
                    UserID = Environment.UserName,
                    IntegrationNumber1 = sales.IntegrationNumber1,
                    IntegrationNumber2 = sales.IntegrationNumber2,
                    IntegrationMessage = sales.IntegrationMessage,
                    IntegrationError = sales.IntegrationError,
                    InvoiceType = sales.InvoiceType,
                    PaymentMode = sales.PaymentMode
                };

                // LegalName is copied only when the reply includes its Company.
                if (sales.Company != null)
                    FormObject.LegalName = sales.Company.LegalName;

                // Both are overwritten for every line item before use, so no value carries from
                // one item to the next.
                Int32 quantity = 0;
                Decimal lineItemTax = 0;

                List<StockSold> lineItems = new List<StockSold>();
                foreach (StockSold stocksold in sales.StockSolds)
                {
                    //Calculate other tax
                    Decimal OtherTax = (stocksold.SalesTax == null ? 0 : stocksold.SalesTax.Value) + (stocksold.OtherTax == null ? 0 : (decimal)stocksold.OtherTax.Value);

                    // Picks the multiplier for the line Total. A combined item, with both open and
                    // pack quantities above 0, uses 1, and so does a zero-quantity item; any other
                    // item uses its Quantity. Example: Quantity 3, SalesPrice 100, SalesTax 17, no
                    // other tax gives Total 3 × 117 = 351. A combined item with SalesPrice 250 and
                    // tax 10 gives 260 whatever its Quantity.
                    if (stocksold.OpenQuantity > 0 && stocksold.PackQuantity > 0)
                        quantity = 1; //For combine items make quantity = 1 and total = unit price
                    else if (stocksold.Quantity == 0)
                        quantity = 1; //For item zero quantity make qty = 1 and total = unit price
                    else
                        quantity = stocksold.Quantity;

                    // The copy keeps the stored Quantity even when the multiplier above was forced
                    // to 1. StockTime comes from the local time value.
                    lineItems.Add(new StockSold()
                    {
                        UID = stocksold.UID,
                        LegalID = stocksold.LegalID,
                        PlaceID = stocksold.PlaceID,
                        ProductID = stocksold.ProductID,
                        SalesID = stocksold.SalesID,
                        StockID = stocksold.StockID,
                        PlaceName = stocksold.PlaceName,
                        ProductName = stocksold.ProductName,
                        SalesPrice = stocksold.SalesPrice,
                        Quantity = stocksold.Quantity,
                        SalesTax = stocksold.SalesTax,
                        IncomeTax = stocksold.IncomeTax,
                        OtherTax = stocksold.OtherTax,
                        Discount = stocksold.Discount,
                        TotalDiscount = stocksold.TotalDiscount,
                        StockTime = stocksold.StockTimeLocal,
                        UnitPrice = stocksold.UnitPrice,
                        Description = stocksold.Description,
                        TaxRate = stocksold.TaxRate,
                        Total = quantity * (stocksold.SalesPrice + OtherTax), //OtherTax is sales tax + other tax
                        RowVersion = stocksold.RowVersion,
                        OpenQuantity = stocksold.OpenQuantity,
                        PackQuantity = stocksold.PackQuantity,
                        InventoryCode = stocksold.InventoryCode,
                        ProductCode = stocksold.ProductCode,
                        ReferenceID = stocksold.ReferenceID,
                        LegalCode = stocksold.LegalCode
                    });

                    // A combined item adds its per-unit tax once; any other item adds tax times
                    // Quantity. Example: Quantity 4, SalesTax 5, OtherTax 1 gives 24. A
                    // non-combined item with Quantity 0 adds 0 here, even though its Total above
                    // used a multiplier of 1.
                    if (stocksold.OpenQuantity > 0 && stocksold.PackQuantity > 0)
                    {
                        lineItemTax = stocksold.SalesTax == null ? 0 : stocksold.SalesTax.Value;
                        lineItemTax += stocksold.OtherTax == null ? 0 : (decimal)stocksold.OtherTax.Value;
                    }
                    else
                    {
                        lineItemTax = stocksold.Quantity * (stocksold.SalesTax == null ? 0 : stocksold.SalesTax.Value);
                        lineItemTax += stocksold.Quantity * (stocksold.OtherTax == null ? 0 : (decimal)stocksold.OtherTax.Value);
                    }

                    // Sums every line's tax into the new FormObject, so the total reflects only
                    // this reply's items.
                    FormObject.TotalTax += lineItemTax;
                }

                //Payments
                List<SalesPayment> payments = new List<SalesPayment>();
                // Each loaded payment gets a new UID, so loading the same sale twice gives
                // different payment UIDs. PaymentTime is taken from the local time value.
                foreach (SalesPayment payment in sales.SalesPayments)
                {
                    payments.Add(new SalesPayment()
                    {
                        UID = Guid.NewGuid(),
                        PaymentTime = payment.PaymentTimeLocal,
                        Amount = payment.Amount,
                        Note = payment.Note,
                        TransactionID = payment.TransactionID,
                        UserID = payment.UserID,
                        RowVersion = payment.RowVersion
                    });
                }

                // The lists are attached only after both loops finish, so FormObject is complete
                // before it is displayed.
                FormObject.StockSolds = lineItems;
                FormObject.SalesPayments = payments;

                // These run after FormObject holds its lines and payments: display first, then
                // line totals, the payment total from FormObject, and the credit amount.
                DisplaySalesTransactionForm();
                CalculateLineItemsTotal();
                CalculatePaymentTotal(FormObject);
                CalculateCreditAmount();

                ((FormApplication)MdiParent).DisplayFBRInvoicing(FormObject);

                // Printing happens only when the AutoPrint setting is true. It receives the
                // reply's method type.
                if (bool.Parse(ConfigurationManager.AppSettings["AutoPrint"]))
                    Print( eventArgs.MethodType);
            }
        }

        /// <summary>
        /// Passes the sale service's messages to the form status unchanged.
        /// </summary>
        private void M_SalesTransactionWCFServiceClient_OnMessage(object message)
        {
            DisplayStatus(message);
        }

        /// <summary>
        /// Creates the COD sale client once and caches it in m_CODSaleWCFServiceClient. Handlers
        /// are attached only at creation, so repeated calls never attach them twice.
        /// </summary>
        private WCFServiceClient<CODSale> CODSaleWCFServiceClient()
        {
            if (m_CODSaleWCFServiceClient == null)
            {
                // In DataSecurity mode the client uses a TCP session channel to "mnp/codsale". An
                // authenticate call with the Windows user name is sent only when an authorized
                // client exists and its Override is true; a null Override counts as false.
                if (bool.Parse(ConfigurationManager.AppSettings["DataSecurity"]))
                {
                    m_CODSaleWCFServiceClient = new WCFSessionServiceClient<CODSale>(
                         ChannelsAndBindings<CODSale>.GetTCPSessionChannelFactory(ChannelsAndBindingsUtil.GetServiceAddress("mnp/codsale", false)), null, "");
                    if (FormApplication.m_AuthorizedClient != null)
                    {
                        if (FormApplication.m_AuthorizedClient.Override == null ? false : FormApplication.m_AuthorizedClient.Override.Value)
                            m_CODSaleWCFServiceClient.MethodSearchObject(new SearchInput() { key = Environment.UserName }, MethodType.Authenticate.ToString());
                    }
                }
                else
                {
                    // Without DataSecurity, a plain TCP channel factory is used for the same
                    // address and no authentication is sent.
                    m_CODSaleWCFServiceClient = new WCFServiceClient<CODSale>(ChannelsAndBindings<CODSale>.GetTCPChannelFactory(
                        ChannelsAndBindingsUtil.GetServiceAddress("mnp/codsale", false)), "");
                }

                m_CODSaleWCFServiceClient.OnMessage += M_CODSaleWCFServiceClient_OnMessage;
                m_CODSaleWCFServiceClient.OnContentObject += M_CODSaleWCFServiceClient_OnContentObject;
            }
            return m_CODSaleWCFServiceClient;
        }

        private void M_CODSaleWCFServiceClient_OnMessage(object message)
        {
            DisplayStatus(message);
        }

        /// <summary>
        /// Always hides the processing indicator first. A failed post is reported with the
        /// exception message. A successful one is reported and also confirmed in a message box.
        /// </summary>
        private void M_CODSaleWCFServiceClient_OnContentObject(Object contentObject, MethodEventArgs eventArgs)
        {
            HideProcessing();

            if (eventArgs.Exception)
                DisplayStatus(new ActionMessage() { Message = String.Format("COD post failed: {0}", eventArgs.ExceptionMessage), MethodType = eventArgs.MethodType });
            else
            {
                DisplayStatus(new ActionMessage() { Message = "COD post successfull.", MethodType = eventArgs.MethodType });
                MessageBox.Show("Your sale has been exported in COD sales, open Application -> COD Sales form for further processing.", StandardMessages.DefaultMsgBoxCaption, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Closes the COD client's channel factory, and the order and export clients' where they
        /// were made. In DataSecurity mode the COD client is a session client, so it is cast to
        /// reach that factory. Calling CODSaleWCFServiceClient() here creates the client if it was
        /// never used.
        /// </summary>
        protected override void OnFormClosing()
        {
            if (bool.Parse(ConfigurationManager.AppSettings["DataSecurity"]))
                ((WCFSessionServiceClient<CODSale>)CODSaleWCFServiceClient()).FactoryService.Close();
            else
                CODSaleWCFServiceClient().FactoryService.Close();
            m_OrderWCFServiceClient?.FactoryService.Close();
            // The export client is built on an async channel factory, so its FactoryServiceAsync
            // is the one closed.
            m_ExportWCFServiceClient?.FactoryServiceAsync.Close();
        }

        #region Order
        /// <summary>
        /// Built and cached like the COD client, but for "order/order". Only the content handler is
        /// attached, so this client's messages are not shown in the status.
        /// </summary>
        private WCFServiceClient<IDataAccess.Models.AdapterType.Order> OrderWCFServiceClient()
        {
            if (m_OrderWCFServiceClient == null)
            {
                if (bool.Parse(ConfigurationManager.AppSettings["DataSecurity"]))
                {
                    m_OrderWCFServiceClient = new WCFSessionServiceClient<IDataAccess.Models.AdapterType.Order>(
                         ChannelsAndBindings<IDataAccess.Models.AdapterType.Order>.GetTCPSessionChannelFactory(ChannelsAndBindingsUtil.GetServiceAddress("order/order", false)), null, "");
                    if (FormApplication.m_AuthorizedClient != null)
                    {
                        if (FormApplication.m_AuthorizedClient.Override == null ? false : FormApplication.m_AuthorizedClient.Override.Value)
                            m_OrderWCFServiceClient.MethodSearchObject(new SearchInput() { key = Environment.UserName }, MethodType.Authenticate.ToString());
                    }
                }
                else
                {
                    m_OrderWCFServiceClient = new WCFServiceClient<IDataAccess.Models.AdapterType.Order>(ChannelsAndBindings<IDataAccess.Models.AdapterType.Order>.GetTCPChannelFactory(
                        ChannelsAndBindingsUtil.GetServiceAddress("order/order", false)), "");
                }
                m_OrderWCFServiceClient.OnContentObject += M_OrderWCFServiceClient_OnContentObject;
            }
            return m_OrderWCFServiceClient;
        }

        /// <summary>
        /// Hides the indicator shown by LoadFromOrder. An empty reply is reported as not found; any
        /// order goes to DisplayImportedOrderData.
        /// </summary>
        private void M_OrderWCFServiceClient_OnContentObject(IDataAccess.Models.AdapterType.Order contentObject, MethodEventArgs eventArgs)
        {
            HideProcessing();

            if (contentObject == null)
                DisplayStatus(new ActionMessage() { Message = "No object found.", MethodType = eventArgs.MethodType });
            else
                DisplayImportedOrderData(contentObject);
        }
        #endregion

        #region Export
        /// <summary>
        /// Uses async channel factories because callers pair Begin and End calls. In session mode
        /// the authenticate request is sent with Begin, and End then blocks until it completes.
        /// </summary>
        private WCFServiceClient<SearchInput> ExportWCFServiceClient()
        {
            if (m_ExportWCFServiceClient == null)
            {
                if (bool.Parse(ConfigurationManager.AppSettings["DataSecurity"]))
                {
                    m_ExportWCFServiceClient = new WCFSessionServiceClient<SearchInput>(
                         ChannelsAndBindings<SearchInput>.GetTCPSessionChannelAsyncFactory(ChannelsAndBindingsUtil.GetServiceAddress("export/data", false)), null, "");
                    if (FormApplication.m_AuthorizedClient != null)
                    {
                        if (FormApplication.m_AuthorizedClient.Override == null ? false : FormApplication.m_AuthorizedClient.Override.Value)
                        {
                            IAsyncResult result = m_ExportWCFServiceClient.BeginMethodSearchObject(new SearchInput() { key = Environment.UserName }, MethodType.Authenticate.ToString(), null, null);
                            m_ExportWCFServiceClient.EndMethodSearchObject(result);
                        }
                    }
                }
                else
                {
                    //Use async request for updates
                    m_ExportWCFServiceClient = new WCFServiceClient<SearchInput>(ChannelsAndBindings<SearchInput>.GetTCPChannelAsyncFactory(
                        ChannelsAndBindingsUtil.GetServiceAddress("export/data", false)), "");
                }

                // Export messages go to SetStatus, unlike the other clients, which use
                // DisplayStatus.
                m_ExportWCFServiceClient.OnMessage += M_ExportWCFServiceClient_OnMessage;
            }
            return m_ExportWCFServiceClient;
        }

        private void M_ExportWCFServiceClient_OnMessage(object message)
        {
            SetStatus(message);
        }
        #endregion

        /// <summary>
        /// Starts an asynchronous sale read by keyword. Only exceptions thrown while starting the
        /// call, including creating the client, are caught and reported as a Search status.
        /// </summary>
        public void Find(String keyword)
        {
            try
            {
                SalesTransactionWCFServiceClient().ReadAsync(keyword);
            }
            catch (Exception e)
            {
                DisplayStatus(new ActionMessage()
                {
                    Message = e.Message,
                    MethodType = MethodType.Search
                });
            }
        }

        /// <summary>
        /// Reads the sale named by the reference number box. An empty box does nothing, and
        /// failures while starting the read are reported as a Search status.
        /// </summary>
        protected override void LoadForm(Object argument = null)
        {
            try
            {
                if (!String.IsNullOrEmpty(textBoxRefNumber.Text))
                    SalesTransactionWCFServiceClient().ReadAsync(textBoxRefNumber.Text);
            }
            catch (Exception e)
            {
                DisplayStatus(new ActionMessage()
                {
                    Message = e.Message,
                    MethodType = MethodType.Search
                });
            }
        }

        /// <summary>
        /// Turns the numeric order ID into the string that LoadFromOrder expects.
        /// </summary>
        public void LoadOrder(long orderID)
        {
            LoadFromOrder(orderID.ToString());
        }

        protected override void LoadFromOrder(Object orderID)
        {
            // orderID must be a string or null; the cast throws for any other type. An empty value
            // only prompts for a number. On Yes, the processing indicator stays up until the order
            // client's handler hides it.
            if (String.IsNullOrEmpty((string)orderID))
                MessageBox.Show("Enter order number to load sales form.", "Order Number ?", MessageBoxButtons.OK);
            else
            {
                if (MessageBox.Show("Are you sure to import data from orders list?", StandardMessages.DefaultMsgBoxCaption, MessageBoxButtons.YesNoCancel) == DialogResult.Yes)
                {
                    ShowProcessing();
                    OrderWCFServiceClient().ReadAsync(orderID.ToString());
                }
            }
        }

        /// <summary>
        /// When called off the UI thread, the call is queued to the UI thread with BeginInvoke and
        /// this invocation returns at once. The real work runs only on the UI thread.
        /// </summary>
        private void DisplayImportedOrderData(Object order)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new ObjectParamDelegate(DisplayImportedOrderData), new Object[] { order });
            }
            else
            {
                // Clears every binding source and the pack quantity boxes, then starts a new
                // active FormObject, much as New does, before filling it from the order.
                bindingSourcePayment.Clear();
                bindingSourceCompany.Clear();
                bindingSourceEntity.Clear();
                bindingSourceProduct.Clear();
                bindingSourceStockSold.Clear();
                textBoxQuantityOpenPack.Text = "0";
                textBoxQuantityPackTotal.Text = "0";

                FormObject = new SalesTransaction()
                {
                    Active = true
                };

                // Unlike the cached clients, this company client is made for one import and closed
                // after its single read.
                WCFServiceClient<Company> companyWCFServiceClient = null;
                //Company
                if (bool.Parse(ConfigurationManager.AppSettings["DataSecurity"]))
                {
                    companyWCFServiceClient = new WCFSessionServiceClient<Company>(
                         ChannelsAndBindings<Company>.GetTCPSessionChannelAsyncFactory(ChannelsAndBindingsUtil.GetServiceAddress("inventory/company", false)), null, "");
                    if (FormApplication.m_AuthorizedClient != null)
                    {
                        if (FormApplication.m_AuthorizedClient.Override == null ? false : FormApplication.m_AuthorizedClient.Override.Value)
                            companyWCFServiceClient.EndMethodSearchObject(companyWCFServiceClient.BeginMethodSearchObject(new SearchInput() { key = Environment.UserName }, MethodType.Authenticate.ToString()));
                    }
                }
                else
                {
                    //Use async request for updates
                    companyWCFServiceClient = new WCFServiceClient<Company>(ChannelsAndBindings<Company>.GetTCPChannelAsyncFactory(
                        ChannelsAndBindingsUtil.GetServiceAddress("inventory/company", false)), "");
                }

                // Looks up the company by the order's Cell, then polls every 10 ms while pumping
                // messages until the read completes.
                IAsyncResult companyResult = companyWCFServiceClient.BeginRead(((IDataAccess.Models.AdapterType.Order)order).Cell, null, null);
                while (companyResult.IsCompleted == false)
                {
                    System.Threading.Thread.Sleep(10);
                    Application.DoEvents();
                }

                Company company = companyWCFServiceClient.EndRead(companyResult);
                companyWCFServiceClient.FactoryServiceAsync.Close();

                // When no company matches, a placeholder with an empty UID is built from the
                // order. Its address joins address, city and country with commas; for example "A",
                // "B", "C" becomes "A, B, C".
                if (company == null)
                {
                    IDataAccess.Models.AdapterType.Order orderObject = (IDataAccess.Models.AdapterType.Order)order;

                    bindingSourceCompany.DataSource =  new Company()
                            {
                                UID = Guid.Empty,
                                LegalName = orderObject.Company,
                                Cell = orderObject.Cell,
                                Address = String.Format("{0}, {1}, {2}",orderObject.Address, orderObject.City, orderObject.Country),
                                UserID = Environment.UserName
                            };
                }
                else
                {
                    // A found company is copied with its UID, name, cell and address, and the
                    // current Windows user is set as UserID.
                    bindingSourceCompany.DataSource = new Company()
                    {
                        UID = company.UID,
                        LegalName = company.LegalName,
                        Cell = company.Cell,
                        Address = company.Address,
                        UserID = Environment.UserName
                    };
                }

                labelQuantity.Text = "";
                textBoxRefNumber.Text = "";
                textBoxRemarks.Text = "";
                labelCreditAmount.Text = "0.00";
                textBoxDiscountAmount.Text = "0.00";

                // Running total of each line's TotalDiscount, written to the discount box after
                // the loop.
                decimal discountAmount = 0;

                //Get order items and populate a sales transaction

                WCFServiceClient<Product> productWCFServiceClient = null;

                // Like the company client, this product client is made per import and closed after
                // the loop.
                if (bool.Parse(ConfigurationManager.AppSettings["DataSecurity"]))
                {
                    productWCFServiceClient = new WCFSessionServiceClient<Product>(
                         ChannelsAndBindings<Product>.GetTCPSessionChannelAsyncFactory(ChannelsAndBindingsUtil.GetServiceAddress("inventory/product", false)), null, "");
                    if (FormApplication.m_AuthorizedClient != null)
                    {
                        if (FormApplication.m_AuthorizedClient.Override == null ? false : FormApplication.m_AuthorizedClient.Override.Value)
                            productWCFServiceClient.EndMethodSearchObject(productWCFServiceClient.BeginMethodSearchObject(new SearchInput() { key = Environment.UserName }, MethodType.Authenticate.ToString()));
                    }
                }
                else
                {
                    productWCFServiceClient = new WCFServiceClient<Product>(ChannelsAndBindings<Product>.GetTCPChannelAsyncFactory(
                        ChannelsAndBindingsUtil.GetServiceAddress("inventory/product", false)), "");
                }

                // Order items are read one at a time. Each product read is polled to completion
                // before the next item starts.
                foreach (IDataAccess.Models.AdapterType.OrderItem orderItem in ((IDataAccess.Models.AdapterType.Order)order).OrderItems)
                {
                    IAsyncResult result = productWCFServiceClient.BeginRead(orderItem.ItemID.ToString(), null, null);
                    while (result.IsCompleted == false)
                    {
                        System.Threading.Thread.Sleep(10);
                        Application.DoEvents();
                    }

                    Product product = productWCFServiceClient.EndRead(result);
                    // An item whose product no longer exists is left out of the sale.
                    if (product == null)
                        continue;

                    // Null discount, price and commission count as 0. The unit price removes the
                    // commission as a percentage of the sales price. Example: SalesPrice 200 and
                    // Commission 10 give 200 − 200/100 × 10 = 180.
                    var discount = product.Discount == null ? 0 : product.Discount.Value;
                    var salesPrice = (product.SalesPrice == null ? 0 : product.SalesPrice.Value);
                    var commission = (product.Commission == null ? 0 : product.Commission.Value);
                    var unitprice = salesPrice - (salesPrice / 100 * commission);
                    
                    // Place comes from the place combo's selected item, which must be a Place. The
                    // line Total is quantity times sales price, with no tax added, and
                    // TotalDiscount is quantity times the product discount.
                    var sales = new StockSold()
                    {
                        UID = Guid.NewGuid(),
                        StockTime = DateTime.Now,
                        ProductID = product.UID,
                        ProductName = product.Name,
                        PlaceID = ((Place)comboBoxPlace.SelectedValue).UID,
                        PlaceName = ((Place)comboBoxPlace.SelectedValue).Name,
                        LegalID = textBoxLegalID.Text,
                        SalesID = product.Code,
                        Quantity = (int)orderItem.Quantity,
                        SalesPrice = salesPrice,
                        Expense = 0,
                        SalesTax = product.SalesTax,
                        UnitPrice = unitprice,
                        TotalDiscount = (decimal)orderItem.Quantity * discount,
                        Total = (decimal)orderItem.Quantity * salesPrice,
                    };

                    discountAmount += sales.TotalDiscount;

                    // Totals and credit are recalculated after each item is added. Each item also
                    // adds a payment of quantity × price − quantity × discount. Example: quantity
                    // 3, price 100, discount 5 gives a payment of 285.
                    bindingSourceStockSold.Add(sales);

                    CalculateLineItemsTotal();
                    AddPayment(sales.ProductName, (decimal)orderItem.Quantity * salesPrice - (decimal)orderItem.Quantity * discount);
                    CalculateCreditAmount();
                }
                

                productWCFServiceClient.FactoryServiceAsync.Close();

                // The "0" format shows a whole number, so a summed discount of 15.75 is shown as
                // "16".
                textBoxDiscountAmount.Text = discountAmount.ToString("0");
                
                // The discount box is focused first, and focus then ends on the Save button.
                textBoxDiscountAmount.Focus();
                buttonSave.Focus();

                // Calls ResetFormActions(false), as New does, since the imported sale is not yet
                // saved.
                ResetFormActions(false);
            }
        }

        /// <summary>
        /// Moves to the UI thread the same way as DisplayImportedOrderData, then asks for
        /// confirmation before clearing anything.
        /// </summary>
        protected override void New(Object argument = null)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new ObjectParamDelegate(New), new Object[] { argument });
            }
            else
            {
                //Process new
                if (MessageBox.Show("Are you sure to start a new sales transaction?", StandardMessages.DefaultMsgBoxCaption, MessageBoxButtons.YesNoCancel) == DialogResult.Yes)
                {
                    // Only a confirmed new sale leaves the loaded one; No keeps it as it is.
                    EntityPersistanceState = POSApplication.Controls.ParentForms.EntityPersistanceState.Create;

                    bindingSourcePayment.Clear();
                    bindingSourceCompany.Clear();
                    bindingSourceEntity.Clear();
                    bindingSourceProduct.Clear();
                    bindingSourceStockSold.Clear();
                    textBoxQuantityOpenPack.Text = "0";
                    textBoxQuantityPackTotal.Text = "0";

                    FormObject = new SalesTransaction()
                    {
                        Active = true
                    };

                    // The placeholder company has an empty UID and prompt text in its fields. The
                    // three boxes below are made editable so the user can type the buyer's
                    // details.
                    bindingSourceCompany.DataSource = new Company()
                    {
                        UID = Guid.Empty,
                        LegalName = "New Company",
                        Cell = "ID or Phone",
                        Address = "Address",
                        UserID = Environment.UserName
                    };

                    textBoxCompany.ReadOnly = false;
                    textBoxCellNumber.ReadOnly = false;
                    textBoxAddress.ReadOnly = false;

                    labelQuantity.Text = "";
                    textBoxRefNumber.Text = "";
                    textBoxRemarks.Text = "";
                    labelCreditAmount.Text = "0.00";
                    textBoxDiscountAmount.Text = "0.00";

                    ResetFormActions(false);

                    textBoxCompany.Focus();

                    // Recalculates on the now-empty line list, so the totals show zero values.
                    CalculateLineItemsTotal();
                    UpdateLineItemsTotal();
                }
            }
        }

        /// <summary>
        /// Nothing is sent unless the user confirms, IsValidCompany passes and at least one line
        /// item exists. The sale is then sent with CreateAsync, which does not wait for the result.
        /// </summary>
        protected override void Add(Object argument = null)
        {
            if (MessageBox.Show("Save new sales transaction?", StandardMessages.DefaultMsgBoxCaption, MessageBoxButtons.YesNoCancel) == DialogResult.Yes)
            {
                if (IsValidCompany())
                {
                    if (bindingSourceStockSold.List.Count > 0)
                    {
                        List<StockSold> stockOUTList = new List<StockSold>();

                        // Builds a separate list of line copies to send, keeping each UID. Expense
                        // is forced to 0.
                        foreach (StockSold item in bindingSourceStockSold.List)
                        {
                            stockOUTList.Add(new StockSold()
                            {
                                UID = item.UID,
                                LegalID = item.LegalID,
                                PlaceID = item.PlaceID,
                                ProductID = item.ProductID,
                                SalesID = item.SalesID,
                                StockID = item.StockID,
                                PlaceName = item.PlaceName,
                                ProductName = item.ProductName,
                                SalesPrice = item.SalesPrice,
                                Quantity = item.Quantity,
                                Expense = 0,
                                SalesTax = item.SalesTax,
                                StockTime = item.StockTime,
                                UnitPrice = item.UnitPrice,
                                Description = item.Description,
                                RowVersion = item.RowVersion,
                                OpenQuantity = item.OpenQuantity,
                                PackQuantity = item.PackQuantity,
                                TaxRate = item.TaxRate,
                                IncomeTax = item.IncomeTax,
                                Discount = item.Discount,
                                OtherTax = item.OtherTax,
                                Total = item.Total,
                                TotalDiscount = item.TotalDiscount,
                                ReferenceID = item.ReferenceID,
                                InventoryCode = item.InventoryCode,
                                LegalCode = item.LegalCode,
                            });
                        }

                        if (FormObject != null)
                        {
                            // The discount box must hold a number Decimal.Parse accepts; otherwise
                            // it throws and nothing is sent.
                            FormObject.DiscountAmount = Decimal.Parse(textBoxDiscountAmount.Text);
                            FormObject.LinkTransaction = 0;
                            // The cell number becomes RefName, the key that the sale handler later
                            // uses for its company read.
                            FormObject.RefName = textBoxCellNumber.Text;
                            FormObject.Address = textBoxAddress.Text;
                            FormObject.Note = textBoxRemarks.Text;
                            // BuyerID is the bound company's UID, which stays Guid.Empty for a
                            // placeholder company.
                            FormObject.BuyerID = ((Company)bindingSourceCompany.DataSource).UID;
                            FormObject.UserID = Environment.UserName;
                            FormObject.Active = true;
                            FormObject.Company = (Company)bindingSourceCompany.DataSource;
                            FormObject.StockSolds = stockOUTList;
                            FormObject.Credit = checkBoxCredit.Checked;

                            //Default values for FBR integration
                            FormObject.IntegrationNumber1 = bool.Parse(ConfigurationManager.AppSettings["FBRActive"]) ? ConfigurationManager.AppSettings["FBRIntegrationCode"] : "";
                            // IntegrationNumber1, set just above, holds the configured integration
                            // code only when the FBRActive setting is true. These other
                            // integration fields start empty.
                            FormObject.IntegrationNumber2 = "";
                            FormObject.IntegrationMessage = "";
                            FormObject.IntegrationError = "";
                            // TaxNumber is read from the NTN of the company object bound to the
                            // form.
                            FormObject.TaxNumber = ((Company)bindingSourceCompany.DataSource).NTN;
                            FormObject.OtherTax = 0;
                            // Payment mode and invoice type come straight from app settings; a
                            // missing key leaves them null.
                            FormObject.PaymentMode = ConfigurationManager.AppSettings["FBRPaymentMode"];
                            FormObject.InvoiceType = ConfigurationManager.AppSettings["FBRInvoiceType"];
                            FormObject.ReferenceID = "";
                        }

                        SalesTransactionWCFServiceClient().CreateAsync(FormObject);
                    }
                    else
                    {
                        // With no line items nothing is sent. OK and Cancel both just close the
                        // box, and focus moves to the keyword box.
                        MessageBox.Show("Select products to continue.", StandardMessages.DefaultMsgBoxCaption, MessageBoxButtons.OKCancel);
                        textBoxKeyword.Focus();
                    }
                }
                else
                {

                    // A company that fails IsValidCompany stops the save. Focus returns to the
                    // company box whichever button is pressed.
                    MessageBox.Show("Select company and contact number.", StandardMessages.DefaultMsgBoxCaption, MessageBoxButtons.OKCancel);
                    textBoxCompany.Focus();
                }
            }
        }
    }
}
