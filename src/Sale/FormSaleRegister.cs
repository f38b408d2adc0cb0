/*
 * Runs a cash-sale register: a scanned code, a product-list pick or a stock-tree event brings a
 * product from the product service, DisplayProductData adds a line at once or waits for a
 * quantity, and AddLineItem puts a StockSold row into bindingSourceStockSold. Save copies the rows
 * into FormObject through Add and sends it to the sales transaction service, whose reply rebuilds
 * FormObject, switches to view mode and may export and print. FormObject.RefNumber is the edit
 * lock: 0 means open, Add sets -1, and any other value refuses changes. Display methods re-post
 * themselves with BeginInvoke when called off the UI thread.
 */
using POSApplication.Controls;
using POSApplication.Controls.ParentForms;
using POSApplication.Models;
using Microsoft.Reporting.WinForms;
using System;
using System.Configuration;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using WindnTrees.ICRUDS;
using WindnTrees.ICRUDS.Extension;
using IDA = IDataAccess.Models.AdapterType;
using ZXing;
using POSApplication.List.Company;
using POSApplication.List.Product;
using System.ServiceModel;
using System.Collections.Generic;
using IDataAccess.Models.AdapterType;
using System.Text.RegularExpressions;
using System.Drawing;

namespace POSApplication.Sale
{
    public partial class FormSaleRegister : Form
    {
        /// <summary>
        /// A status other than "Ready." is cleared once the whole seconds since it was set exceed
        /// this value. The timer checks once a second, so a message stays for at least six seconds.
        /// </summary>
        protected const int m_RefreshingPeriodInSecs = 5;
        /// <summary>
        /// ResetFormActions and GetCashCompany choose between this title and the view title from
        /// EntityPersistanceState. DisplaySalesTransactionForm adds the transaction time to the
        /// view title.
        /// </summary>
        private string m_NewFormTitle = "New Sale (CASH) Register Form";
        private string m_ViewFormTitle = "View Sale (CASH) Register Form";
        /// <summary>
        /// Serial shown in the grid for new lines. AddLineItem increments it before use, so the
        /// first line gets 1. New resets it to 0, and removing a grid row does not renumber the
        /// others.
        /// </summary>
        private int m_SerialNumber = 0;
        /// <summary>
        /// Raised through ReportApplicationStatusEvent with an ApplicationStatus that carries the
        /// sale number, a title and a total. It is null while nobody has subscribed, and the
        /// raising method checks for that.
        /// </summary>
        public event ObjectParamEventDelegate ApplicationStatusEvent = null;
        /// <summary>
        /// A System.Timers.Timer raises Elapsed on a thread-pool thread, not the UI thread. That is
        /// why SetStatus, which the Elapsed handler calls, marshals itself with BeginInvoke.
        /// </summary>
        protected System.Timers.Timer m_TmrStatusReporter = null;
        protected DateTime m_StatusTime = DateTime.Now;
        /// <summary>
        /// Set to true by any status other than "Ready.", and back to false when "Ready." is shown.
        /// While it is false, the timer ticks do nothing.
        /// </summary>
        protected bool m_RefreshStatus = false;
        private WCFServiceClient<IDA.Company> m_CompanyWCFServiceClient = null;
        private WCFServiceClient<IDA.Product> m_ProductWCFServiceClient = null;
        /// <summary>
        /// Opened-item count and pack size from a three-part quantity such as "0 1 9". AddLineItem
        /// reads both fields to scale a line. Each place that parses the quantity text resets them
        /// to 0 first, and AddLineItem does not clear them.
        /// </summary>
        private decimal openQuantity = 0;
        private decimal packQuantity = 0;
        /// <summary>
        /// The FormAction of the last ActionEventArgument shown. When it is non-empty, focus goes
        /// back to the parent window's stock search after a line is handled. When it is null or
        /// empty, focus goes to the product code box. Ctrl+F sets it to null.
        /// </summary>
        private string m_LineItemProductOrigin = null;
        private string m_LanguageCode = null;
        /// <summary>
        /// Replaced as a whole by each list reply from the place service. It is cleared first, so a
        /// null list leaves it empty.
        /// </summary>
        List<IDA.Place> places = new List<IDA.Place>();
        private WCFServiceClient<IDA.Place> m_PlaceWCFServiceClient = null;
        private WCFServiceClient<IDA.SalesTransaction> m_SalesTransactionWCFServiceClient = null;
        /// <summary>
        /// This client is built from the async channel factories and is called with Begin/End
        /// pairs, unlike the other clients.
        /// </summary>
        private WCFServiceClient<WindnTrees.ICRUDS.SearchInput> m_ExportWCFServiceClient = null;
        /// <summary>
        /// Toggled by the Discount button. While it is true, unsaved totals subtract each line's
        /// TotalDiscount, and Add keeps DiscountAmount. Every reply from the sales transaction
        /// service sets it back to false.
        /// </summary>
        private bool m_Discounted = false;
        /// <summary>
        /// Sum of TotalDiscount over the grid rows. GetBindingSourceSaleItemsTotal rewrites it on
        /// every call. CalculateAndDisplayLineItemsTotal sets it to 0 again when the discount
        /// toggle is off.
        /// </summary>
        private decimal m_TotalDiscount = 0;
        private string m_TextBoxProductName = string.Empty;

        /// <summary>
        /// Builds the controls and subscribes to the application-wide stock event. It stores the
        /// language and reference arguments. A null or empty title falls back to the new-sale
        /// title.
        /// </summary>
        public FormSaleRegister(string title, EntityPersistanceState entityPersistanceState = EntityPersistanceState.Create, object referenceID = null, string language = null)
        {
            InitializeComponent();
            // This subscription is removed in Dispose. Between the two, every stock-tree product
            // event reaches this form, and FormApplication_TreeStockProductEvent filters those
            // events.
            FormApplication.TreeStockProductEvent += FormApplication_TreeStockProductEvent;
            AdditionalPrintingLinesRequired = 0;
            m_LanguageCode = language;
            ReferenceID = referenceID;
            Text = string.IsNullOrEmpty(title) ? m_NewFormTitle : title;
            // The column header style is set in code. Wrapping, together with the AutoSize header
            // height, lets long header texts take extra lines instead of being cut off.
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style.BackColor = System.Drawing.SystemColors.Control;
            style.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            style.ForeColor = System.Drawing.SystemColors.WindowText;
            style.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            style.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            style.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewSaleItems.ColumnHeadersDefaultCellStyle = style;
            this.dataGridViewSaleItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        }

        #region Properties

        private object ReferenceID { get; set; }
        /// <summary>
        /// The sale being built or viewed. Load and New set a fresh active instance. Each service
        /// reply replaces it with a copy rebuilt from the returned transaction.
        /// </summary>
        private IDA.SalesTransaction FormObject { get; set; }
        /// <summary>
        /// Create until the sales service returns an object, then Update. It decides the window
        /// title, and whether DisplaySalesTransactionForm adds the transaction time.
        /// </summary>
        private EntityPersistanceState EntityPersistanceState { get; set; }
        /// <summary>
        /// Counts receipt lines whose product name will wrap. Print adds it to the grid row count
        /// when it tells the report how many line records to expect.
        /// </summary>
        private int AdditionalPrintingLinesRequired { get; set; }

        #endregion

        #region Delegates

        /// <summary>
        /// Runs the subscribers on the calling thread. This form calls it from the company and
        /// sales service reply handlers.
        /// </summary>
        protected void ReportApplicationStatusEvent(object status)
        {
            if (ApplicationStatusEvent != null)
            {
                ApplicationStatusEvent(this, new ObjectEventArgument() { Value = status });
            }
        }

        /// <summary>
        /// Creates the one-second timer only if none exists, but it attaches the Elapsed handler on
        /// every call. Load calls it once, and StopStatusTimer detaches the handler and drops the
        /// timer so a later start builds a new one.
        /// </summary>
        protected void StartStatusTimer()
        {
            try
            {
                if (m_TmrStatusReporter == null)
                    m_TmrStatusReporter = new System.Timers.Timer(1000);
                m_TmrStatusReporter.Elapsed += m_TmrStatusReporter_Elapsed;
                m_TmrStatusReporter.Start();
            }
            catch (Exception exception)
            {
                MessageBox.Show(string.Format("{0} {1}", "Unable to start status reporter.", exception.Message), POSApplication.Controls.StandardMessages.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Works out the age of the current status from its Hours, Minutes and Seconds parts. For
        /// example, a message set six seconds ago gives 6, which is more than 5, so the status
        /// returns to "Ready.".
        /// </summary>
        protected void m_TmrStatusReporter_Elapsed(object source, System.Timers.ElapsedEventArgs e)
        {
            if (m_RefreshStatus)
            {
                TimeSpan otherTime = DateTime.Now - m_StatusTime;
                if (otherTime.Hours * 60 * 60 + otherTime.Minutes * 60 + otherTime.Seconds > m_RefreshingPeriodInSecs)
                {
                    SetStatus("Ready.");
                }
            }
        }

        /// <summary>
        /// Called from Dispose so that no tick tries to update a disposed form. Setting the field
        /// to null lets StartStatusTimer build a new timer later.
        /// </summary>
        protected void StopStatusTimer()
        {
            try
            {
                if (m_TmrStatusReporter != null)
                {
                    m_TmrStatusReporter.Elapsed -= m_TmrStatusReporter_Elapsed;
                    m_TmrStatusReporter.Stop();
                    m_TmrStatusReporter = null;
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(string.Format("{0} {1}", "Unable to stop status reporter.", exception.Message), POSApplication.Controls.StandardMessages.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The status must be a string, because it is cast before use. The comparison ignores case,
        /// so "ready." also stops the refresh. Any other text records the time and arms the timer
        /// reset.
        /// </summary>
        protected void SetStatus(object status)
        {
            if (InvokeRequired)
            {
                // BeginInvoke only queues the call, so when this returns off the UI thread the
                // status bar has not changed yet.
                BeginInvoke(new ObjectParamDelegate(SetStatus), new object[] { status });
            }
            else
            {
                statusBarText.Text = (string)status;
                if (((string)status).ToUpper().Equals("READY."))
                {
                    m_RefreshStatus = false;
                }
                else
                {
                    m_RefreshStatus = true;
                    m_StatusTime = DateTime.Now;
                }
            }
        }

        /// <summary>
        /// Shows a fixed value of 30 on the progress bar. The auto-export path uses this as a busy
        /// sign; it is not a measure of progress.
        /// </summary>
        protected virtual void ShowProcessing()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new NoParamDelegate(ShowProcessing));
            }
            else
            {
                toolStripProgressBarForm.Value = 30;
                toolStripProgressBarForm.Visible = true;
            }
        }

        /// <summary>
        /// Resets the bar to 0 and hides it. Like ShowProcessing, it can be called from any thread.
        /// </summary>
        protected virtual void HideProcessing()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new NoParamDelegate(HideProcessing));
            }
            else
            {
                toolStripProgressBarForm.Value = 0;
                toolStripProgressBarForm.Visible = false;
            }
        }

        /// <summary>
        /// Creates the company client on first use and returns the same instance afterwards. The
        /// DataSecurity setting goes through bool.Parse, so a missing or non-boolean value throws.
        /// When it is true, a session client is built, and an Authenticate call with the Windows
        /// user name is sent only if the authorized client's Override is true. The content handler
        /// is attached once, when the client is created.
        /// </summary>
        private WCFServiceClient<IDA.Company> CompanyWCFServiceClient()
        {
            if (m_CompanyWCFServiceClient == null)
            {
                if (bool.Parse(ConfigurationManager.AppSettings["DataSecurity"]))
                {
                    m_CompanyWCFServiceClient = new WCFSessionServiceClient<IDA.Company>(ChannelsAndBindings<IDA.Company>.GetTCPSessionChannelFactory(ChannelsAndBindingsUtil.GetServiceAddress("inventory/company")));
                    if (FormApplication.m_AuthorizedClient != null)
                    {
                        // A null Override counts as false, so no Authenticate call is sent.
                        if (FormApplication.m_AuthorizedClient.Override != null ? FormApplication.m_AuthorizedClient.Override.Value : false)
                        {
                            m_CompanyWCFServiceClient.MethodSearchObject(new SearchInput() { key = Environment.UserName }, "Authenticate");
                        }
                    }
                }
                else
                {
                    m_CompanyWCFServiceClient = new WCFServiceClient<IDA.Company>(ChannelsAndBindings<IDA.Company>.GetTCPChannelFactory(ChannelsAndBindingsUtil.GetServiceAddress("inventory/company")));
                }
                m_CompanyWCFServiceClient.OnContentObject += M_CompanyWCFServiceClient_OnContentObject;
            }
            return m_CompanyWCFServiceClient;
        }

        /// <summary>
        /// Binds the returned company, then reports the open sale's number, the company's legal
        /// name and its unsaved total. A null reply binds nothing and reports nothing.
        /// </summary>
        private void M_CompanyWCFServiceClient_OnContentObject(Object contentObject, MethodEventArgs eventArgs)
        {
            DisplayCompanyData(contentObject);
            if (contentObject != null)
            {
                if (FormObject != null)
                {
                    ReportApplicationStatusEvent(new ApplicationStatus() { Number = FormObject.RefNumber, Title = ((IDA.Company)contentObject).LegalName, Value = GetLineItemsTotal(FormObject) });
                }
            }
        }

        /// <summary>
        /// Starts an asynchronous read. The result arrives later through
        /// M_CompanyWCFServiceClient_OnContentObject, not as a return value.
        /// </summary>
        protected void LoadCompanyData(string reference)
        {
            CompanyWCFServiceClient().ReadAsync(reference);
        }

        /// <summary>
        /// A null company is ignored, so whatever company was bound before stays bound. Selecting
        /// the product code text lets the next scan overwrite it.
        /// </summary>
        protected void DisplayCompanyData(object company)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new ObjectParamDelegate(DisplayCompanyData), new object[] { company });
            }
            else
            {
                if (company != null)
                {
                    bindingSourceCompany.DataSource = company;
                    textBoxProductCode.SelectAll();
                }
            }
        }

        /// <summary>
        /// Same pattern as CompanyWCFServiceClient, but for products on the product address. Every
        /// reply goes to DisplayProductData.
        /// </summary>
        private WCFServiceClient<IDA.Product> ProductWCFServiceClient()
        {
            if (m_ProductWCFServiceClient == null)
            {
                if (bool.Parse(ConfigurationManager.AppSettings["DataSecurity"]))
                {
                    m_ProductWCFServiceClient = new WCFSessionServiceClient<IDA.Product>(ChannelsAndBindings<IDA.Product>.GetTCPSessionChannelFactory(ChannelsAndBindingsUtil.GetServiceAddress("inventory/product")));
                    if (FormApplication.m_AuthorizedClient != null)
                    {
                        if (FormApplication.m_AuthorizedClient.Override != null ? FormApplication.m_AuthorizedClient.Override.Value : false)
                        {
                            m_ProductWCFServiceClient.MethodSearchObject(new SearchInput() { key = Environment.UserName }, "Authenticate");
                        }
                    }
                }
                else
                {
                    m_ProductWCFServiceClient = new WCFServiceClient<IDA.Product>(ChannelsAndBindings<IDA.Product>.GetTCPChannelFactory(ChannelsAndBindingsUtil.GetServiceAddress("inventory/product")));
                }
                m_ProductWCFServiceClient.OnContentObject += M_ProductWCFServiceClient_OnContentObject;
            }
            return m_ProductWCFServiceClient;
        }

        /// <summary>
        /// Runs the service's "GetProduct" method with the Office setting as source and the
        /// argument's text as key. The argument is turned into text with ToString, so despite its
        /// null default, a null argument throws before any request is sent.
        /// </summary>
        protected void Read(object argument = null)
        {
            ProductWCFServiceClient().MethodSearchAsync(new SearchInput() { source = ConfigurationManager.AppSettings["Office"], key = argument.ToString() }, "GetProduct");
        }

        private void M_ProductWCFServiceClient_OnContentObject(Object contentObject, MethodEventArgs eventArgs)
        {
            DisplayProductData(contentObject);
        }

        /// <summary>
        /// Accepts an ActionEventArgument from the stock tree or a bare product from the service or
        /// the product list. A null argument does nothing. A null product shows "No Product
        /// Found.". A found product shows its name, stock and unit price, and then either adds a
        /// line at once or waits for the cashier to enter a quantity.
        /// </summary>
        protected void DisplayProductData(object productActionEventArgument)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new ObjectParamDelegate(DisplayProductData), new object[] { productActionEventArgument });
            }
            else
            {
                if (productActionEventArgument != null)
                {
                    object product = null;
                    // The check compares the full type name as text. A renamed or moved
                    // ActionEventArgument would fall into the else branch and be treated as a
                    // product.
                    if (productActionEventArgument.GetType().ToString().Equals("POSApplication.Controls.ParentForms.ActionEventArgument"))
                    {
                        product = ((ActionEventArgument)productActionEventArgument).ActionArgument;
                        // Only stock-tree events set the origin. A bare product leaves the
                        // previous origin unchanged, so focus goes wherever the last tree event
                        // decided.
                        m_LineItemProductOrigin = ((ActionEventArgument)productActionEventArgument).FormAction;
                    }
                    else
                    {
                        product = productActionEventArgument;
                    }
                    if (product == null)
                    {
                        // A placeholder with an empty Guid keeps a product bound, carrying the
                        // application's sales and income tax rates, so later reads of
                        // bindingSourceProduct do not see null.
                        bindingSourceProduct.DataSource = new IDA.Product() { UID = Guid.Empty, SalesTaxRate = (double)FormApplication.m_SalesTaxRate, IncomeTaxRate = (double)FormApplication.m_IncomeTaxRate };
                        textBoxProductName.Text = "No Product Found.";
                        textBoxProductName.AppendText(Environment.NewLine);
                        textBoxProductName.AppendText(string.Format("Available Quantity: ({0})", 0));
                        if (string.IsNullOrEmpty(m_LineItemProductOrigin))
                        {
                            textBoxProductCode.Focus();
                            textBoxProductCode.SelectAll();
                        }
                        else
                        {
                            ((FormApplication)MdiParent).SetStockSearchFocus();
                        }
                    }
                    else
                    {
                        bindingSourceProduct.DataSource = product;
                        textBoxProductName.Text = ((IDA.Product)product).Name;
                        textBoxProductName.AppendText(Environment.NewLine);
                        textBoxProductName.AppendText(string.Format("Available Quantity: ({0})", ((IDA.Product)product).AvailableQuantity));
                        try
                        {
                            // The unit price shown is SalesPrice plus the stored SalesTax plus
                            // FurtherTax, with missing parts counted as 0. For example, 200, 34
                            // and none give 234, shown as currency with no decimals. If this
                            // fails, the empty catch leaves the previous price text in place.
                            decimal unitPrice = ((IDA.Product)product).SalesPrice.HasValue ? ((IDA.Product)product).SalesPrice.Value : 0m;
                            unitPrice = unitPrice + (((IDA.Product)product).SalesTax.HasValue ? ((IDA.Product)product).SalesTax.Value : 0m);
                            unitPrice = unitPrice + (((IDA.Product)product).FurtherTax.HasValue ? (decimal)((IDA.Product)product).FurtherTax.Value : 0m);
                            textBoxProductPrice.Text = unitPrice.ToString("C0");
                        }
                        catch
                        {
                        }
                        this.openQuantity = 0;
                        this.packQuantity = 0;
                        // Quantity text of exactly three space-separated numbers means whole
                        // count, opened count and pack size, as in "0 1 9". Any other count of
                        // parts leaves openQuantity and packQuantity at 0, so the line is treated as
                        // whole packs.
                        string[] quantities = this.textBoxQuantity.Text.Split(' ');
                        // The split is on single spaces, so "0  1 9" with a double space gives
                        // four parts and is not treated as an open pack. int.Parse has no catch
                        // here, so a non-numeric middle or last part such as "0 x 9" throws.
                        if (quantities.Length == 3)
                        {
                            this.textBoxQuantity.Text = quantities[0];
                            this.openQuantity = int.Parse(quantities[1]);
                            this.packQuantity = int.Parse(quantities[2]);
                        }
                        // A whole-pack line is added only if IsValidLineItem accepts it. The
                        // open-pack branch below skips that check, so "0 1 9", whose quantity part
                        // is 0, is still added.
                        if (IsValidLineItem())
                        {
                            this.AddLineItem();
                            if (string.IsNullOrEmpty(m_LineItemProductOrigin))
                            {
                                textBoxProductCode.Focus();
                                textBoxProductCode.SelectAll();
                            }
                            else
                            {
                                ((FormApplication)MdiParent).SetStockSearchFocus();
                            }
                        }
                        else if (this.openQuantity > 0 && this.packQuantity > 0)
                        {
                            this.AddLineItem();
                            if (string.IsNullOrEmpty(m_LineItemProductOrigin))
                            {
                                textBoxProductCode.Focus();
                                textBoxProductCode.SelectAll();
                            }
                            else
                            {
                                ((FormApplication)MdiParent).SetStockSearchFocus();
                            }
                        }
                        else
                        {
                            // When nothing is in stock, the quantity is set to 0 before focus
                            // moves there, so the cashier has to type a quantity on purpose.
                            if (!(((IDA.Product)product).AvailableQuantity > 0))
                            {
                                textBoxQuantity.Text = "0";
                            }
                            textBoxQuantity.Focus();
                            textBoxQuantity.SelectAll();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Set by the place service reply for the Office setting. While it is null, AddLineItem
        /// uses a null PlaceID and the Office name.
        /// </summary>
        private IDataAccess.Models.AdapterType.Place SelectedPlace { get; set; }

        /// <summary>
        /// Same pattern as CompanyWCFServiceClient, for places. It also attaches a list handler
        /// that refills places.
        /// </summary>
        private WCFServiceClient<IDA.Place> PlaceWCFServiceClient()
        {
            if (m_PlaceWCFServiceClient == null)
            {
                if (bool.Parse(ConfigurationManager.AppSettings["DataSecurity"]))
                {
                    m_PlaceWCFServiceClient = new WCFSessionServiceClient<IDA.Place>(ChannelsAndBindings<IDA.Place>.GetTCPSessionChannelFactory(ChannelsAndBindingsUtil.GetServiceAddress("lists/place")));
                    if (FormApplication.m_AuthorizedClient != null)
                    {
                        if (FormApplication.m_AuthorizedClient.Override != null ? FormApplication.m_AuthorizedClient.Override.Value : false)
                        {
                            m_PlaceWCFServiceClient.MethodSearchObject(new SearchInput() { key = Environment.UserName }, "Authenticate");
                        }
                    }
                }
                else
                {
                    m_PlaceWCFServiceClient = new WCFServiceClient<IDA.Place>(ChannelsAndBindings<IDA.Place>.GetTCPChannelFactory(ChannelsAndBindingsUtil.GetServiceAddress("lists/place")));
                }
                m_PlaceWCFServiceClient.OnContentObject += M_PlaceWCFServiceClient_OnContentObject;
                m_PlaceWCFServiceClient.OnContentObjectList += M_PlaceWCFServiceClient_OnContentObjectList;
            }
            return m_PlaceWCFServiceClient;
        }

        private void M_PlaceWCFServiceClient_OnContentObject(IDataAccess.Models.AdapterType.Place contentObject, MethodEventArgs eventArgs)
        {
            // Replaced by every single-object reply, including null, which sends new lines back to
            // the Office fallback.
            this.SelectedPlace = contentObject;
        }

        private void M_PlaceWCFServiceClient_OnContentObjectList(List<IDataAccess.Models.AdapterType.Place> contentObjectList, MethodEventArgs eventArgs)
        {
            places.Clear();
            if (contentObjectList != null)
            {
                places.AddRange(contentObjectList);
            }
        }

        /// <summary>
        /// Same pattern as CompanyWCFServiceClient, for sales transactions. Its OnMessage handler
        /// puts service messages into the status bar.
        /// </summary>
        private WCFServiceClient<IDA.SalesTransaction> SalesTransactionWCFServiceClient()
        {
            if (m_SalesTransactionWCFServiceClient == null)
            {
                if (bool.Parse(ConfigurationManager.AppSettings["DataSecurity"]))
                {
                    m_SalesTransactionWCFServiceClient = new WCFSessionServiceClient<IDA.SalesTransaction>(ChannelsAndBindings<IDA.SalesTransaction>.GetTCPSessionChannelFactory(ChannelsAndBindingsUtil.GetServiceAddress("inventory/salestransaction")));
                    if (FormApplication.m_AuthorizedClient != null)
                    {
                        if (FormApplication.m_AuthorizedClient.Override != null ? FormApplication.m_AuthorizedClient.Override.Value : false)
                        {
                            m_SalesTransactionWCFServiceClient.MethodSearchObject(new SearchInput() { key = Environment.UserName }, "Authenticate");
                        }
                    }
                }
                else
                {
                    m_SalesTransactionWCFServiceClient = new WCFServiceClient<IDA.SalesTransaction>(ChannelsAndBindings<IDA.SalesTransaction>.GetTCPChannelFactory(ChannelsAndBindingsUtil.GetServiceAddress("inventory/salestransaction")));
                }
                m_SalesTransactionWCFServiceClient.OnMessage += M_SalesTransactionWCFServiceClient_OnMessage;
                m_SalesTransactionWCFServiceClient.OnContentObject += M_SalesTransactionWCFServiceClient_OnContentObject;
            }
            return m_SalesTransactionWCFServiceClient;
        }

        /// <summary>
        /// Handles every returned sale, whether it came from Add's create call or from a read by
        /// reference. It may export, moves the form to Update, locks Save and Discount, rebuilds
        /// FormObject with recalculated line totals and tax, reports the sale, refreshes every
        /// total display and may auto-print.
        /// </summary>
        private void M_SalesTransactionWCFServiceClient_OnContentObject(Object contentObject, MethodEventArgs eventArgs)
        {
            // The discount toggle is cleared on every reply, even a null one, so totals shown for
            // a returned sale never subtract line discounts a second time.
            this.m_Discounted = false;
            if (contentObject != null)
            {
                if (eventArgs.MethodType == MethodType.Create || eventArgs.MethodType == MethodType.Update)
                {
                    // Only a sale that was just created or updated is exported, and only when
                    // AutoExport is true. A sale loaded by a read never is.
                    if (bool.Parse(ConfigurationManager.AppSettings["AutoExport"]))
                    {
                        try
                        {
                            this.ShowProcessing();
                            // Asks the export service to "Save" the Sales field for this
                            // transaction's UID, with the Subscription setting as the key.
                            var result = ExportWCFServiceClient().BeginMethodSearchObject(new SearchInput()
                                                                                          {
                                                                                              key = ConfigurationManager.AppSettings["Subscription"],
                                                                                              keywords = new List<SearchField>()
                                                                                                         {
                                                                                                             new SearchField()
                                                                                                             {
                                                                                                                 field = "Sales"
                                                                                                             }
                                                                                                         },
                                                                                              source = ((IDA.SalesTransaction)contentObject).UID.ToString()
                                                                                          }, "Save", null, null);
                            SetStatus("Exporting ...");
                            // Waits by pumping window messages every 10 ms. The form keeps
                            // painting and taking input, but this handler does not go on until the
                            // export call has finished.
                            while (!result.IsCompleted)
                            {
                                System.Windows.Forms.Application.DoEvents();
                                System.Threading.Thread.Sleep(10);
                            }
                            // The export result is cast to int and shown as the number of exported
                            // records.
                            int recordsExported = (int)ExportWCFServiceClient().EndMethodSearchObject(result);
                            this.HideProcessing();
                            SetStatus(string.Format("Export Complete. {0} records were exported.", recordsExported));
                        }
                        catch (Exception exp)
                        {
                            // Any export failure, including a failed cast, only changes the status
                            // text. The saved sale is still rebuilt and shown below.
                            SetStatus(string.Format("Service is not available or busy. {0}", exp.Message));
                        }
                    }
                }
                if (EntityPersistanceState == EntityPersistanceState.Create)
                {
                    EntityPersistanceState = EntityPersistanceState.Update;
                    // A sale looked up by its reference was read, not saved.
                    if (eventArgs.MethodType == MethodType.Create)
                        SetStatus("Saved successfully.");
                }
                // true disables Save and Discount, because a returned sale is treated as read-only
                // in this form.
                ResetFormActions(true);
                var salesTransaction = (IDA.SalesTransaction)contentObject;
                // RefName is read back as the company key, because Add fills RefName from the
                // buyer's Cell. The company arrives later through the company reply handler.
                ClearSalesTransactionForm();
                CompanyWCFServiceClient().ReadAsync(salesTransaction.RefName);
                // A new object copies only the header fields listed here. Company is not copied,
                // and TotalTax starts from the type's default before the loop adds to it. The
                // lines and payments are attached after the loops.
                FormObject = new IDA.SalesTransaction()
                             {
                                 RefName = salesTransaction.RefName,
                                 RefNumber = salesTransaction.RefNumber,
                                 Address = salesTransaction.Address,
                                 Note = salesTransaction.Note,
                                 Active = salesTransaction.Active,
                                 Credit = salesTransaction.Credit,
                                 DiscountAmount = salesTransaction.DiscountAmount,
                                 RowVersion = salesTransaction.RowVersion,
                                 TransactionTime = salesTransaction.TransactionTimeLocal,
                                 TransactionTimeLocal = salesTransaction.TransactionTimeLocal,
                                 BuyerID = salesTransaction.BuyerID,
                                 UID = salesTransaction.UID,
                                 UserID = Environment.UserName,
                                 IntegrationNumber1 = salesTransaction.IntegrationNumber1,
                                 IntegrationNumber2 = salesTransaction.IntegrationNumber2,
                                 IntegrationMessage = salesTransaction.IntegrationMessage,
                                 IntegrationError = salesTransaction.IntegrationError
                             };
                // count multiplies each line's unit amount. An open-pack line counts 1 because its
                // amounts are already scaled, and a line with Quantity 0 also counts 1. For
                // example, Quantity 3 at SalesPrice 200 with SalesTax 34 and OtherTax 0 gives
                // Total 702.
                int serialNumber = 1;
                int count = 0;
                decimal tax = 0;
                List<IDA.StockSold> stockSolds = new List<IDA.StockSold>();
                foreach (IDA.StockSold stockSold in salesTransaction.StockSolds)
                {
                    // Despite its name, this holds the line's sales tax plus its other tax. It is
                    // used for the Total of each rebuilt line.
                    decimal otherTax = (stockSold.SalesTax.HasValue ? stockSold.SalesTax.Value : 0) + (stockSold.OtherTax.HasValue ? (decimal)stockSold.OtherTax.Value : 0);
                    if (stockSold.OpenQuantity > 0 && stockSold.PackQuantity > 0)
                    {
                        count = 1;
                    }
                    else
                    {
                        count = stockSold.Quantity == 0 ? 1 : stockSold.Quantity;
                    }
                    stockSolds.Add(new IDA.StockSold()
                                   {
                                       SerialNumber = serialNumber,
                                       UID = stockSold.UID,
                                       LegalID = stockSold.LegalID,
                                       PlaceID = stockSold.PlaceID,
                                       ProductID = stockSold.ProductID,
                                       SalesID = stockSold.SalesID,
                                       StockID = stockSold.StockID,
                                       PlaceName = stockSold.PlaceName,
                                       ProductName = stockSold.ProductName,
                                       SalesPrice = stockSold.SalesPrice,
                                       Quantity = stockSold.Quantity,
                                       SalesTax = stockSold.SalesTax,
                                       StockTime = stockSold.StockTimeLocal,
                                       UnitPrice = stockSold.UnitPrice,
                                       Description = stockSold.Description,
                                       TotalDiscount = stockSold.TotalDiscount,
                                       Total = (count * (stockSold.SalesPrice + otherTax)),
                                       RowVersion = stockSold.RowVersion,
                                       OpenQuantity = stockSold.OpenQuantity,
                                       PackQuantity = stockSold.PackQuantity,
                                       TaxRate = stockSold.TaxRate,
                                       OtherTax = stockSold.OtherTax,
                                       Discount = stockSold.Discount,
                                       InventoryCode = stockSold.InventoryCode,
                                       ProductCode = stockSold.ProductCode,
                                       LegalCode = stockSold.LegalCode,
                                       ReferenceID = stockSold.ReferenceID
                                   });
                    //Setting tax element in the body
                    if (stockSold.OpenQuantity > 0 && stockSold.PackQuantity > 0)
                    {
                        // An open-pack line adds its stored taxes once. Other lines multiply them
                        // by Quantity: 3 × (34 + 2) adds 108 to FormObject.TotalTax.
                        tax = (stockSold.SalesTax.HasValue ? stockSold.SalesTax.Value : 0);
                        tax += (stockSold.OtherTax.HasValue ? (decimal)stockSold.OtherTax.Value : 0);
                    }
                    else
                    {
                        tax = (decimal)stockSold.Quantity * (stockSold.SalesTax.HasValue ? stockSold.SalesTax.Value : 0);
                        tax += (decimal)stockSold.Quantity * (stockSold.OtherTax.HasValue ? (decimal)stockSold.OtherTax.Value : 0);
                    }
                    FormObject.TotalTax += tax;
                    serialNumber++;
                }
                List<IDA.SalesPayment> salesPayments = new List<IDA.SalesPayment>();
                foreach (IDA.SalesPayment salesPayment in salesTransaction.SalesPayments)
                {
                    // Each payment copy gets a new UID. Amount, note, time and transaction link
                    // are taken from the returned payment.
                    salesPayments.Add(new IDA.SalesPayment()
                                      {
                                          UID = Guid.NewGuid(),
                                          PaymentTime = salesPayment.PaymentTimeLocal,
                                          Amount = salesPayment.Amount,
                                          Note = salesPayment.Note,
                                          TransactionID = salesPayment.TransactionID,
                                          UserID = salesPayment.UserID,
                                          RowVersion = salesPayment.RowVersion
                                      });
                }
                FormObject.StockSolds = stockSolds;
                FormObject.SalesPayments = salesPayments;
                // The saved mode sums Quantity × SalesPrice without taxes and subtracts
                // DiscountAmount. The sale is flagged Credit in the report when that is above the
                // payments. Lines of 2 × 100 and 1 × 50 with a discount of 10 give 240, so
                // payments of 240 are not credit.
                var lineItemsTotal = GetLineItemsTotal(salesTransaction, true);
                var paymentTotal = GetPaymentsTotal(salesTransaction);
                ReportApplicationStatusEvent(new ApplicationStatus() { Number = salesTransaction.RefNumber, Title = salesTransaction.RefName, Value = GetLineItemsTotal(salesTransaction, true), Canceled = !FormObject.Active, Credit = lineItemsTotal > paymentTotal });
                // Order matters. The lines are bound first, so the totals read the new grid, and
                // DisplayPaymentTotal runs last and overwrites the product name and price boxes.
                DisplaySalesTransactionForm();
                DisplaySavedLineItemsTotal();
                DisplayPaymentTotal(FormObject);

                // The check box only lets printing happen. Print still looks at the method type
                // and the AutoPrint setting.
                if (checkBoxAutoprint.Checked)
                {
                    Print(eventArgs.MethodType);
                }
            }
        }

        private void M_SalesTransactionWCFServiceClient_OnMessage(object message)
        {
            // The message must be an ActionMessage; its Message text becomes the status.
            SetStatus(((ActionMessage)message).Message);
        }

        /// <summary>
        /// Same pattern as CompanyWCFServiceClient, on the async factories. Authentication, when
        /// needed, is a Begin call followed at once by the blocking End call.
        /// </summary>
        private WCFServiceClient<WindnTrees.ICRUDS.SearchInput> ExportWCFServiceClient()
        {
            if (m_ExportWCFServiceClient == null)
            {
                if (bool.Parse(ConfigurationManager.AppSettings["DataSecurity"]))
                {
                    m_ExportWCFServiceClient = new WCFSessionServiceClient<WindnTrees.ICRUDS.SearchInput>(ChannelsAndBindings<WindnTrees.ICRUDS.SearchInput>.GetTCPSessionChannelAsyncFactory(ChannelsAndBindingsUtil.GetServiceAddress("export/data")));
                    if (FormApplication.m_AuthorizedClient != null)
                    {
                        if (FormApplication.m_AuthorizedClient.Override != null ? FormApplication.m_AuthorizedClient.Override.Value : false)
                        {
                            var authResult = m_ExportWCFServiceClient.BeginMethodSearchObject(new SearchInput() { key = Environment.UserName }, "Authenticate", null, null);
                            m_ExportWCFServiceClient.EndMethodSearchObject(authResult);
                        }
                    }
                }
                else
                {
                    m_ExportWCFServiceClient = new WCFServiceClient<WindnTrees.ICRUDS.SearchInput>(ChannelsAndBindings<WindnTrees.ICRUDS.SearchInput>.GetTCPChannelAsyncFactory(ChannelsAndBindingsUtil.GetServiceAddress("export/data")));
                }
                m_ExportWCFServiceClient.OnMessage += M_ExportWCFServiceClient_OnMessage;
            }
            return m_ExportWCFServiceClient;
        }

        private void M_ExportWCFServiceClient_OnMessage(object message)
        {
            // The message object is passed as it is. SetStatus casts it to string.
            SetStatus(message);
        }

        /// <summary>
        /// enable true means the sale is finished, so Save and Discount are turned off. false turns
        /// them back on for a new sale. Either way the title follows EntityPersistanceState.
        /// </summary>
        private void ResetFormActions(bool enable)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new BoolParamDelegate(ResetFormActions), new object[] { enable });
            }
            else
            {
                Text = (EntityPersistanceState == EntityPersistanceState.Create) ? m_NewFormTitle : m_ViewFormTitle;
                if (enable)
                {
                    buttonSave.Enabled = false;
                    buttonDiscount.Enabled = false;
                }
                else
                {
                    buttonSave.Enabled = true;
                    buttonDiscount.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Starts a read by reference. Errors raised while creating the client or starting the call
        /// go to the status bar. The sale arrives through
        /// M_SalesTransactionWCFServiceClient_OnContentObject.
        /// </summary>
        public void Find(string keyword)
        {
            try
            {
                SalesTransactionWCFServiceClient().ReadAsync(keyword);
            }
            catch (Exception exc)
            {
                SetStatus(exc.Message);
            }
        }

        protected void New(object argument = null)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new ObjectParamDelegate(New), new object[] { argument });
            }
            else
            {
                // The state becomes Create before the question is asked, so it is Create even when
                // the answer is No or Cancel. Only Yes clears the form.
                EntityPersistanceState = EntityPersistanceState.Create;
                if (MessageBox.Show("Are you sure to start a new sales transaction?", POSApplication.Controls.StandardMessages.DefaultMsgBoxCaption, MessageBoxButtons.YesNoCancel) == DialogResult.Yes)
                {
                    m_SerialNumber = 0;
                    bindingSourcePayment.Clear();
                    bindingSourceEntity.Clear();
                    bindingSourceProduct.Clear();
                    bindingSourceStockSold.Clear();
                    // A fresh active sale has RefNumber 0, which opens it again for AddLineItem
                    // and Add.
                    FormObject = new IDA.SalesTransaction() { Active = true };
                    // Binds a placeholder Cash buyer at once and asks the service for the real
                    // one. m_Discounted is not reset here.
                    GetCashCompany();
                    int totalSalesPrice = 0;
                    textBoxTotalSalesPrice.Text = string.Format("{0:c0}", totalSalesPrice);
                    textBoxTotalQuantity.Text = "0";
                    textBoxProductName.Text = "";
                    textBoxProductPrice.Text = "Rs0";
                    labelTotal.Text = "";
                    labelDiscountTotal.Text = "DISC. 0";
                    textBoxProductCode.Text = "";
                    textBoxQuantity.Text = "1";
                    // false turns Save and Discount back on.
                    ResetFormActions(false);
                    textBoxProductCode.Focus();
                    // Recomputes from the now empty grid, so the quantity and total show 0 and the
                    // discount label follows the toggle.
                    CalculateAndDisplayLineItemsTotal();
                }
            }
        }

        /// <summary>
        /// Runs only for an open sale. RefNumber is set to -1 before the request, so a second Save
        /// or a new line is refused while the create call is pending. The number the service
        /// assigns arrives with the reply.
        /// </summary>
        protected void Add(object argument = null)
        {
            if (this.FormObject.RefNumber == 0)
            {
                this.FormObject.RefNumber = -1;
                // SalesPayments must not be null, because Count is read here. The flag is taken
                // before the loop, so when no payment was entered, every line below gets its own
                // payment.
                bool hasPayment = FormObject.SalesPayments.Count > 0;
                decimal netTotal = 0;
                decimal discountTotal = 0;
                var localStockSoldList = new List<StockSold>();
                foreach (StockSold stockSold in bindingSourceStockSold.List)
                {
                    // The copy sets Expense to 0 and recomputes Total as Quantity × SalesPrice,
                    // without the taxes the grid Total holds. Quantity 2 at 200 with SalesTax 34
                    // gives 400 here, while the grid shows 468.
                    localStockSoldList.Add(new StockSold()
                                           {
                                               UID = stockSold.UID,
                                               LegalID = stockSold.LegalID,
                                               PlaceID = stockSold.PlaceID,
                                               ProductID = stockSold.ProductID,
                                               SalesID = stockSold.SalesID,
                                               StockID = stockSold.StockID,
                                               PlaceName = stockSold.PlaceName,
                                               ProductName = stockSold.ProductName,
                                               SalesPrice = stockSold.SalesPrice,
                                               Quantity = stockSold.Quantity,
                                               Expense = 0,
                                               SalesTax = stockSold.SalesTax,
                                               IncomeTax = stockSold.IncomeTax,
                                               TotalDiscount = stockSold.TotalDiscount,
                                               StockTime = stockSold.StockTime,
                                               UnitPrice = stockSold.UnitPrice,
                                               Description = stockSold.Description,
                                               Total = stockSold.Quantity * stockSold.SalesPrice,
                                               RowVersion = stockSold.RowVersion,
                                               OpenQuantity = stockSold.OpenQuantity,
                                               PackQuantity = stockSold.PackQuantity,
                                               TaxRate = stockSold.TaxRate,
                                               OtherTax = stockSold.OtherTax,
                                               Discount = stockSold.Discount,
                                               InventoryCode = stockSold.InventoryCode,
                                               ProductCode = stockSold.ProductCode,
                                               LegalCode = stockSold.LegalCode,
                                               ReferenceID = stockSold.ReferenceID
                                           });
                    // With no entered payment, each line is paid at its grid Total, less its
                    // TotalDiscount while the toggle is on. A line of 468 with discount 10 pays
                    // 458.
                    if (!hasPayment)
                    {
                        if (m_Discounted == true)
                        {
                            AddPayment(stockSold.ProductName, stockSold.Total - stockSold.TotalDiscount);
                        }
                        else
                        {
                            AddPayment(stockSold.ProductName, stockSold.Total);
                        }
                    }
                    // These sums use the grid Totals, which include tax, not the recomputed copy
                    // Totals.
                    netTotal += stockSold.Total;
                    discountTotal += stockSold.TotalDiscount;
                }
                if (this.FormObject != null)
                {
                    this.FormObject.DiscountAmount = discountTotal;
                    this.FormObject.LinkTransaction = 0;
                    // The bound company must be a Company, because it is cast here. For the
                    // placeholder cash buyer, RefName becomes "Cash". The same Cell is the key the
                    // reply handler uses to read the company back.
                    this.FormObject.RefName = ((IDA.Company)bindingSourceCompany.DataSource).Cell;
                    this.FormObject.Address = ((IDA.Company)bindingSourceCompany.DataSource).Address;
                    this.FormObject.Note = string.Empty;
                    this.FormObject.BuyerID = ((IDA.Company)bindingSourceCompany.DataSource).UID;
                    this.FormObject.UserID = Environment.UserName;
                    this.FormObject.Active = true;
                    this.FormObject.Company = (IDA.Company)bindingSourceCompany.DataSource;
                    this.FormObject.StockSolds = localStockSoldList;
                    // The sale is marked Credit when the net of grid totals, less discounts while the
                    // toggle is on, exceeds the recorded payments.
                    this.FormObject.Credit = (netTotal - (m_Discounted == true ? discountTotal : 0)) > GetPaymentsTotal(FormObject);
                    // IntegrationNumber1 takes FBRIntegrationCode only when FBRActive is true, and
                    // is empty otherwise. Print encodes IntegrationNumber1 in the QR image when it
                    // is set, and the sale number when it is not. bool.Parse throws if FBRActive
                    // is missing.
                    this.FormObject.PaymentMode = ConfigurationManager.AppSettings["FBRPaymentMode"];
                    this.FormObject.InvoiceType = ConfigurationManager.AppSettings["FBRInvoiceType"];
                    this.FormObject.IntegrationNumber1 = bool.Parse(ConfigurationManager.AppSettings["FBRActive"]) ? ConfigurationManager.AppSettings["FBRIntegrationCode"] : "";
                    this.FormObject.IntegrationNumber2 = "";
                    this.FormObject.IntegrationMessage = "";
                    this.FormObject.IntegrationError = "";
                    this.FormObject.TaxNumber = ((IDA.Company)bindingSourceCompany.DataSource).NTN;
                    this.FormObject.OtherTax = 0;
                    this.FormObject.PaymentMode = ConfigurationManager.AppSettings["FBRPaymentMode"];
                    this.FormObject.InvoiceType = ConfigurationManager.AppSettings["FBRInvoiceType"];
                    this.FormObject.ReferenceID = "";
                }
                // DiscountAmount is kept only while the toggle is on. Otherwise the sum from the
                // grid is overwritten with 0.
                if (m_Discounted == false)
                {
                    this.FormObject.DiscountAmount = 0;
                }
                // The reply arrives in M_SalesTransactionWCFServiceClient_OnContentObject with
                // MethodType.Create.
                SalesTransactionWCFServiceClient().CreateAsync(this.FormObject);
            }
        }

        /// <summary>
        /// A null argument, which is what the Print button passes, always shows the report through
        /// the parent window. MethodType.Read opens a modal FormReport, and Create or Update use
        /// the parent window, but both only when the AutoPrint setting is true.
        /// </summary>
        protected void Print(object argument = null)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new ObjectParamDelegate(Print), new object[] { argument });
            }
            else
            {
                try
                {
                    BindingSource saleItemsBindingSource = new BindingSource();
                    bool oneLineBill = false;
                    // These are the defaults when Paper.LineCharacters or Paper.OneLineBilling is
                    // missing or cannot be parsed: 17 characters and multi-line names.
                    int maxLineChar = 17;
                    AdditionalPrintingLinesRequired = 0;
                    try
                    {
                        oneLineBill = bool.Parse(ConfigurationManager.AppSettings["Paper.OneLineBilling"]);
                    }
                    catch
                    {
                    }
                    try
                    {
                        maxLineChar = int.Parse(ConfigurationManager.AppSettings["Paper.LineCharacters"]);
                    }
                    catch
                    {
                    }
                    List<StockSold> sale = new List<StockSold>();
                    foreach (StockSold stock in FormObject.StockSolds)
                    {
                        var productName = stock.ProductName;
                        // A long name is cut to maxLineChar only in one-line billing. Otherwise it
                        // is kept whole and counted below as a wrapped line.
                        if (stock.ProductName.Length > maxLineChar)
                        {
                            productName = oneLineBill ? stock.ProductName.Substring(0, maxLineChar) : stock.ProductName;
                        }
                        sale.Add(new StockSold()
                                 {
                                     UID = stock.UID,
                                     LegalID = stock.LegalID,
                                     PlaceID = stock.PlaceID,
                                     ProductID = stock.ProductID,
                                     SalesID = stock.SalesID,
                                     StockID = stock.StockID,
                                     PlaceName = stock.PlaceName,
                                     ProductName = productName,
                                     SalesPrice = stock.SalesPrice,
                                     Quantity = stock.Quantity,
                                     SalesTax = stock.SalesTax,
                                     StockTime = stock.StockTimeLocal,
                                     UnitPrice = stock.UnitPrice,
                                     Description = stock.Description,
                                     Total = stock.Total,
                                     RowVersion = stock.RowVersion,
                                     OpenQuantity = stock.OpenQuantity,
                                     PackQuantity = stock.PackQuantity,
                                     TaxRate = stock.TaxRate,
                                     OtherTax = stock.OtherTax,
                                     Discount = stock.Discount,
                                     InventoryCode = stock.InventoryCode,
                                     ProductCode = stock.ProductCode,
                                     LegalCode = stock.LegalCode,
                                     ReferenceID = stock.ReferenceID
                                 });
                        // An open-pack line needs 3 more characters. With a limit of 17, a
                        // 15-character name on an open line needs 18, so one extra line is
                        // counted. A 20-character name on a whole-pack line with one-line billing
                        // off also adds one.
                        if (stock.OpenQuantity > 0)
                        {
                            if (productName.Length + 3 > maxLineChar)
                            {
                                AdditionalPrintingLinesRequired++;
                            }
                        }
                        else if (productName.Length > maxLineChar)
                        {
                            AdditionalPrintingLinesRequired++;
                        }
                    }
                    saleItemsBindingSource.DataSource = sale;
                    var barcodeWriter = new BarcodeWriter();
                    barcodeWriter.Format = ZXing.BarcodeFormat.QR_CODE;
                    Bitmap barcodeImage = null;
                    // The QR code holds IntegrationNumber1 when Add filled it from the FBR
                    // settings, and the sale number otherwise.
                    if (!string.IsNullOrEmpty(FormObject.IntegrationNumber1))
                    {
                        barcodeImage = barcodeWriter.Write(FormObject.IntegrationNumber1);
                    }
                    else
                    {
                        barcodeImage = barcodeWriter.Write(FormObject.RefNumber.ToString());
                    }
                    // The PNG bytes reach the report through the BarCode object's Image, and the
                    // bitmap is disposed once it is saved.
                    var barcodeMemoryStream = new MemoryStream();
                    barcodeImage.Save(barcodeMemoryStream, ImageFormat.Png);
                    barcodeImage.Dispose();
                    var barcodeBindingSource = new BindingSource();
                    barcodeBindingSource.DataSource = new BarCode() { Image = barcodeMemoryStream.GetBuffer() };
                    // The entity and payment sources are bound only now, so the report shows the
                    // current FormObject and its payments.
                    bindingSourceEntity.DataSource = FormObject;
                    bindingSourcePayment.DataSource = FormObject.SalesPayments;
                    ReportParameter[] rptParams = new ReportParameter[]
                    {
                        new ReportParameter("ReportParameterReportName", "Sales Receipt"),
                        new ReportParameter("ReportParameterTerms", ConfigurationManager.AppSettings["Paper.Terms"]),
                        new ReportParameter("ReportParameterInvoiceSystemTitle", ConfigurationManager.AppSettings["InvoicingSystemTitle"])
                    };
                    // Each name must match a data set defined in ReportSales.rdlc, as local RDLC
                    // reports require.
                    ReportDataSource[] rptDataSources = new ReportDataSource[]
                    {
                        new ReportDataSource("DataSetSalesTransaction", bindingSourceEntity),
                        new ReportDataSource("DataSetCompany", bindingSourceCompany),
                        new ReportDataSource("DataSetStockSold", saleItemsBindingSource),
                        new ReportDataSource("DataSetSalesPayment", bindingSourcePayment),
                        new ReportDataSource("DataSetQRCodeImage", barcodeBindingSource)
                    };
                    // The line count passed to the report is the number of grid rows plus the
                    // wrapped names counted above.
                    if (argument == null)
                    {
                        ((FormApplication)MdiParent).DisplayReport(new FormApplicationReportObject()
                                                                   {
                                                                       m_ReportPath = "POSApplication.Sale.ReportSales.rdlc",
                                                                       m_ReportDatasources = rptDataSources,
                                                                       m_ReportParameters = rptParams,
                                                                       m_LineRecords = dataGridViewSaleItems.RowCount + AdditionalPrintingLinesRequired
                                                                   });
                    }
                    else
                    {
                        // Any non-null argument that is not a MethodType fails this cast, and the
                        // catch below reports the error.
                        MethodType methodAction = (MethodType)argument;
                        if (methodAction == MethodType.Read)
                        {
                            if (bool.Parse(ConfigurationManager.AppSettings["AutoPrint"]))
                            {
                                var printingForm = new FormReport(null, "POSApplication.Sale.ReportSales.rdlc", rptDataSources, rptParams, dataGridViewSaleItems.RowCount + AdditionalPrintingLinesRequired);
                                printingForm.ShowDialog(this);
                            }
                        }
                        else if (methodAction == MethodType.Create || methodAction == MethodType.Update)
                        {
                            if (bool.Parse(ConfigurationManager.AppSettings["AutoPrint"]))
                            {
                                ((FormApplication)MdiParent).DisplayReport(new FormApplicationReportObject()
                                                                           {
                                                                               m_ReportPath = "POSApplication.Sale.ReportSales.rdlc",
                                                                               m_ReportDatasources = rptDataSources,
                                                                               m_ReportParameters = rptParams,
                                                                               m_LineRecords = dataGridViewSaleItems.RowCount + AdditionalPrintingLinesRequired
                                                                           });
                            }
                        }
                    }
                }
                catch (Exception exp)
                {
                    // Every failure while printing shows two message boxes: a general one and then
                    // the exception text.
                    MessageBox.Show("Error occured while loading form.", POSApplication.Controls.StandardMessages.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    MessageBox.Show(exp.Message, POSApplication.Controls.StandardMessages.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Empties the company and line bindings before a returned sale is rebound.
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
        /// Shows a returned sale: its time in the title when in Update, its company and lines, its
        /// discount, and its status. DisplayPaymentTotal runs after this in the reply handler and
        /// can overwrite the name and price boxes.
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
                    if (EntityPersistanceState == EntityPersistanceState.Update)
                    {
                        this.Text = string.Format("{0} ({1})", m_ViewFormTitle, FormObject.TransactionTimeLocal.ToString("dd-MMM-yyyy HH:mm:ss"));
                    }
                    bindingSourceCompany.DataSource = FormObject.Company;
                    bindingSourceStockSold.DataSource = FormObject.StockSolds;
                    // When DiscountAmount has a value, even 0, the name box shows DiscountTotal
                    // and the price box shows DiscountAmount.
                    if (FormObject.DiscountAmount.HasValue)
                    {
                        textBoxProductName.Text = string.Format("DISC. {0:c}", FormObject.DiscountTotal);
                        if (FormObject.DiscountAmount.HasValue)
                        {
                            textBoxProductPrice.Text = string.Format("{0:c}", FormObject.DiscountAmount.Value);
                        }
                    }
                    // Status label text: an active sale shows "credit" or nothing, and an inactive
                    // one shows "canceled" or "credit canceled".
                    if (FormObject.Active)
                    {
                        labelStatus.Text = string.Format("{0}", FormObject.Credit ? "credit" : "");
                    }
                    else
                    {
                        labelStatus.Text = string.Format("{0}", FormObject.Credit ? "credit canceled" : "canceled");
                    }
                }
            }
        }

        /// <summary>
        /// Builds one StockSold row from the bound product and the quantity text. It refuses when
        /// the sale is not open and reports when no product is bound. After adding the row it
        /// recomputes the totals.
        /// </summary>
        private void AddLineItem()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new NoParamDelegate(AddLineItem));
            }
            else
            {
                if (this.FormObject.RefNumber == 0)
                {
                    m_SerialNumber++;
                    var product = (IDA.Product)bindingSourceProduct.DataSource;
                    if (product != null)
                    {
                        // Missing Discount, SalesPrice and PurchaseCost count as 0. A positive
                        // Commission replaces the cost: at price 200 with commission 10,
                        // purchaseCost becomes 180.
                        decimal discount = product.Discount != null ? product.Discount.Value : 0m;
                        decimal salesPrice = product.SalesPrice != null ? product.SalesPrice.Value : 0m;
                        decimal purchaseCost = product.PurchaseCost != null ? product.PurchaseCost.Value : 0m;
                        if (product.Commission != null && product.Commission > 0)
                        {
                            decimal commission = product.Commission != null ? product.Commission.Value : 0m;
                            purchaseCost = salesPrice - ((salesPrice / 100) * commission);
                        }
                        decimal expense = 0m;
                        // Tax is computed from the rate: 200 at a SalesTaxRate of 17 gives 34. The
                        // line's stored SalesTax and its Total below use the product's SalesTax
                        // amount instead.
                        decimal tax = salesPrice * ((product.SalesTaxRate != null ? (decimal)product.SalesTaxRate : 0) / 100);
                        // grossAmount is the gross unit amount: price plus computed
                        // tax plus FurtherTax. With 200, 34 and 0 that gives 234. The open-pack
                        // Total below is a fraction of this figure.
                        decimal grossAmount = (salesPrice + tax) + (product.FurtherTax != null ? (decimal)product.FurtherTax : 0);
                        // Income tax is taken on the gross amount: 234 at an IncomeTaxRate of 1
                        // gives 2.34.
                        decimal incomeTax = grossAmount * ((product.IncomeTaxRate != null ? (decimal)product.IncomeTaxRate : 0) / 100);
                        // The quantity text must be a whole number. For an open pack the callers
                        // have already cut it to the first number, and anything else makes
                        // int.Parse throw.
                        int quantity = int.Parse(textBoxQuantity.Text);
                        Guid? placeId = null;
                        // Without a place from the place service, the line has a null PlaceID and
                        // the Office setting as its place name.
                        string placeName = ConfigurationManager.AppSettings["Office"];
                        if (this.SelectedPlace != null)
                        {
                            placeId = this.SelectedPlace.UID;
                            placeName = this.SelectedPlace.Name;
                        }
                        // For whole packs, Total is Quantity × (SalesPrice + SalesTax +
                        // FurtherTax) and TotalDiscount is Quantity × Discount. Quantity 2 at 200,
                        // 34 and 0 with Discount 5 gives 468 and 10. The three code fields all
                        // take the product's Code.
                        StockSold stockSold = new StockSold()
                                              {
                                                  SerialNumber = m_SerialNumber,
                                                  UID = Guid.NewGuid(),
                                                  StockTime = DateTime.Now,
                                                  ProductID = product.UID,
                                                  ProductName = product.Name,
                                                  PlaceID = placeId,
                                                  PlaceName = placeName,
                                                  LegalID = "",
                                                  SalesID = "",
                                                  Quantity = quantity,
                                                  SalesPrice = salesPrice,
                                                  Expense = 0,
                                                  SalesTax = product.SalesTax,
                                                  IncomeTax = incomeTax,
                                                  UnitPrice = purchaseCost,
                                                  TotalDiscount = (quantity * discount),
                                                  Total = (quantity * (salesPrice + (product.SalesTax != null ? product.SalesTax.Value : 0) + (product.FurtherTax != null ? (decimal)product.FurtherTax : 0))),
                                                  OpenQuantity = (int)openQuantity,
                                                  PackQuantity = (int)packQuantity,
                                                  TaxRate = product.SalesTaxRate,
                                                  OtherTax = product.FurtherTax,
                                                  Discount = product.Discount != null ? (double?)product.Discount : 0,
                                                  InventoryCode = product.Code,
                                                  ProductCode = product.Code,
                                                  LegalCode = product.Code,
                                                  ReferenceID = product.Reference
                                              };
                        //If product open, then proceed to calculate total
                        if (this.openQuantity > 0 && this.packQuantity > 0)
                        {
                            // An open-pack line scales every amount by opened ÷ pack size. For "0
                            // 1 9" the factor is 1/9. With a sales price of 90 and a 10% rate,
                            // grossAmount is 99, so Total becomes 11, SalesPrice 10 and SalesTax 1.
                            // The line keeps Quantity from the first number, here 0.
                            stockSold.Total = ((this.openQuantity / this.packQuantity) * grossAmount);
                            // Both fields are decimal, so the ratio keeps its fraction, as in 1/9,
                            // instead of the 0 that integer division would give. The other amounts
                            // are scaled the same way.
                            stockSold.SalesPrice = (this.openQuantity / this.packQuantity) * salesPrice;
                            stockSold.UnitPrice = (this.openQuantity / this.packQuantity) * purchaseCost;
                            stockSold.SalesTax = (this.openQuantity / this.packQuantity) * tax;
                            stockSold.OtherTax = (double)(this.openQuantity / this.packQuantity) * (stockSold.OtherTax == null ? 0 : (double)stockSold.OtherTax.Value);
                            stockSold.IncomeTax = (this.openQuantity / this.packQuantity) * stockSold.IncomeTax;
                        }
                        // Adding to the binding source also adds the grid row. The totals are then
                        // read back from the whole list.
                        bindingSourceStockSold.Add(stockSold);
                        CalculateAndDisplayLineItemsTotal();
                    }
                    else
                    {
                        SetStatus("Select a product.");
                    }
                }
                else
                {
                    SetStatus("Start a new sale, current sale is not editable.");
                }
            }
        }

        /// <summary>
        /// True only for one or more ASCII digits with nothing else. "12" and "0" pass, while "",
        /// "1.5", "-3" and "0 1 9" fail. A ten-digit value above int.MaxValue passes here but makes
        /// the later int.Parse throw OverflowException.
        /// </summary>
        private bool IsValidNumber(string numberText)
        {
            string pattern = "^[0-9]+$";
            if (Regex.Match(numberText, pattern) == Match.Empty)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Accepts the bound product only for a quantity above 0 that is not more than
        /// AvailableQuantity. An unreadable quantity counts as 0. When IgnoreAvailableQuantity is
        /// true the stock check is skipped, and a missing or unreadable setting counts as false.
        /// With 5 in stock, 6 is refused and 5 is accepted.
        /// </summary>
        private bool IsValidLineItem()
        {
            var product = (IDA.Product)bindingSourceProduct.DataSource;
            if (product != null)
            {
                int quantity = 0;
                try
                {
                    quantity = int.Parse(this.textBoxQuantity.Text);
                }
                catch
                {
                }
                bool ignoreQuantity = false;
                try
                {
                    ignoreQuantity = bool.Parse(ConfigurationManager.AppSettings["IgnoreAvailableQuantity"]);
                }
                catch
                {
                }
                if (ignoreQuantity == false)
                {
                    if (quantity > product.AvailableQuantity)
                    {
                        return false;
                    }
                }
                if (quantity > 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True only for a non-null product whose Name and Code are both non-empty.
        /// </summary>
        private bool IsValidProduct(IDA.Product product)
        {
            if (product != null)
            {
                if (!string.IsNullOrEmpty(product.Name) && !string.IsNullOrEmpty(product.Code))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Has two modes. Saved sums Quantity × SalesPrice without tax and subtracts
        /// DiscountAmount. Unsaved sums the tax-including Totals and subtracts line discounts while
        /// the toggle is on. Lines with Totals 468 and 117, discounts 10 and 0, and the toggle on
        /// give 575.
        /// </summary>
        private decimal GetLineItemsTotal(IDA.SalesTransaction salesTransaction, bool saved = false)
        {
            decimal total = 0;
            decimal discountTotal = 0;
            foreach (IDA.StockSold stockSold in salesTransaction.StockSolds)
            {
                if (saved)
                {
                    total = total + (stockSold.Quantity * stockSold.SalesPrice);
                }
                else
                {
                    total = total + stockSold.Total;
                    if (m_Discounted == true)
                    {
                        discountTotal = discountTotal + stockSold.TotalDiscount;
                    }
                }
            }
            if (saved)
            {
                try
                {
                    // A null DiscountAmount throws on Value, the catch swallows it, and the
                    // discount stays 0.
                    discountTotal = salesTransaction.DiscountAmount.Value;
                }
                catch
                {
                }
            }
            return total - discountTotal;
        }

        /// <summary>
        /// Returns the sum of the grid Totals, less the discounts while the toggle is on. It always
        /// stores the discount sum in m_TotalDiscount as a side effect. 468 and 117 with discounts
        /// 10 and 0 give 585, or 575 when discounted.
        /// </summary>
        private decimal GetBindingSourceSaleItemsTotal()
        {
            m_TotalDiscount = 0;
            decimal total = 0;
            decimal totalDiscount = 0;
            foreach (IDA.StockSold stockSold in bindingSourceStockSold.List)
            {
                total = total + stockSold.Total;
                totalDiscount = totalDiscount + stockSold.TotalDiscount;
            }
            m_TotalDiscount = totalDiscount;
            if (m_Discounted == true)
            {
                return total - totalDiscount;
            }
            return total;
        }

        /// <summary>
        /// Sums only Quantity, so an open-pack line adds its first number, which is 0 for "0 1 9".
        /// </summary>
        private int GetBindingSourceQuantityTotal()
        {
            int total = 0;
            foreach (IDA.StockSold stockSold in bindingSourceStockSold.List)
            {
                total = total + stockSold.Quantity;
            }
            return total;
        }

        /// <summary>
        /// Writes the grid quantity and the currency total to the large box and labelTotal. The
        /// discount label shows the whole-number discount when the toggle is on, and 0 otherwise.
        /// </summary>
        private void CalculateAndDisplayLineItemsTotal()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new NoParamDelegate(CalculateAndDisplayLineItemsTotal));
            }
            else
            {
                this.textBoxTotalQuantity.Text = GetBindingSourceQuantityTotal().ToString();
                this.textBoxTotalSalesPrice.Text = this.labelTotal.Text = GetBindingSourceSaleItemsTotal().ToString("C0");
                if (m_Discounted == true)
                {
                    this.labelDiscountTotal.Text = string.Format("DISC. {0}", m_TotalDiscount.ToString("0"));
                }
                else
                {
                    m_TotalDiscount = 0;
                    this.labelDiscountTotal.Text = string.Format("DISC. 0");
                }
            }
        }

        /// <summary>
        /// Used after a service reply, when the toggle is off. The grid Totals less DiscountAmount
        /// go into the total box, labelTotal and the price box: 585 with a discount of 10 shows
        /// 575.
        /// </summary>
        private void DisplaySavedLineItemsTotal()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new NoParamDelegate(DisplaySavedLineItemsTotal));
            }
            else
            {
                decimal discount = 0;
                try
                {
                    discount = FormObject.DiscountAmount.Value;
                }
                catch
                {
                }
                this.textBoxTotalQuantity.Text = GetBindingSourceQuantityTotal().ToString();
                this.textBoxTotalSalesPrice.Text = this.labelTotal.Text = this.textBoxProductPrice.Text = (GetBindingSourceSaleItemsTotal() - discount).ToString("C0");
                this.labelDiscountTotal.Text = string.Format("DISC. {0}", discount.ToString("0"));
            }
        }

        /// <summary>
        /// Replaces every payment with one per grid line at its full Total, redraws the totals, and
        /// then copies the current discount sum into DiscountTotal, or 0 when the toggle is off.
        /// </summary>
        private void UpdateLineItemsTotal()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new NoParamDelegate(UpdateLineItemsTotal));
            }
            else
            {
                this.FormObject.SalesPayments.Clear();
                decimal total = 0;
                foreach (IDA.StockSold stockSold in bindingSourceStockSold.List)
                {
                    this.FormObject.SalesPayments.Add(new IDA.SalesPayment()
                                                      {
                                                          UID = Guid.NewGuid(),
                                                          TransactionID = this.FormObject.UID,
                                                          PaymentTime = DateTime.Now,
                                                          Amount = stockSold.Total,
                                                          Note = stockSold.ProductName,
                                                          UserID = Environment.UserName
                                                      });
                    total += stockSold.Total;
                }
                CalculateAndDisplayLineItemsTotal();
                if (m_Discounted == true)
                {
                    this.FormObject.DiscountTotal = m_TotalDiscount;
                }
                else
                {
                    this.FormObject.DiscountTotal = 0;
                }
            }
        }

        /// <summary>
        /// Leaves exactly one payment. SalesPayments must not be null, because Clear runs before
        /// the null check. The payment display is refreshed afterwards.
        /// </summary>
        private void AddCreditOrDiscountPayment(string paymentNote, decimal amount)
        {
            var salesPayments = this.FormObject.SalesPayments;
            salesPayments.Clear();
            if (salesPayments != null)
            {
                salesPayments.Add(new IDA.SalesPayment()
                                  {
                                      UID = Guid.NewGuid(),
                                      TransactionID = this.FormObject.UID,
                                      PaymentTime = DateTime.Now,
                                      Amount = amount,
                                      Note = paymentNote,
                                      UserID = Environment.UserName
                                  });
            }
            DisplayPaymentTotal(FormObject);
        }

        /// <summary>
        /// Appends one payment; when SalesPayments is null, nothing is added.
        /// </summary>
        private void AddPayment(string paymentNote, decimal amount)
        {
            var salesPayments = this.FormObject.SalesPayments;
            if (salesPayments != null)
            {
                salesPayments.Add(new IDA.SalesPayment()
                                  {
                                      UID = Guid.NewGuid(),
                                      TransactionID = this.FormObject.UID,
                                      PaymentTime = DateTime.Now,
                                      Amount = amount,
                                      Note = paymentNote,
                                      UserID = Environment.UserName
                                  });
            }
        }

        /// <summary>
        /// The argument must be a SalesTransaction. A null payment list totals 0.
        /// </summary>
        private decimal GetPaymentsTotal(object salesTransaction)
        {
            decimal total = 0;
            var salesPayments = ((IDA.SalesTransaction)salesTransaction).SalesPayments;
            if (salesPayments != null)
            {
                foreach (IDA.SalesPayment salePayment in salesPayments)
                {
                    total += salePayment.Amount;
                }
            }
            return total;
        }

        /// <summary>
        /// Remaining is the unsaved line total less DiscountAmount less the payments. Above 0 it
        /// shows the remaining credit, at 0 it shows the paid amount, and below 0 nothing changes.
        /// Lines of 585, a discount of 10 and payments of 500 show 75 and "credit".
        /// </summary>
        private void DisplayPaymentTotal(object salesTransaction)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new ObjectParamDelegate(DisplayPaymentTotal), new object[] { salesTransaction });
            }
            else
            {
                decimal discount = 0;
                try
                {
                    discount = FormObject.DiscountAmount.Value;
                }
                catch
                {
                }
                var payment = GetPaymentsTotal(salesTransaction);
                var lineItems = GetLineItemsTotal(this.FormObject) - discount;
                if ((lineItems) - payment > 0)
                {
                    textBoxProductName.Text = string.Format("{0} ({1})", FormObject.RefNumber.ToString(), FormObject.RefName);
                    textBoxProductName.AppendText(Environment.NewLine);
                    textBoxProductName.AppendText("Remaining Amount");
                    textBoxProductPrice.Text = (lineItems - payment).ToString("C0");
                    labelStatus.Text = "credit";
                }
                else if ((lineItems - payment) == 0)
                {
                    textBoxProductName.Text = FormObject.RefNumber.ToString();
                    textBoxProductName.AppendText(Environment.NewLine);
                    textBoxProductName.AppendText("Paid Amount");
                    textBoxProductPrice.Text = payment.ToString("C0");
                    labelStatus.Text = "";
                }
            }
        }

        /// <summary>
        /// A placeholder Cash buyer with an empty UID is bound at once, so Add always has a
        /// company. The reply to the "Cash" read replaces it only if the service returns one.
        /// </summary>
        protected void GetCashCompany()
        {
            bindingSourceCompany.Clear();
            bindingSourceCompany.DataSource = new IDA.Company()
            {
                UID = Guid.Empty,
                LegalName = "Cash",
                Cell = "Cash",
                Address = "",
                UserID = Environment.UserName
            };
            if (EntityPersistanceState == EntityPersistanceState.Create)
            {
                this.Text = string.Format("{0} (CASH)", m_NewFormTitle);
            }
            else
            {
                this.Text = m_ViewFormTitle;
            }
            CompanyWCFServiceClient().ReadAsync("Cash");
        }

        /// <summary>
        /// Public entry that other windows can use to put focus back on the product code box, from
        /// any thread.
        /// </summary>
        public void SelectKeywordTextBox()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new NoParamDelegate(SelectKeywordTextBox));
            }
            else
            {
                textBoxProductCode.Focus();
            }
        }

        #endregion

        #region Form Controls

        /// <summary>
        /// Order matters. Every binding is cleared and a fresh open sale created before the place
        /// and company reads start, and their replies fill SelectedPlace and the company later.
        /// AutoPrint goes through bool.Parse, so a missing value throws. Until the company reply
        /// arrives, no company is bound.
        /// </summary>
        private void FormSaleRegister_Load(object sender, EventArgs e)
        {
            StartStatusTimer();
            bindingSourceEntity.DataSource = null;
            bindingSourceProduct.DataSource = null;
            bindingSourceCompany.DataSource = null;
            bindingSourceStockSold.DataSource = null;
            bindingSourcePayment.DataSource = null;
            FormObject = new IDA.SalesTransaction() { Active = true };
            checkBoxAutoprint.Checked = bool.Parse(ConfigurationManager.AppSettings["AutoPrint"]);

            PlaceWCFServiceClient().ReadAsync(ConfigurationManager.AppSettings["Office"]);
            CompanyWCFServiceClient().ReadAsync("cash");
            textBoxProductCode.Focus();
        }

        /// <summary>
        /// Only a visible, maximized register takes the product. The origin action travels with it,
        /// so focus returns to the stock search afterwards.
        /// </summary>
        private void FormApplication_TreeStockProductEvent(object source, StockProductEventArgument stockProductEventArgument)
        {
            if (Visible)
            {
                if (WindowState == FormWindowState.Maximized)
                {
                    DisplayProductData(new ActionEventArgument() { ActionArgument = stockProductEventArgument.Product, FormAction = stockProductEventArgument.EventOriginAction });
                }
            }
        }

        /// <summary>
        /// Does nothing unless ScanSelect is true. Enter reads the typed code. Ctrl+F or Ctrl+Space
        /// opens the product picker. Ctrl+Q moves the typed text into the quantity box, so "0 1 9"
        /// and then a scan sells one opened item of a pack of nine. Ctrl+R or Ctrl+Down moves focus
        /// to the parent window's stock search.
        /// </summary>
        private void textBoxProductCode_KeyUp(object sender, KeyEventArgs e)
        {
            if (bool.Parse(ConfigurationManager.AppSettings["ScanSelect"]))
            {
                if (e.KeyCode == Keys.Enter && sender == textBoxProductCode)
                {
                    if (!string.IsNullOrEmpty(textBoxProductCode.Text))
                    {
                        var keyword = textBoxProductCode.Text.Trim();
                        // BeginInvoke runs Read after this handler returns, so the trimmed text is
                        // written back first. Trimming also removes the line break that Enter adds
                        // in this multiline box.
                        BeginInvoke(new ObjectParamDelegate(Read), new object[] { keyword });
                        //Time to replace current keyword.
                        textBoxProductCode.Text = keyword;
                    }
                }
                else if (e.Control && (e.KeyCode == Keys.F || e.KeyCode == Keys.Space))
                {
                    // Clearing the origin sends focus back to this box once a picked product is
                    // handled.
                    m_LineItemProductOrigin = null;
                    DialogResult result;
                    using (FormManageProducts managementForm = new FormManageProducts(true))
                    {
                        textBoxProductCode.Text = textBoxProductCode.Text.Trim();
                        // A quantity of 0 makes IsValidLineItem fail, so a picked product is never
                        // added at once. DisplayProductData moves focus to the quantity box
                        // instead.
                        textBoxQuantity.Text = "0";
                        managementForm.textBoxKeyword.Text = textBoxProductCode.Text;
                        managementForm.OnSelect += FormManageProducts_OnSelect;
                        managementForm.FormClosing += FormManageProducts_FormClosing;
                        result = managementForm.ShowDialog(this);
                    }
                    // Unless the picker was cancelled, focus moves to the quantity box so the
                    // cashier can type a count for the picked product.
                    if (result != DialogResult.Cancel)
                    {
                        textBoxQuantity.Focus();
                        textBoxQuantity.SelectAll();
                    }
                }
                else if (e.Control && (e.KeyCode == Keys.Q))
                {
                    textBoxQuantity.Text = textBoxProductCode.Text.Trim();
                    textBoxProductCode.Text = string.Empty;
                    textBoxProductCode.Focus();
                }
                else if (e.Control && (e.KeyCode == Keys.R || e.KeyCode == Keys.Down))
                {
                    try
                    {
                        if (WindowState == FormWindowState.Maximized)
                        {
                            ((FormApplication)MdiParent).SetStockSearchFocus();
                        }
                        else
                        {
                            this.WindowState = FormWindowState.Maximized;
                            ((FormApplication)MdiParent).SetStockSearchFocus();
                        }
                        ((FormApplication)MdiParent).SelectStockTab();
                    }
                    catch { }
                }
            }
        }

        private void textBoxProductCode_Enter(object sender, EventArgs e)
        {
            // Selecting all the text lets the next scan replace the previous code.
            textBoxProductCode.SelectAll();
        }

        /// <summary>
        /// Opens the same picker as Ctrl+F, but regardless of ScanSelect and without clearing the
        /// line origin.
        /// </summary>
        private void textBoxProductCode_DoubleClick(object sender, EventArgs e)
        {
            DialogResult result;
            using (FormManageProducts managementForm = new FormManageProducts(true))
            {
                managementForm.textBoxKeyword.Text = textBoxProductCode.Text;
                textBoxQuantity.Text = "0";
                managementForm.OnSelect += FormManageProducts_OnSelect;
                managementForm.FormClosing += FormManageProducts_FormClosing;
                result = managementForm.ShowDialog(this);
            }
            if (result != DialogResult.Cancel)
            {
                textBoxQuantity.Focus();
                textBoxQuantity.SelectAll();
            }
        }

        /// <summary>
        /// Detaches both handlers when the picker closes, so the disposed dialog keeps no link to
        /// this form.
        /// </summary>
        private void FormManageProducts_FormClosing(object sender, FormClosingEventArgs e)
        {
            ((FormManageProducts)sender).OnSelect -= FormManageProducts_OnSelect;
            ((FormManageProducts)sender).FormClosing -= FormManageProducts_FormClosing;
        }

        /// <summary>
        /// The selection must be a Product. Its code is shown and then it goes through the same
        /// path as a scanned product.
        /// </summary>
        private void FormManageProducts_OnSelect(object obj)
        {
            DisplayProductCode(((IDA.Product)obj).Code);
            DisplayProductData(obj);
        }

        /// <summary>
        /// Writes the code into the product box, marshalling to the UI thread when needed.
        /// </summary>
        private void DisplayProductCode(object code)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new ObjectParamDelegate(DisplayProductCode), new object[] { code });
            }
            else
            {
                this.textBoxProductCode.Text = (string)code;
            }
        }

        /// <summary>
        /// Enter adds a line for the product already bound, with no new read. A digit quantity
        /// above 0 adds whole packs, "0" adds nothing, and a three-part quantity adds an open pack
        /// and resets the quantity to "1". Other text is put back as it was. Focus then returns as
        /// the line origin decides.
        /// </summary>
        private void textBoxQuantity_KeyUp(object sender, KeyEventArgs e)
        {
            if (bool.Parse(ConfigurationManager.AppSettings["ScanSelect"]))
            {
                if (e.KeyCode == Keys.Enter && sender == textBoxQuantity)
                {
                    var quantityString = textBoxQuantity.Text.Trim();
                    if (IsValidNumber(quantityString))
                    {
                        var quantity = int.Parse(quantityString);
                        if (quantity > 0)
                        {
                            this.AddLineItem();
                            // The count stays in the box, so the same quantity applies to the next
                            // scan.
                            textBoxQuantity.Text = quantityString;
                        }
                    }
                    else
                    {
                        this.openQuantity = 0;
                        this.packQuantity = 0;
                        string[] quantities = this.textBoxQuantity.Text.Split(' ');
                        if (quantities.Length == 3)
                        {
                            this.textBoxQuantity.Text = quantities[0];
                            this.openQuantity = int.Parse(quantities[1]);
                            this.packQuantity = int.Parse(quantities[2]);
                        }
                        if (this.openQuantity > 0 && this.packQuantity > 0)
                        {
                            this.AddLineItem();
                            this.textBoxQuantity.Text = "1";
                        }
                        else
                        {
                            textBoxQuantity.Text = quantityString;
                        }
                    }
                    if (string.IsNullOrEmpty(m_LineItemProductOrigin))
                    {
                        textBoxProductCode.Focus();
                        textBoxProductCode.SelectAll();
                    }
                    else
                    {
                        ((FormApplication)MdiParent).SetStockSearchFocus();
                    }
                }
            }
        }

        /// <summary>
        /// Acts only for Enter on the button itself, and only while a product code is typed. It
        /// uses the product already bound.
        /// </summary>
        private void buttonAddLineItem_KeyUp(object sender, KeyEventArgs e)
        {
            if (sender == buttonAddLineItem)
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (!string.IsNullOrEmpty(textBoxProductCode.Text))
                    {
                        var quantityString = textBoxQuantity.Text.Trim();
                        if (IsValidNumber(quantityString))
                        {
                            var quantity = int.Parse(quantityString);
                            if (quantity > 0)
                            {
                                this.AddLineItem();
                            }
                            // The trimmed quantity is written back even when it was 0 and nothing
                            // was added.
                            textBoxQuantity.Text = quantityString;
                        }
                        else
                        {
                            this.openQuantity = 0;
                            this.packQuantity = 0;
                            string[] quantities = this.textBoxQuantity.Text.Split(' ');
                            if (quantities.Length == 3)
                            {
                                this.textBoxQuantity.Text = quantities[0];
                                this.openQuantity = int.Parse(quantities[1]);
                                this.packQuantity = int.Parse(quantities[2]);
                            }
                            if (this.openQuantity > 0 && this.packQuantity > 0)
                            {
                                this.AddLineItem();
                                this.textBoxQuantity.Text = "1";
                            }
                        }
                        if (string.IsNullOrEmpty(m_LineItemProductOrigin))
                        {
                            textBoxProductCode.Focus();
                            textBoxProductCode.SelectAll();
                        }
                        else
                        {
                            ((FormApplication)MdiParent).SetStockSearchFocus();
                        }
                    }
                }
            }
        }

        private void buttonNewCash1_Click(object sender, EventArgs e)
        {
            // New asks for confirmation before clearing the sale.
            New();
        }

        /// <summary>
        /// A sale with entered payments that total less than the grid total needs a buyer, so a
        /// company picker opens. For example, total 585 and paid 500 opens the picker. Full payment
        /// saves at once. With no payments, Add pays each line in full, and an empty grid only
        /// shows a message.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (this.FormObject.SalesPayments.Count > 0)
            {
                if (this.GetBindingSourceSaleItemsTotal() > this.GetPaymentsTotal(FormObject))
                {
                    using (FormManageCompanies managementForm = new FormManageCompanies(true))
                    {
                        managementForm.OnSelect += FormNewCreditCompany_OnSelect;
                        managementForm.ShowDialog();
                        // Detaching after the modal dialog closes keeps the picker from calling
                        // back later.
                        managementForm.OnSelect -= FormNewCreditCompany_OnSelect;
                    }
                }
                else
                {
                    // Paid in full: saved as it is.
                    Add();
                }
            }
            else
            {
                if (this.bindingSourceStockSold.List.Count > 0)
                {
                    Add();
                }
                else
                {
                    MessageBox.Show("Please select items for sale.", POSApplication.Controls.StandardMessages.DefaultMsgBoxCaption, MessageBoxButtons.OK);
                }
            }
        }

        /// <summary>
        /// Binds the picked company as the credit buyer and saves. A null pick changes nothing.
        /// </summary>
        private void FormNewCreditCompany_OnSelect(object company)
        {
            if (company != null)
            {
                bindingSourceCompany.DataSource = company;
                if (this.bindingSourceStockSold.List.Count > 0)
                {
                    Add();
                }
                else
                {
                    MessageBox.Show("Please select items for sale.", POSApplication.Controls.StandardMessages.DefaultMsgBoxCaption, MessageBoxButtons.OK);
                }
            }
        }

        /// <summary>
        /// Each press flips the toggle, so a second press restores the full totals. The recomputed
        /// discount sum is copied into DiscountTotal while the toggle is on.
        /// </summary>
        private void buttonDiscount_Click(object sender, EventArgs e)
        {
            m_Discounted = !m_Discounted;
            CalculateAndDisplayLineItemsTotal();
            if (m_Discounted == true)
            {
                this.FormObject.DiscountTotal = m_TotalDiscount;
            }
            else
            {
                this.FormObject.DiscountTotal = 0;
            }
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            // A null argument always shows the report, whatever the AutoPrint setting is.
            Print();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Closing leads to Dispose, which detaches the stock event and stops the status timer.
            Close();
        }

        /// <summary>
        /// Only an open sale can take an amount. The total is shown as a plain number with no
        /// currency symbol so decimal.Parse can read it, and it stays editable until focus leaves.
        /// </summary>
        private void textBoxTotalSalesPrice_DoubleClick(object sender, EventArgs e)
        {
            if (FormObject.RefNumber == 0)
            {
                textBoxTotalSalesPrice.Text = GetBindingSourceSaleItemsTotal().ToString("0");
                textBoxTotalSalesPrice.ReadOnly = false;
                textBoxTotalSalesPrice.Leave += TextBoxTotalSalesPrice_Leave;
            }
        }

        /// <summary>
        /// Every key up recomputes the grid total, but only Enter with ScanSelect on records an
        /// amount. The amount must be above 0 and not above the total. With a total of 585,
        /// entering 500 leaves one payment of 500, and Save then asks for a buyer. 600, or text
        /// that cannot be parsed, only sets an error status.
        /// </summary>
        private void textBoxTotalSalesPrice_KeyUp(object sender, KeyEventArgs e)
        {
            decimal amount = 0;
            decimal totalAmount = GetBindingSourceSaleItemsTotal();
            if (bool.Parse(ConfigurationManager.AppSettings["ScanSelect"]))
            {
                if (e.KeyCode == Keys.Enter)
                {
                    try
                    {
                        //HH scanner issue here.
                        textBoxTotalSalesPrice.Text = textBoxTotalSalesPrice.Text.Replace("\r\n", "");
                        // A parse failure leaves the amount at 0, which the range check below
                        // rejects.
                        amount = decimal.Parse(textBoxTotalSalesPrice.Text.Trim());
                    }
                    catch
                    {
                    }
                    if (amount > 0 && amount <= totalAmount)
                    {
                        this.AddCreditOrDiscountPayment("Paid Amount", amount);
                        textBoxProductName.Text = "Paid Amount";
                        textBoxProductPrice.Text = amount.ToString("C0");
                    }
                    else
                    {
                        SetStatus("Entered sales price is not correct.");
                    }
                    // The box goes back to the currency total either way; the paid amount appears
                    // in the price box.
                    this.textBoxTotalSalesPrice.Text = totalAmount.ToString("C0");
                    this.textBoxTotalSalesPrice.SelectAll();
                }
            }
        }

        private void TextBoxTotalSalesPrice_Leave(object sender, EventArgs e)
        {
            // Only while the sale is open does leaving lock the box again and detach this handler.
            if (FormObject.RefNumber == 0)
            {
                textBoxTotalSalesPrice.Leave -= TextBoxTotalSalesPrice_Leave;
                textBoxTotalSalesPrice.ReadOnly = true;
            }
        }

        /// <summary>
        /// Lets the cashier type a sale reference here. With more than one line of text, all of it
        /// is selected so typing replaces it.
        /// </summary>
        private void textBoxProductName_DoubleClick(object sender, EventArgs e)
        {
            textBoxProductName.ReadOnly = false;
            if (textBoxProductName.Lines.Length > 1)
            {
                textBoxProductName.SelectAll();
            }
        }

        /// <summary>
        /// Enter with ScanSelect on reads a sale by a reference made only of digits. The reply
        /// loads that sale in view mode. The text typed before the line break was removed is put
        /// back afterwards.
        /// </summary>
        private void textBoxProductName_KeyUp(object sender, KeyEventArgs e)
        {
            var typedText = textBoxProductName.Text.Trim();
            if (bool.Parse(ConfigurationManager.AppSettings["ScanSelect"]))
            {
                if (e.KeyCode == Keys.Enter && sender == textBoxProductName)
                {
                    //HH scanner issue
                    textBoxProductName.Text = textBoxProductName.Text.Replace("\r\n", "");
                    // The reference must pass IsValidNumber, so text with letters or spaces never
                    // reaches the service.
                    var refText = textBoxProductName.Text.Trim();
                    if (IsValidNumber(refText))
                    {
                        SalesTransactionWCFServiceClient().ReadAsync(refText);
                    }
                    else
                    {
                        SetStatus("Sale reference number is not correct.");
                    }
                    textBoxProductName.Text = typedText;
                    textBoxProductName.SelectAll();
                }
            }
        }

        private void textBoxProductName_Leave(object sender, EventArgs e)
        {
            // Locks the box again, so product text cannot be edited by accident.
            textBoxProductName.ReadOnly = true;
        }

        private void textBoxQuantity_Enter(object sender, EventArgs e)
        {
            // Selecting all lets a new quantity replace the old one.
            textBoxQuantity.SelectAll();
        }

        private void dataGridViewSaleItems_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            // Runs on every row removal, including a Delete key in the grid and clearing the
            // binding source, so the totals always match the remaining rows.
            CalculateAndDisplayLineItemsTotal();
        }

        #endregion
    }
}
