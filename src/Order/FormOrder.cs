/*
 * Lets a user build, load, save, copy, cancel and print one order. It binds an Order object and
 * its line items to the form's controls and talks to order, company, product, order-type and
 * status-type services through WCF clients created on first use. Service replies come back through
 * client events that may run off the UI thread, so nearly every display method re-posts itself
 * with BeginInvoke before touching controls. FormObject is the shared state: Load, New, a loaded
 * reply or a picked company each replace it, and Add, Edit and Copy refill it from the controls
 * and the line-item binding source before sending. Validation results live only in two
 * ErrorProviders, which ConfirmOrder and ConfirmProduct read back, while the OrderAdvice and
 * ScanSelect settings switch between priced and advice modes and turn on keyboard shortcuts.
 */
using IDataAccess.Models;
using IDataAccess.Models.AdapterType;
using Microsoft.Reporting.WinForms;
using POSApplication.Controls;
using POSApplication.Controls.ParentForms;
using POSApplication.List.Company;
using POSApplication.List.Product;
using POSApplication.Models;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.ServiceModel;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using WindnTrees.ICRUDS;
using WindnTrees.ICRUDS.Extension;

namespace POSApplication.Order
{
    using Company = IDataAccess.Models.AdapterType.Company;
    using Order = IDataAccess.Models.AdapterType.Order;
    using OrderItem = IDataAccess.Models.AdapterType.OrderItem;
    using Product = IDataAccess.Models.AdapterType.Product;

    public partial class FormOrder : Form
    {

        #region Members

        /// <summary>
        /// Status text other than "Ready." is put back to "Ready." once more than this many whole
        /// seconds have passed since it was set. The one-second timer started in StartStatusTimer
        /// does the check.
        /// </summary>
        protected const int m_RefreshingPeriodInSecs = 5;

        /// <summary>
        /// Create or Update; buttonSave_Click uses it to choose between Add and Edit. A loaded
        /// order reply moves Create to Update, and New moves it back to Create.
        /// </summary>
        private EntityPersistanceState EntityPersistanceState { get; set; }

        /// <summary>
        /// Key passed to the order service's ReadAsync when the form opens in Update state; it is
        /// not read in any other state.
        /// </summary>
        private object ReferenceOrderID { get; set; }

        /// <summary>
        /// Culture name given to the constructor; stays null when no language is passed.
        /// </summary>
        private string m_LanguageCode = null;

        /// <summary>
        /// The order being edited. Load, New, DisplayCompanyData and each loaded service reply
        /// replace it with a new object, so a reference held across those calls points at the old
        /// order. Add, Edit and Copy rebuild its OrderItems from bindingSourceOrderItem before
        /// sending.
        /// </summary>
        private Order FormObject { get; set; }

        /// <summary>
        /// Raised with an ApplicationStatus (order number, title and total, or a company's legal
        /// name) so a listener can show what this form holds; null while nobody is subscribed.
        /// </summary>
        public event ObjectParamEventDelegate ApplicationStatusEvent = null;

        /// <summary>
        /// Created on demand by StartStatusTimer and set back to null by StopStatusTimer. A
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, which is why SetStatus
        /// marshals to the UI thread.
        /// </summary>
        protected System.Timers.Timer m_TmrStatusReporter = null;
        /// <summary>
        /// When the current non-"Ready." status text was written; each tick measures the time since
        /// then.
        /// </summary>
        protected DateTime m_StatusTime = System.DateTime.Now;
        /// <summary>
        /// True while a status other than "Ready." is showing; only then does a tick look at the
        /// elapsed time.
        /// </summary>
        protected Boolean m_RefreshStatus = false;

        #endregion

        /// <summary>
        /// Builds the form for a given persistence state. A language, when given, becomes the
        /// thread's UI culture before InitializeComponent, so the ComponentResourceManager loads
        /// that culture's texts and layout; set afterwards, it would leave the controls in the
        /// default language.
        /// </summary>
        public FormOrder(string title, EntityPersistanceState entityPersistanceState = EntityPersistanceState.Create, object referenceOrderID = null, string language = null)
        {
            if (language != null)
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(language);

                m_LanguageCode = language;
            }

            InitializeComponent();

            // Products picked in the application's stock tree reach this instance through this
            // subscription; FormApplication_TreeStockProductEvent decides whether this form takes
            // them.
            FormApplication.TreeStockProductEvent += new TreeStockProductDelegate(FormApplication_TreeStockProductEvent);

            // A null title falls back to "Order Form"; the same text goes to both the window
            // caption and the header label.
            this.Text = labelFormTitle.Text = title == null ? "Order Form" : title;

            EntityPersistanceState = entityPersistanceState;

            ReferenceOrderID = referenceOrderID;
        }

        /// <summary>
        /// Builds only the controls. There is no stock-event subscription, no title and no
        /// reference order, so the persistence state keeps its default value.
        /// </summary>
        public FormOrder()
        {
            InitializeComponent();
        }

        #region Toggle ProcessingPictureBox

        /// <summary>
        /// Shows the status-bar progress bar at a fixed 30 as a busy sign; it does not follow any
        /// real progress. It can be called from a worker thread because it re-posts itself to the
        /// UI thread when InvokeRequired.
        /// </summary>
        protected void ShowProcessing()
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
        /// Counterpart of ShowProcessing. The order service's content reply calls it first, before
        /// any other handling, so the bar is hidden whether or not an order came back.
        /// </summary>
        protected void HideProcessing()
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

        #endregion

        #region Form Binding to Business Object Model

        protected BindingSource FormBindingSource
        {
            get { return null; }
        }

        #endregion

        #region Application Status Report 

        /// <summary>
        /// Wraps the status in an ObjectEventArgument and raises ApplicationStatusEvent on whatever
        /// thread calls it. Unlike the display methods it does no marshalling, so listeners may be
        /// called from a service callback.
        /// </summary>
        protected void ReportApplicationStatusEvent(object status)
        {
            if (ApplicationStatusEvent != null)
            {
                ApplicationStatusEvent(this, new ObjectEventArgument { Value = status });
            }
        }

        /// <summary>
        /// The timer object is reused, but every call adds another Elapsed handler. Call this once
        /// per StopStatusTimer, or the check runs more than once per tick.
        /// </summary>
        protected void StartStatusTimer()
        {
            try
            {
                // The interval is 1000 ms, so a stale message is reset within about one second of
                // passing the limit.
                if (m_TmrStatusReporter == null) m_TmrStatusReporter = new System.Timers.Timer(1000);
                m_TmrStatusReporter.Elapsed += new System.Timers.ElapsedEventHandler(m_TmrStatusReporter_Elapsed);
                m_TmrStatusReporter.Start();
            }
            catch (Exception ex)
            {
                MessageBox.Show(String.Format("{0} {1}", "Unable to start status reporter.", ex.Message), StandardMessages.DefaultMsgBoxCaption,
                   MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs on a timer thread. Whole hours, minutes and seconds are summed, so fractions are
        /// dropped and days are ignored. Example: a status set at 10:00:00.4 and a tick at
        /// 10:00:06.5 give 6 seconds, and 6 &gt; 5 sets "Ready."; the tick at 10:00:05.5 gives 5
        /// and leaves the text.
        /// </summary>
        protected void m_TmrStatusReporter_Elapsed(object source, System.Timers.ElapsedEventArgs e)
        {
            if (m_RefreshStatus)
            {
                TimeSpan timeSpan = DateTime.Now - m_StatusTime;

                if ((timeSpan.Hours * 60 * 60) + (timeSpan.Minutes * 60) + timeSpan.Seconds > m_RefreshingPeriodInSecs)
                {
                    SetStatus("Ready.");
                }
            }
        }

        /// <summary>
        /// Removes one Elapsed subscription, which works because delegates compare by target and
        /// method, so the new instance matches the one added. Then it stops the timer. Dispose also
        /// calls it, and when no timer was started it does nothing.
        /// </summary>
        protected void StopStatusTimer()
        {
            try
            {
                if (m_TmrStatusReporter != null)
                {
                    m_TmrStatusReporter.Elapsed -= new System.Timers.ElapsedEventHandler(m_TmrStatusReporter_Elapsed);
                    m_TmrStatusReporter.Stop();
                    // Cleared so the next StartStatusTimer builds a fresh timer.
                    m_TmrStatusReporter = null;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(String.Format("{0} {1}", "Unable to stop status reporter.", ex.Message), StandardMessages.DefaultMsgBoxCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes the status-bar text and arms or disarms the reset. Any text other than "Ready."
        /// (compared case-insensitively through ToUpper) restarts the clock, so each new message
        /// gets the full period. The argument must be a string, or the cast throws.
        /// </summary>
        protected void SetStatus(object status)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new ObjectParamDelegate(SetStatus), new object[] { status });
            }
            else
            {
                this.statusBarText.Text = (String)status;

                if (((String)status).ToUpper().Equals("READY."))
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

        #endregion Application Status Report 

        #region Forms Application

        /// <summary>
        /// Company client, built on first use and reused for the form's lifetime; its handlers are
        /// attached once, when it is created.
        /// </summary>
        WCFServiceClient<Company> m_CompanyWCFServiceClient = null;

        /// <summary>
        /// Creates the client on first use. The DataSecurity setting picks a session channel or a
        /// plain TCP channel, and Boolean.Parse throws if the setting is missing or not a boolean.
        /// With a session channel, an "Authenticate" call keyed by the Windows user name is made
        /// only when the application's authorized client has Override set to true; a null or false
        /// Override skips it. The order-type, status-type, product and order clients below follow
        /// the same pattern with their own service paths.
        /// </summary>
        private WCFServiceClient<Company> CompanyWCFServiceClient()
        {
            if (m_CompanyWCFServiceClient == null)
            {
                if (Boolean.Parse(ConfigurationManager.AppSettings["DataSecurity"]))
                {
                    m_CompanyWCFServiceClient = new WCFSessionServiceClient<Company>(ChannelsAndBindings<Company>.GetTCPSessionChannelFactory(ChannelsAndBindingsUtil.GetServiceAddress("inventory/company", false)));

                    if (FormApplication.m_AuthorizedClient != null)
                    {
                        if ((FormApplication.m_AuthorizedClient.Override.HasValue == false ? false : FormApplication.m_AuthorizedClient.Override.Value) == true)
                        {
                            m_CompanyWCFServiceClient.MethodSearchObject(new SearchInput { key = Environment.UserName }, "Authenticate");
                        }
                    }
                }
                else
                {
                    m_CompanyWCFServiceClient = new WCFServiceClient<Company>(ChannelsAndBindings<Company>.GetTCPChannelFactory(ChannelsAndBindingsUtil.GetServiceAddress("inventory/company", false)));
                }

                // OnMessage feeds the status bar; OnContentObject delivers the Company found by
                // ReadAsync.
                m_CompanyWCFServiceClient.OnMessage += new ObjectParamDelegate(M_CompanyWCFServiceClient_OnMessage);

                m_CompanyWCFServiceClient.OnContentObject += new AbstractServiceClient<Company>.ContentObjectDelegate(M_CompanyWCFServiceClient_OnContentObject);
            }

            return m_CompanyWCFServiceClient;
        }

        /// <summary>
        /// DisplayCompanyData ignores null, so a failed lookup leaves the form unchanged. Only a
        /// found company is reported to listeners, with its legal name as the title.
        /// </summary>
        private void M_CompanyWCFServiceClient_OnContentObject(object contentObject, MethodEventArgs eventArgs)
        {
            DisplayCompanyData(contentObject);

            if (contentObject != null)
            {
                ReportApplicationStatusEvent(new ApplicationStatus { Title = ((Company)contentObject).LegalName });
            }
        }

        /// <summary>
        /// DisplayStatus casts the message to ActionMessage before showing its text.
        /// </summary>
        private void M_CompanyWCFServiceClient_OnMessage(object message)
        {
            DisplayStatus(message);
        }

        WCFServiceClient<OrderType> m_OrderTypeWCFServiceClient = null;

        /// <summary>
        /// Last order-type list received. It starts empty, so the combo has no items until
        /// ListAsync answers.
        /// </summary>
        List<OrderType> m_OrderTypes = new List<OrderType>();

        private WCFServiceClient<OrderType> OrderTypeWCFServiceClient()
        {
            if (m_OrderTypeWCFServiceClient == null)
            {
                if (Boolean.Parse(ConfigurationManager.AppSettings["DataSecurity"]))
                {
                    m_OrderTypeWCFServiceClient = new WCFSessionServiceClient<OrderType>(ChannelsAndBindings<OrderType>.GetTCPSessionChannelFactory(ChannelsAndBindingsUtil.GetServiceAddress("order/ordertype", false)));

                    if (FormApplication.m_AuthorizedClient != null)
                    {
                        if ((FormApplication.m_AuthorizedClient.Override.HasValue == false ? false : FormApplication.m_AuthorizedClient.Override.Value) == true)
                            m_OrderTypeWCFServiceClient.MethodSearchObject(new SearchInput { key = Environment.UserName }, "Authenticate");
                    }
                }
                else
                {
                    m_OrderTypeWCFServiceClient = new WCFServiceClient<OrderType>(ChannelsAndBindings<OrderType>.GetTCPChannelFactory(ChannelsAndBindingsUtil.GetServiceAddress("order/ordertype", false)));
                }

                m_OrderTypeWCFServiceClient.OnMessage += new ObjectParamDelegate(M_OrderTypeWCFServiceClient_OnMessage);

                m_OrderTypeWCFServiceClient.OnContentObjectList += new AbstractServiceClient<OrderType>.ContentObjectListDelegate(M_OrderTypeWCFServiceClient_OnContentObjectList);
            }

            return m_OrderTypeWCFServiceClient;
        }

        /// <summary>
        /// A null list is ignored and the previous list kept. The received list object itself
        /// becomes the combo's data source.
        /// </summary>
        private void M_OrderTypeWCFServiceClient_OnContentObjectList(List<OrderType> contentObjectList, MethodEventArgs eventArgs)
        {
            if (contentObjectList != null)
            {
                m_OrderTypes = contentObjectList;

                DisplayOrderTypesList();
            }
        }

        private void M_OrderTypeWCFServiceClient_OnMessage(object message)
        {
            DisplayStatus(message);
        }

        /// <summary>
        /// Binds the combo with Name as both display text and value, so SelectedValue is the type
        /// name string that the designer binds to Order.OrderType. The order is rebound only while
        /// its OrderType is null or empty, which makes every control on bindingSourceOrder re-read
        /// FormObject; an order that already carries a type keeps its current binding.
        /// </summary>
        private void DisplayOrderTypesList()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new NoParamDelegate(DisplayOrderTypesList));
            }
            else
            {
                comboBoxOrderType.DataSource = m_OrderTypes;
                comboBoxOrderType.DisplayMember = "Name";
                comboBoxOrderType.ValueMember = "Name";

                if (FormObject != null)
                {
                    if (String.IsNullOrEmpty(FormObject.OrderType))
                    {
                        bindingSourceOrder.DataSource = FormObject;
                    }
                }
            }
        }

        WCFServiceClient<OrderStatusType> m_OrderStatusTypeWCFServiceClient = null;

        /// <summary>
        /// Last order-status list received; empty until the first list arrives.
        /// </summary>
        List<OrderStatusType> m_OrderStatusTypes = new List<OrderStatusType>();

        private WCFServiceClient<OrderStatusType> OrderStatusTypeWCFServiceClient()
        {
            if (m_OrderStatusTypeWCFServiceClient == null)
            {
                if (Boolean.Parse(ConfigurationManager.AppSettings["DataSecurity"]))
                {
                    m_OrderStatusTypeWCFServiceClient = new WCFSessionServiceClient<OrderStatusType>(ChannelsAndBindings<OrderStatusType>.GetTCPSessionChannelFactory(ChannelsAndBindingsUtil.GetServiceAddress("order/orderstatustype", false)));

                    if (FormApplication.m_AuthorizedClient != null)
                    {
                        if ((FormApplication.m_AuthorizedClient.Override.HasValue == false ? false : FormApplication.m_AuthorizedClient.Override.Value) == true)
                            m_OrderStatusTypeWCFServiceClient.MethodSearchObject(new SearchInput { key = Environment.UserName }, "Authenticate");
                    }
                }
                else
                {
                    m_OrderStatusTypeWCFServiceClient = new WCFServiceClient<OrderStatusType>(ChannelsAndBindings<OrderStatusType>.GetTCPChannelFactory(ChannelsAndBindingsUtil.GetServiceAddress("order/orderstatustype", false)));
                }

                m_OrderStatusTypeWCFServiceClient.OnMessage += new ObjectParamDelegate(M_OrderStatusTypeWCFServiceClient_OnMessage);

                m_OrderStatusTypeWCFServiceClient.OnContentObjectList += new AbstractServiceClient<OrderStatusType>.ContentObjectListDelegate(M_OrderStatusTypeWCFServiceClient_OnContentObjectList);
            }

            return m_OrderStatusTypeWCFServiceClient;
        }

        /// <summary>
        /// Same handling as the order-type list: a null reply is ignored and the old list kept.
        /// </summary>
        private void M_OrderStatusTypeWCFServiceClient_OnContentObjectList(List<OrderStatusType> contentObjectList, MethodEventArgs eventArgs)
        {
            if (contentObjectList != null)
            {
                m_OrderStatusTypes = contentObjectList;

                DisplayOrderStatusTypesList();
            }
        }

        private void M_OrderStatusTypeWCFServiceClient_OnMessage(object message)
        {
            DisplayStatus(message);
        }

        /// <summary>
        /// Mirror of DisplayOrderTypesList for statuses. Name is both display text and value,
        /// matching the Status binding, and the order is rebound only while its Status is null or
        /// empty.
        /// </summary>
        private void DisplayOrderStatusTypesList()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new NoParamDelegate(DisplayOrderStatusTypesList));
            }
            else
            {
                comboBoxOrderStatusType.DataSource = m_OrderStatusTypes;
                comboBoxOrderStatusType.DisplayMember = "Name";
                comboBoxOrderStatusType.ValueMember = "Name";

                if (FormObject != null)
                {
                    if (String.IsNullOrEmpty(FormObject.Status))
                    {
                        bindingSourceOrder.DataSource = FormObject;
                    }
                }
            }
        }

        WCFServiceClient<Product> m_ProductWCFServiceClient = null;

        /// <summary>
        /// Same creation pattern for the inventory/product service. ReadAsync results come back
        /// through OnContentObject.
        /// </summary>
        private WCFServiceClient<Product> ProductWCFServiceClient()
        {
            if (m_ProductWCFServiceClient == null)
            {
                if (Boolean.Parse(ConfigurationManager.AppSettings["DataSecurity"]))
                {
                    m_ProductWCFServiceClient = new WCFSessionServiceClient<Product>(ChannelsAndBindings<Product>.GetTCPSessionChannelFactory(ChannelsAndBindingsUtil.GetServiceAddress("inventory/product", false)));

                    if (FormApplication.m_AuthorizedClient != null)
                    {
                        if ((FormApplication.m_AuthorizedClient.Override.HasValue == false ? false : FormApplication.m_AuthorizedClient.Override.Value) == true)
                            m_ProductWCFServiceClient.MethodSearchObject(new SearchInput { key = Environment.UserName }, "Authenticate");
                    }
                }
                else
                {
                    m_ProductWCFServiceClient = new WCFServiceClient<Product>(ChannelsAndBindings<Product>.GetTCPChannelFactory(ChannelsAndBindingsUtil.GetServiceAddress("inventory/product", false)));
                }

                m_ProductWCFServiceClient.OnMessage += new ObjectParamDelegate(M_ProductWCFServiceClient_OnMessage);

                m_ProductWCFServiceClient.OnContentObject += new AbstractServiceClient<Product>.ContentObjectDelegate(M_ProductWCFServiceClient_OnContentObject);
            }

            return m_ProductWCFServiceClient;
        }

        /// <summary>
        /// The reply may be null; DisplayProductData then binds a blank product with an empty UID,
        /// which buttonAddLineItem_Click treats as a new product to create.
        /// </summary>
        private void M_ProductWCFServiceClient_OnContentObject(object contentObject, MethodEventArgs eventArgs)
        {
            DisplayProductData(contentObject);
        }

        private void M_ProductWCFServiceClient_OnMessage(object message)
        {
            DisplayStatus(message);
        }

        /// <summary>
        /// Looks a product up by the keyword text. The answer arrives later through
        /// M_ProductWCFServiceClient_OnContentObject.
        /// </summary>
        private void buttonSearch_Click(object sender, EventArgs e)
        {
            ProductWCFServiceClient().ReadAsync(textBoxKeyword.Text);
        }

        /// <summary>
        /// With ScanSelect on, Enter in the quantity box adds the line at once. The quantity label
        /// is refreshed on every key release, Enter included. A missing or non-boolean ScanSelect
        /// setting makes Boolean.Parse throw here.
        /// </summary>
        private void textBoxQuantity_KeyUp(object sender, KeyEventArgs e)
        {
            if (Boolean.Parse(ConfigurationManager.AppSettings["ScanSelect"]))
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Add
                    buttonAddLineItem_Click(sender, e);
                }
            }

            DisplayQuantity();
        }

        /// <summary>
        /// Quantity must parse as a short (-32768 to 32767). AddLineItem parses it the same way, so
        /// text that passes here also parses there. An empty box gets its own message.
        /// </summary>
        private void textBoxQuantity_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (String.IsNullOrEmpty(textBoxQuantity.Text))
            {
                errorProviderProduct.SetError(textBoxQuantity, "Enter quantity here.");
            }
            else
            {
                try
                {
                    short.Parse(textBoxQuantity.Text);

                    errorProviderProduct.SetError(textBoxQuantity, "");
                }
                catch
                {
                    errorProviderProduct.SetError(textBoxQuantity, "Enter quantity (number) value here.");
                }
            }
        }

        /// <summary>
        /// Leaving the quantity, price, commission or income-tax box recomputes the read-only
        /// purchase cost.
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

        private void textBoxIncomeTax_Leave(object sender, EventArgs e)
        {
            CalculateProductPurchaseCost();
        }

        /// <summary>
        /// Copies the quantity text into labelQuantity next to the add button, without parsing it.
        /// </summary>
        private void DisplayQuantity()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new NoParamDelegate(DisplayQuantity));
            }
            else
            {
                labelQuantity.Text = textBoxQuantity.Text;
            }
        }

        /// <summary>
        /// Fills the read-only purchase-cost box. Each input parses on its own and falls back to
        /// zero on failure, so bad text never throws. When the bound product has a PurchaseCost
        /// above zero, that value wins: quantity 4 at 2.50 gives 10.00. Otherwise price, quantity
        /// and commission percent are used: price 20, quantity 3 and commission 10 give 60 - (2 ×
        /// 3) = 54.00. Income tax is part of neither figure.
        /// </summary>
        private void CalculateProductPurchaseCost()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new NoParamDelegate(CalculateProductPurchaseCost));
            }
            else
            {
                decimal purchaseCost = decimal.Zero;
                decimal price = decimal.Zero;
                int quantity = 0;
                decimal commission = decimal.Zero;

                try
                { price = decimal.Parse(textBoxPrice.Text); }
                catch { }

                try
                {
                    // If the binding source does not hold a Product, the cast throws and
                    // purchaseCost stays zero, which sends the calculation down the price path.
                    decimal? actualCost = ((Product)bindingSourceProduct.DataSource).PurchaseCost.HasValue ? ((Product)bindingSourceProduct.DataSource).PurchaseCost : 0;

                    purchaseCost = actualCost.Value;
                }
                catch { }

                try
                { quantity = int.Parse(textBoxQuantity.Text); }
                catch { }

                try
                { commission = decimal.Parse(textBoxCommission.Text); }
                catch { }

                if (purchaseCost > decimal.Zero)
                {
                    textBoxPurchaseCost.Text = String.Format("{0}", (quantity * purchaseCost).ToString("0.00"));
                }
                else
                {
                    decimal totalPrice = price * quantity;

                    decimal purchaseCommission = (price / 100) * commission;

                    purchaseCost = totalPrice - (purchaseCommission * quantity);

                    textBoxPurchaseCost.Text = String.Format("{0}", purchaseCost.ToString("0.00"));
                }
            }
        }

        WCFServiceClient<Order> m_OrderWCFServiceClient = null;

        /// <summary>
        /// Same pattern for the order/order service. Three events are wired: OnObject carries plain
        /// method results such as CancelOrder's count, OnContentObject carries a whole Order, and
        /// OnMessage goes to the status bar.
        /// </summary>
        private WCFServiceClient<Order> OrderWCFServiceClient()
        {
            if (m_OrderWCFServiceClient == null)
            {
                if (Boolean.Parse(ConfigurationManager.AppSettings["DataSecurity"]))
                {
                    m_OrderWCFServiceClient = new WCFSessionServiceClient<Order>(ChannelsAndBindings<Order>.GetTCPSessionChannelFactory(ChannelsAndBindingsUtil.GetServiceAddress("order/order", false)));

                    if (FormApplication.m_AuthorizedClient != null)
                    {
                        if ((FormApplication.m_AuthorizedClient.Override.HasValue == false ? false : FormApplication.m_AuthorizedClient.Override.Value) == true)
                        {
                            m_OrderWCFServiceClient.MethodSearchObject(new SearchInput { key = Environment.UserName }, "Authenticate");
                        }
                    }
                }
                else
                {
                    m_OrderWCFServiceClient = new WCFServiceClient<Order>(ChannelsAndBindings<Order>.GetTCPChannelFactory(ChannelsAndBindingsUtil.GetServiceAddress("order/order", false)));
                }

                m_OrderWCFServiceClient.OnMessage += new ObjectParamDelegate(M_OrderWCFServiceClient_OnMessage);

                m_OrderWCFServiceClient.OnObject += new AbstractServiceClient<Order>.ObjectDelegate(M_OrderWCFServiceClient_OnObject);

                m_OrderWCFServiceClient.OnContentObject += new AbstractServiceClient<Order>.ContentObjectDelegate(M_OrderWCFServiceClient_OnContentObject);
            }

            return m_OrderWCFServiceClient;
        }

        /// <summary>
        /// Handles only MethodObject replies whose target is "CancelOrder". The result is cast to
        /// int. A count above zero marks the order "Canceled" and reruns ResetFormActions, which
        /// then sees a status starting with "Cancel" and, for a numbered order, turns Save and
        /// Return off. Zero does nothing, and a non-int result lands in the catch and is shown as
        /// status.
        /// </summary>
        private void M_OrderWCFServiceClient_OnObject(object contentObject, MethodEventArgs eventArgs)
        {
            if (eventArgs.MethodType == MethodType.MethodObject)
            {
                if (eventArgs.MethodInput.Target.Equals("CancelOrder"))
                {
                    try
                    {
                        int result = (int)contentObject;

                        if (result > 0)
                        {
                            DisplayOrderStatus("Canceled");

                            ResetFormActions(true);
                        }
                    }
                    catch (Exception ex)
                    {
                        DisplayStatus(new ActionMessage { Message = ex.Message, MethodType = MethodType.Method });
                    }
                }
            }
        }

        /// <summary>
        /// Handles an Order sent back by the order service. A null reply only reports "No object
        /// found.". A real one flips Create to Update, so the next Save edits instead of adding
        /// again. It then rebuilds FormObject and its items, reports number, title and total to
        /// listeners, and redisplays the form.
        /// </summary>
        private void M_OrderWCFServiceClient_OnContentObject(object contentObject, MethodEventArgs eventArgs)
        {
            HideProcessing();

            if (contentObject == null)
            {
                DisplayStatus(new ActionMessage { Message = "No object found.", MethodType = eventArgs.MethodType });
            }
            else
            {
                if (EntityPersistanceState == EntityPersistanceState.Create)
                {
                    EntityPersistanceState = EntityPersistanceState.Update;
                }

                // Enables Save, Return, Copy and Print. The status rules inside ResetFormActions
                // apply to whatever FormObject holds when it runs.
                ResetFormActions(true);

                Order newOrder = (Order)contentObject;

                if (newOrder != null)
                {
                    ClearOrderForm();

                    // A fresh copy is bound instead of the service object. Both order times take the
                    // local-time value, and UserID becomes the current Windows user, not the value
                    // returned.
                    FormObject = new Order
                    {
                        Title = newOrder.Title,
                        OrderType = newOrder.OrderType,
                        Status = newOrder.Status,
                        Company = newOrder.Company,
                        Cell = newOrder.Cell,
                        OrderNo = newOrder.OrderNo,
                        Token = newOrder.Token,
                        Email = newOrder.Email,
                        Address = newOrder.Address,
                        City = newOrder.City,
                        Country = newOrder.Country,
                        PostalCode = newOrder.PostalCode,
                        Remarks = newOrder.Remarks,
                        SecretWord = newOrder.SecretWord,
                        OrderTime = newOrder.OrderTimeLocal,
                        OrderTimeLocal = newOrder.OrderTimeLocal,
                        UID = newOrder.UID,
                        UserID = Environment.UserName,
                        RowVersion = newOrder.RowVersion
                    };

                    // Each line is copied with OrderID set to the order's UID, and ActualCost is
                    // recomputed rather than taken from the reply: quantity 3, cost 10.00 and
                    // discount 1.50 give 30.00 - 4.50 = 25.50. A null discount counts as zero in
                    // the sum but is copied as null.
                    List<OrderItem> orderItems = new List<OrderItem>();

                    foreach (OrderItem item in newOrder.OrderItems)
                    {
                        decimal discount = item.Discount.HasValue ? item.Discount.Value : decimal.Zero;

                        orderItems.Add(new OrderItem
                        {
                            UID = item.UID,
                            OrderID = newOrder.UID,
                            ItemID = item.ItemID,
                            ItemCode = item.ItemCode,
                            ItemName = item.ItemName,
                            Description = item.Description,
                            Cost = item.Cost,
                            Quantity = item.Quantity,
                            Discount = item.Discount,
                            ActualCost = (item.Quantity * item.Cost) - (item.Quantity * discount),
                            RowVersion = item.RowVersion
                        });
                    }

                    FormObject.OrderItems = orderItems;

                    // The reported total comes from the rebuilt items through GetLineItemsTotal,
                    // not from any total on the reply.
                    ReportApplicationStatusEvent(new ApplicationStatus { Number = newOrder.OrderNo, Title = newOrder.Title, Value = GetLineItemsTotal(FormObject) });

                    // DisplayOrderForm binds the new object and its items; UpdateLineItemsTotal
                    // then sums the bound list into the total label.
                    DisplayOrderForm();

                    UpdateLineItemsTotal();
                }

            }
        }

        private void M_OrderWCFServiceClient_OnMessage(object message)
        {
            DisplayStatus(message);
        }

        /// <summary>
        /// Asks first. Only Yes sends CancelOrder with the order UID as text, and the answer
        /// arrives in M_OrderWCFServiceClient_OnObject, which updates the status and the buttons.
        /// </summary>
        protected void Return()
        {
            if (MessageBox.Show("Cancel order?", StandardMessages.DefaultMsgBoxCaption, MessageBoxButtons.YesNoCancel) == DialogResult.Yes)
            {
                OrderWCFServiceClient().MethodObjectAsync(FormObject.UID.ToString(), "CancelOrder");
            }
        }

        #region New Button Click

        private void buttonNew_Click(object sender, EventArgs e)
        {
            New();
        }

        /// <summary>
        /// Enter in the title box loads an order when the title is a whole number, using it as the
        /// order key. long.Parse throws for any other text, and the catch makes Enter do nothing.
        /// </summary>
        private void textBoxTitle_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    long.Parse(this.textBoxTitle.Text);

                    OrderWCFServiceClient().ReadAsync(textBoxTitle.Text);

                    return;
                }
                catch { }
            }
        }

        /// <summary>
        /// The order-number box stays read-only until it is double-clicked. Leaving it locks it
        /// again, and Enter inside it loads the typed number.
        /// </summary>
        private void textBoxOrderNumber_DoubleClick(object sender, EventArgs e)
        {
            textBoxOrderNumber.ReadOnly = false;
        }

        private void textBoxOrderNumber_Leave(object sender, EventArgs e)
        {
            textBoxOrderNumber.ReadOnly = true;
        }

        private void textBoxOrderNumber_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                // Sends the typed text unchanged; no numeric check is made here.
                OrderWCFServiceClient().ReadAsync(textBoxOrderNumber.Text);
            }
        }

        /// <summary>
        /// Public entry point for other forms to load an order by keyword. A synchronous failure
        /// while building the client or starting the call is shown in the status bar; the order
        /// itself arrives asynchronously.
        /// </summary>
        public void Find(string keyword)
        {
            try
            {
                OrderWCFServiceClient().ReadAsync(keyword);
            }
            catch (Exception ex)
            {
                DisplayStatus(new ActionMessage { Message = ex.Message, MethodType = MethodType.Read });
            }
        }

        #endregion

        /// <summary>
        /// Starts a fresh order after a Yes. All four binding sources are cleared, listeners are
        /// told the form now holds order 0 with a zero total, and a placeholder Order is bound.
        /// Both combos go to their first item once their lists have loaded. Buttons are reset with
        /// enable false, which leaves Save on and Copy, Print and Return off for an order with no
        /// status and number 0.
        /// </summary>
        protected void New()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new NoParamDelegate(New));
            }
            else
            {
                if (MessageBox.Show("Are you sure to start a new order transaction?", StandardMessages.DefaultMsgBoxCaption, MessageBoxButtons.YesNoCancel) == DialogResult.Yes)
                {
                    EntityPersistanceState = EntityPersistanceState.Create;

                    bindingSourceCompany.Clear();

                    bindingSourceOrder.Clear();

                    bindingSourceOrderItem.Clear();

                    bindingSourceProduct.Clear();

                    UpdateLineItemsTotal();

                    // Order Status 

                    ReportApplicationStatusEvent(new ApplicationStatus { Number = 0, Title = string.Empty, Value = decimal.Zero });

                    // New Order

                    string orderTitle = "Title";

                    // OrderAdvice is parsed inside a try, so a missing or malformed setting counts
                    // as false here. With advice on, the title defaults to the Windows user name,
                    // or to the OrderAdvisor setting when that is not empty.
                    bool adviceCopyIsWanted = false;

                    try
                    {
                        adviceCopyIsWanted = bool.Parse(ConfigurationManager.AppSettings["OrderAdvice"]);
                    }
                    catch { }

                    if (adviceCopyIsWanted)
                    {
                        orderTitle = Environment.UserName;

                        if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["OrderAdvisor"]))
                        {
                            orderTitle = ConfigurationManager.AppSettings["OrderAdvisor"];
                        }
                    }

                    // The placeholder texts are caught by ConfirmOrder before saving. Company, title,
                    // address, city, country and postal code reject their own placeholder, and
                    // "Email" and "Cell" fail their patterns.
                    FormObject = new Order
                    {
                        UID = Guid.Empty,
                        OrderNo = 0,
                        Title = orderTitle,
                        Company = "Company",
                        Email = "Email",
                        Cell = "Cell",
                        Address = "Address",
                        City = "City",
                        Country = "Country",
                        PostalCode = "Postal Code",
                        Remarks = "Remarks",
                        SecretWord = "1234567890",
                        UserID = Environment.UserName
                    };

                    bindingSourceOrder.DataSource = FormObject;

                    if (comboBoxOrderType.Items.Count > 0) { comboBoxOrderType.SelectedIndex = 0; }
                    if (comboBoxOrderStatusType.Items.Count > 0) { comboBoxOrderStatusType.SelectedIndex = 0; }

                    labelQuantity.Text = "";

                    ResetFormActions(false);

                    // Focus goes to the title with its text selected, so typing replaces the
                    // placeholder.
                    textBoxTitle.Focus();

                    if (textBoxTitle.TextLength > 0)
                    {
                        textBoxTitle.SelectionStart = 0;
                        textBoxTitle.SelectionLength = textBoxTitle.TextLength;
                    }

                    UpdateLineItemsTotal();
                }
            }
        }

        /// <summary>
        /// Saves a new order after a Yes and a clean ConfirmOrder. The header fields are re-read
        /// from the controls rather than trusted from the binding, and the lines are copied from
        /// the grid's binding source.
        /// </summary>
        protected void Add()
        {
            if (MessageBox.Show("Save new order?", StandardMessages.DefaultMsgBoxCaption, MessageBoxButtons.YesNoCancel) == DialogResult.Yes)
            {
                if (ConfirmOrder())
                {
                    List<OrderItem> orderItems = new List<OrderItem>();

                    // The copies carry no OrderID and no ActualCost; only the listed fields are
                    // sent.
                    foreach (OrderItem item in this.bindingSourceOrderItem.List)
                    {
                        orderItems.Add(new OrderItem
                        {
                            UID = item.UID,
                            ItemID = item.ItemID,
                            ItemCode = item.ItemCode,
                            ItemName = item.ItemName,
                            Description = item.Description,
                            Quantity = item.Quantity,
                            Cost = item.Cost,
                            Discount = item.Discount,
                            RowVersion = item.RowVersion
                        });
                    }

                    if (FormObject != null)
                    {
                        FormObject.Title = this.textBoxTitle.Text;
                        FormObject.OrderType = (string)this.comboBoxOrderType.SelectedValue;
                        FormObject.Status = (string)this.comboBoxOrderStatusType.SelectedValue;
                        FormObject.Company = this.textBoxCompany.Text;
                        FormObject.Cell = this.textBoxCellNumber.Text;
                        // OrderNo is forced to 0 for a new order, whatever the number box shows.
                        FormObject.OrderNo = 0;
                        FormObject.Email = this.textBoxEmail.Text;
                        FormObject.Address = this.textBoxAddress.Text;
                        FormObject.City = this.textBoxCity.Text;
                        FormObject.Country = this.textBoxCountry.Text;
                        FormObject.UserID = Environment.UserName;
                        FormObject.PostalCode = this.textBoxPostalCode.Text;
                        FormObject.Remarks = textBoxRemarks.Text;
                        FormObject.SecretWord = textBoxSecretWord.Text;
                        FormObject.OrderItems = orderItems;
                    }

                    // Advice Copy
                    if (Boolean.Parse(ConfigurationManager.AppSettings["OrderAdvice"]))
                    {
                        // Complete Order
                        if (FormObject.Status.EndsWith("Complete") || FormObject.Status.EndsWith("Delivered"))
                        {
                            // Advice mode with a status ending in "Complete" or "Delivered": the
                            // order is sent unchanged. OrderAdvice is parsed above without a try,
                            // so a missing or non-boolean setting throws out of Add.
                            OrderWCFServiceClient().CreateAsync(FormObject);
                        }
                        else
                        {
                            // Any other status in advice mode: Yes rewrites it to "Complete" and
                            // sends the order; No or Cancel sends nothing and leaves the form as
                            // it is.
                            if (MessageBox.Show("Order status is not set as Complete or Delivered. Select Yes to save this order as Complete. Select No to make no changes.", StandardMessages.DefaultMsgBoxCaption, MessageBoxButtons.YesNoCancel) == DialogResult.Yes)
                            {
                                FormObject.Status = "Complete";

                                OrderWCFServiceClient().CreateAsync(FormObject);
                            }
                        }
                    }
                    else
                    {
                        // Without advice mode the order is sent whatever its status.
                        OrderWCFServiceClient().CreateAsync(FormObject);
                    }
                }
                else
                {
                    // ConfirmOrder has already marked each faulty control through
                    // errorProviderOrder; this box only says the save stopped.
                    MessageBox.Show("Save failed, order form has input errors.", StandardMessages.DefaultMsgBoxCaption, MessageBoxButtons.OK);
                }
            }
        }

        /// <summary>
        /// Updates an existing order. Only an order numbered above zero is considered, so on a new,
        /// unsaved order this does nothing and shows no message. After Yes and a clean ConfirmOrder
        /// the header is re-read and the lines rebuilt as in Add, but OrderNo is kept.
        /// </summary>
        protected void Edit()
        {
            if (FormObject.OrderNo > 0)
            {
                if (MessageBox.Show("Save current order with new changes?", StandardMessages.DefaultMsgBoxCaption, MessageBoxButtons.YesNoCancel) == DialogResult.Yes)
                {
                    if (ConfirmOrder())
                    {
                        List<OrderItem> orderItems = new List<OrderItem>();

                        foreach (OrderItem item in this.bindingSourceOrderItem.List)
                        {
                            orderItems.Add(new OrderItem
                            {
                                UID = item.UID,
                                ItemID = item.ItemID,
                                ItemCode = item.ItemCode,
                                ItemName = item.ItemName,
                                Description = item.Description,
                                Quantity = item.Quantity,
                                Cost = item.Cost,
                                Discount = item.Discount,
                                RowVersion = item.RowVersion
                            });
                        }

                        if (FormObject != null)
                        {
                            FormObject.Title = this.textBoxTitle.Text;
                            FormObject.OrderType = (string)this.comboBoxOrderType.SelectedValue;
                            FormObject.Status = (string)this.comboBoxOrderStatusType.SelectedValue;
                            FormObject.Company = this.textBoxCompany.Text;
                            FormObject.Cell = this.textBoxCellNumber.Text;
                            FormObject.Email = this.textBoxEmail.Text;
                            FormObject.Address = this.textBoxAddress.Text;
                            FormObject.City = this.textBoxCity.Text;
                            FormObject.Country = this.textBoxCountry.Text;
                            FormObject.PostalCode = this.textBoxPostalCode.Text;
                            FormObject.SecretWord = textBoxSecretWord.Text;
                            FormObject.Remarks = textBoxRemarks.Text;
                            FormObject.UserID = Environment.UserName;
                            FormObject.OrderItems = orderItems;
                        }

                        if (Boolean.Parse(ConfigurationManager.AppSettings["OrderAdvice"]))
                        {
                            // Complete Order
                            if (FormObject.Status.EndsWith("Complete") || FormObject.Status.EndsWith("Delivered"))
                            {
                                // Advice mode with a finished status: the order is updated as it
                                // is.
                                OrderWCFServiceClient().UpdateAsync(FormObject);
                            }
                            else
                            {
                                // Same Yes-to-Complete prompt as in Add; No or Cancel sends
                                // nothing.
                                if (MessageBox.Show("Order status is not set as Complete or Delivered. Select Yes to save this order as Complete. Select No to make no changes.", StandardMessages.DefaultMsgBoxCaption, MessageBoxButtons.YesNoCancel) == DialogResult.Yes)
                                {
                                    FormObject.Status = "Complete";

                                    OrderWCFServiceClient().UpdateAsync(FormObject);
                                }
                            }
                        }
                        else
                        {
                            // Cancel Order
                            if (FormObject.Status.Contains("Cancel"))
                            {
                                // Outside advice mode, a status containing "Cancel" anywhere
                                // (case-sensitive) needs a second Yes before the update is sent.
                                if (MessageBox.Show("Order status is set as Cancel. Are you sure to continue?", StandardMessages.DefaultMsgBoxCaption, MessageBoxButtons.YesNoCancel) == DialogResult.Yes)
                                {
                                    OrderWCFServiceClient().UpdateAsync(FormObject);
                                }
                            }
                            else
                            {
                                // Any other status is updated without asking.
                                OrderWCFServiceClient().UpdateAsync(FormObject);
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Save failed, order form has input errors.", StandardMessages.DefaultMsgBoxCaption, MessageBoxButtons.OK);
                    }
                }
            }
        }

        /// <summary>
        /// Sends the current form contents as a "CopyOrder" method call. The header and lines are
        /// built as in Add, with OrderNo set to 0, while UID and RowVersion still hold the current
        /// order's values.
        /// </summary>
        protected void Copy()
        {
            if (MessageBox.Show("Create new copy of current order?", StandardMessages.DefaultMsgBoxCaption, MessageBoxButtons.YesNoCancel) == DialogResult.Yes)
            {
                if (ConfirmOrder())
                {
                    List<OrderItem> orderItems = new List<OrderItem>();

                    foreach (OrderItem item in this.bindingSourceOrderItem.List)
                    {
                        orderItems.Add(new OrderItem
                        {
                            UID = item.UID,
                            ItemID = item.ItemID,
                            ItemCode = item.ItemCode,
                            ItemName = item.ItemName,
                            Description = item.Description,
                            Quantity = item.Quantity,
                            Cost = item.Cost,
                            Discount = item.Discount,
                            RowVersion = item.RowVersion
                        });
                    }

                    if (this.FormObject != null)
                    {
                        FormObject.Title = this.textBoxTitle.Text;
                        FormObject.OrderType = (string)this.comboBoxOrderType.SelectedValue;
                        FormObject.Status = (string)this.comboBoxOrderStatusType.SelectedValue;
                        FormObject.Company = this.textBoxCompany.Text;
                        FormObject.Cell = this.textBoxCellNumber.Text;
                        FormObject.OrderNo = 0;
                        FormObject.Email = this.textBoxEmail.Text;
                        FormObject.Address = this.textBoxAddress.Text;
                        FormObject.City = this.textBoxCity.Text;
                        FormObject.Country = this.textBoxCountry.Text;
                        FormObject.PostalCode = this.textBoxPostalCode.Text;
                        FormObject.Remarks = textBoxRemarks.Text;
                        FormObject.SecretWord = textBoxSecretWord.Text;
                        FormObject.UserID = Environment.UserName;
                        FormObject.OrderItems = orderItems;
                    }

                    OrderWCFServiceClient().MethodContentAsync(FormObject, "CopyOrder");
                }
                else
                {
                    MessageBox.Show("Copy save failed, order form has input errors.", StandardMessages.DefaultMsgBoxCaption, MessageBoxButtons.OK);
                }
            }
        }

        /// <summary>
        /// Shows the order in a report window. An OrderReport and a list of OrderItemReport rows
        /// are wrapped in two new BindingSources and handed over as data sets named
        /// DataSetOrdersReport and DataSetOrderItemsReport. Those names must match the data sets in
        /// the embedded .rdlc, or the report finds no data. The window is modeless and owned by
        /// this form.
        /// </summary>
        protected void Print()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new NoParamDelegate(Print));
            }
            else
            {
                try
                {
                    OrderReport reportOrder = new OrderReport
                    {
                        Title = FormObject.Title,
                        OrderNo = FormObject.OrderNo,
                        Token = FormObject.Token,
                        OrderTime = FormObject.OrderTimeLocal,
                        OrderType = FormObject.OrderType,
                        Status = FormObject.Status,
                        Company = FormObject.Company,
                        Address = FormObject.Address,
                        City = FormObject.City,
                        Cell = FormObject.Cell,
                        Country = FormObject.Country,
                        Email = FormObject.Email,
                        Remarks = FormObject.Remarks,
                    };

                    List<OrderItemReport> reportOrderItems = new List<OrderItemReport>();

                    // The cast needs OrderItems to be a List<OrderItem>; any failure while
                    // building the report ends in the two error boxes below.
                    foreach (OrderItem item in (List<OrderItem>)FormObject.OrderItems)
                    {
                        reportOrderItems.Add(new OrderItemReport
                        {
                            OrderNo = FormObject.OrderNo,
                            ItemCode = item.ItemCode,
                            ItemName = item.ItemName,
                            Description = item.Description,
                            Quantity = item.Quantity,
                            Cost = item.Cost,
                            Discount = item.Discount,
                        });
                    }

                    BindingSource bindingSourceOrders = new BindingSource();

                    BindingSource bindingSourceOrderItems = new BindingSource();

                    bindingSourceOrders.DataSource = reportOrder;

                    bindingSourceOrderItems.DataSource = reportOrderItems;


                    // One parameter, ReportParameterReportName: for order 42 it reads "Advice No:
                    // 42" in advice mode and "Order No: 42" otherwise.
                    ReportParameter[] reportParameters = new ReportParameter[1];

                    bool adviceCopyIsWanted = false;

                    try
                    {
                        adviceCopyIsWanted = bool.Parse(ConfigurationManager.AppSettings["OrderAdvice"]);
                    }
                    catch { }

                    if (adviceCopyIsWanted)
                        reportParameters[0] = new ReportParameter("ReportParameterReportName", String.Format("Advice No: {0}", FormObject.OrderNo));
                    else
                        reportParameters[0] = new ReportParameter("ReportParameterReportName", String.Format("Order No: {0}", FormObject.OrderNo));

                    ReportDataSource[] reportDataSources = new ReportDataSource[2];

                    reportDataSources[0] = new ReportDataSource("DataSetOrdersReport", bindingSourceOrders);

                    reportDataSources[1] = new ReportDataSource("DataSetOrderItemsReport", bindingSourceOrderItems);

                    // Advice mode switches to a separate embedded layout. Both strings must match
                    // manifest resource names in this assembly.
                    string embeddedResource = "POSApplication.Order.ReportOrder.rdlc";

                    if (adviceCopyIsWanted)
                        embeddedResource = "POSApplication.Order.ReportOrderAdvice.rdlc";


                    // Passes the grid's current row count to FormReport along with the data
                    // sources and parameters.
                    FormReport formReport = new FormReport(null, embeddedResource, reportDataSources, reportParameters, dataGridViewLineItems.RowCount);

                    formReport.BringToFront();

                    formReport.Show(this);
                }
                catch (Exception ex)
                {
                    // Two boxes are shown: a generic one, then the exception text.
                    MessageBox.Show("Error occured while loading form.", StandardMessages.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    MessageBox.Show(ex.Message, StandardMessages.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Posts CloseForm rather than acting now, so it runs after the current FormClosing has
        /// finished; nothing here cancels the close.
        /// </summary>
        public void FormOrder_FormClosing(object sender, FormClosingEventArgs e)
        {
            BeginInvoke(new NoParamDelegate(CloseForm));
        }

        #endregion

        /// <summary>
        /// Pushes FormObject into the order and line-item binding sources, then fixes what plain
        /// binding misses. For a saved order the number box is written directly, and so are the
        /// remarks, because the remarks box has no binding. The combos are corrected only when they
        /// already have a selection that differs, ignoring case. A status starting with "Cancel"
        /// disables Return, and in Update state focus moves to the keyword box with its text
        /// selected, ready for the next product.
        /// </summary>
        private void DisplayOrderForm()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new NoParamDelegate(DisplayOrderForm));
            }
            else
            {
                if (FormObject != null)
                {
                    bindingSourceOrder.DataSource = FormObject;

                    bindingSourceOrderItem.DataSource = FormObject.OrderItems;

                    if (FormObject.OrderNo > 0)
                    {
                        textBoxOrderNumber.Text = FormObject.OrderNo.ToString();

                        textBoxRemarks.Text = String.IsNullOrEmpty(FormObject.Remarks) ? "" : FormObject.Remarks;
                    }

                    if (comboBoxOrderType.SelectedIndex >= 0)
                    {
                        if (!((string)comboBoxOrderType.SelectedValue).Equals(FormObject.OrderType, StringComparison.OrdinalIgnoreCase))
                        {
                            comboBoxOrderType.SelectedValue = FormObject.OrderType;
                        }
                    }

                    if (comboBoxOrderStatusType.SelectedIndex >= 0)
                    {
                        if (!((string)comboBoxOrderStatusType.SelectedValue).Equals(FormObject.Status, StringComparison.OrdinalIgnoreCase))
                        {
                            comboBoxOrderStatusType.SelectedValue = FormObject.Status;
                        }
                    }

                    if (FormObject.Status.StartsWith("Cancel", StringComparison.OrdinalIgnoreCase))
                    {
                        buttonReturn.Enabled = false;
                    }

                    if (EntityPersistanceState == EntityPersistanceState.Update)
                    {
                        textBoxKeyword.Focus();

                        textBoxKeyword.SelectionStart = 0;
                        textBoxKeyword.SelectionLength = textBoxKeyword.TextLength;
                    }
                }
            }
        }

        /// <summary>
        /// Shows an ActionMessage's Message in the status bar; any other argument type throws at
        /// the cast. Unlike SetStatus, it does not arm the five-second reset itself.
        /// </summary>
        protected void DisplayStatus(object statusMessage)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new ObjectParamDelegate(DisplayStatus), new object[] { statusMessage });
            }
            else
            {
                this.statusBarText.Text = ((ActionMessage)statusMessage).Message;
            }
        }

        /// <summary>
        /// Closes on the UI thread. It can be called from any thread and is also posted from
        /// FormClosing.
        /// </summary>
        protected void CloseForm()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new NoParamDelegate(CloseForm));
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// Sets the order's status and rebinds. ResetBindings(false) makes every bound control
        /// re-read its value, so the status combo shows the new text. A null status is ignored.
        /// </summary>
        private void DisplayOrderStatus(object status)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new ObjectParamDelegate(DisplayOrderStatus), new object[] { status });
            }
            else
            {
                if (status != null)
                {
                    FormObject.Status = (String)status;

                    bindingSourceOrder.DataSource = FormObject;
                    bindingSourceOrder.ResetBindings(false);
                }
            }
        }

        /// <summary>
        /// Runs every order check first, so each faulty control gets its own error mark at once. It
        /// then accepts the order only if all twelve checked controls have an empty error text. The
        /// ErrorProvider is the only place the results are kept, so a check must run before its
        /// GetError is read.
        /// </summary>
        private bool ConfirmOrder()
        {
            ConfirmOrderTitle();
            ConfirmOrderType();
            ConfirmOrderStatusType();
            ConfirmOrderCompany();
            ConfirmOrderCellNumber();
            ConfirmOrderEmail();
            ConfirmOrderAddress();
            ConfirmOrderCity();
            ConfirmOrderCountry();
            ConfirmOrderPostalCode();
            ConfirmOrderSecretWord();
            ConfirmOrderItems();

            if (String.IsNullOrEmpty(errorProviderOrder.GetError(textBoxTitle))
                && String.IsNullOrEmpty(errorProviderOrder.GetError(comboBoxOrderType))
                && String.IsNullOrEmpty(errorProviderOrder.GetError(comboBoxOrderStatusType))
                && String.IsNullOrEmpty(errorProviderOrder.GetError(textBoxCompany))
                && String.IsNullOrEmpty(errorProviderOrder.GetError(textBoxCellNumber))
                && String.IsNullOrEmpty(errorProviderOrder.GetError(textBoxEmail))
                && String.IsNullOrEmpty(errorProviderOrder.GetError(textBoxAddress))
                && String.IsNullOrEmpty(errorProviderOrder.GetError(textBoxCity))
                && String.IsNullOrEmpty(errorProviderOrder.GetError(textBoxCountry))
                && String.IsNullOrEmpty(errorProviderOrder.GetError(textBoxPostalCode))
                && String.IsNullOrEmpty(errorProviderOrder.GetError(textBoxSecretWord))
                && String.IsNullOrEmpty(errorProviderOrder.GetError(dataGridViewLineItems)))
            {
                return true;
            }

            return false;
        }

        #region-Order-Validate

        /// <summary>
        /// Empty text, or the placeholder "Title" in any case, is an error; an empty message clears
        /// the mark.
        /// </summary>
        private void ConfirmOrderTitle()
        {
            if (String.IsNullOrEmpty(this.textBoxTitle.Text) || this.textBoxTitle.Text.Equals("Title", StringComparison.OrdinalIgnoreCase))
            {
                errorProviderOrder.SetError(this.textBoxTitle, "Enter order title here.");
            }
            else
            {
                errorProviderOrder.SetError(this.textBoxTitle, "");
            }
        }

        /// <summary>
        /// SelectedValue is null when nothing is selected. The cast to string passes null through,
        /// and IsNullOrEmpty catches it.
        /// </summary>
        private void ConfirmOrderType()
        {
            if (string.IsNullOrEmpty((string)this.comboBoxOrderType.SelectedValue))
            {
                errorProviderOrder.SetError(this.comboBoxOrderType, "Select order type.");
            }
            else
            {
                errorProviderOrder.SetError(this.comboBoxOrderType, "");
            }
        }

        private void ConfirmOrderStatusType()
        {
            if (String.IsNullOrEmpty((string)this.comboBoxOrderStatusType.SelectedValue))
            {
                errorProviderOrder.SetError(this.comboBoxOrderStatusType, "Select order status type.");
            }
            else
            {
                errorProviderOrder.SetError(this.comboBoxOrderStatusType, "");
            }
        }

        /// <summary>
        /// Both placeholders, "Customer" and "Company", are refused, case-insensitively.
        /// </summary>
        private void ConfirmOrderCompany()
        {
            if (String.IsNullOrEmpty(this.textBoxCompany.Text) || this.textBoxCompany.Text.Equals("Customer", StringComparison.OrdinalIgnoreCase) || this.textBoxCompany.Text.Equals("Company", StringComparison.OrdinalIgnoreCase))
            {
                errorProviderOrder.SetError(this.textBoxCompany, "Enter company or customer name here.");
            }
            else
            {
                errorProviderOrder.SetError(this.textBoxCompany, "");
            }
        }

        private void ConfirmOrderEmail()
        {
            if (this.textBoxEmail.Text.Equals("NA", StringComparison.OrdinalIgnoreCase))
            {
                errorProviderOrder.SetError(this.textBoxEmail, "");
            }
            else
            {
                if (Regex.Match(this.textBoxEmail.Text, "^[a-z]([a-z]|[0-9])*[@]([a-z]|[0-9])+[.][a-z]{2,3}([.][a-z]{2,3})?$").Equals(Match.Empty))
                {
                    errorProviderOrder.SetError(this.textBoxEmail, "Enter email address here.");
                }
                else
                {
                    errorProviderOrder.SetError(this.textBoxEmail, "");
                }
            }
        }

        /// <summary>
        /// Rejects only empty text and the placeholder "Address". Anything else passes, "NA"
        /// included, so both inner branches clear the mark.
        /// </summary>
        private void ConfirmOrderAddress()
        {
            if (String.IsNullOrEmpty(this.textBoxAddress.Text) || this.textBoxAddress.Text.Equals("Address", StringComparison.OrdinalIgnoreCase))
            {
                errorProviderOrder.SetError(this.textBoxAddress, "Enter address here.");
            }
            else
            {
                if (this.textBoxAddress.Text.Equals("NA", StringComparison.OrdinalIgnoreCase))
                {
                    errorProviderOrder.SetError(this.textBoxAddress, "");
                }
                else
                {
                    errorProviderOrder.SetError(this.textBoxAddress, "");
                }
            }
        }

        /// <summary>
        /// Needs 10 to 15 digits and nothing else: "0123456789" passes, while "012 345 6789" and
        /// "+441234567890" fail.
        /// </summary>
        private void ConfirmOrderCellNumber()
        {
            if (Regex.Match(this.textBoxCellNumber.Text, "^[0-9]{10,15}$").Equals(Match.Empty))
            {
                errorProviderOrder.SetError(this.textBoxCellNumber, "Enter 10-15 digit cell number here.");
            }
            else
            {
                if (this.textBoxCellNumber.Text.Equals("NA", StringComparison.OrdinalIgnoreCase))
                {
                    errorProviderOrder.SetError(this.textBoxCellNumber, "");
                }
                else
                {
                    errorProviderOrder.SetError(this.textBoxCellNumber, "");
                }
            }
        }

        /// <summary>
        /// Same rule as the address: only empty text or the placeholder "City" fails.
        /// </summary>
        private void ConfirmOrderCity()
        {
            if (String.IsNullOrEmpty(this.textBoxCity.Text) || this.textBoxCity.Text.Equals("City", StringComparison.OrdinalIgnoreCase))
            {
                errorProviderOrder.SetError(this.textBoxCity, "Enter city here.");
            }
            else
            {
                if (this.textBoxCity.Text.Equals("NA", StringComparison.OrdinalIgnoreCase))
                {
                    errorProviderOrder.SetError(this.textBoxCity, "");
                }
                else
                {
                    errorProviderOrder.SetError(this.textBoxCity, "");
                }
            }
        }

        /// <summary>
        /// Same rule with the placeholder "Country".
        /// </summary>
        private void ConfirmOrderCountry()
        {
            if (String.IsNullOrEmpty(this.textBoxCountry.Text) || this.textBoxCountry.Text.Equals("Country", StringComparison.OrdinalIgnoreCase))
            {
                errorProviderOrder.SetError(this.textBoxCountry, "Enter country here.");
            }
            else
            {
                if (this.textBoxCountry.Text.Equals("NA", StringComparison.OrdinalIgnoreCase))
                {
                    errorProviderOrder.SetError(this.textBoxCountry, "");
                }
                else
                {
                    errorProviderOrder.SetError(this.textBoxCountry, "");
                }
            }
        }

        /// <summary>
        /// Same rule with the placeholder "Postal Code", space included.
        /// </summary>
        private void ConfirmOrderPostalCode()
        {
            if (String.IsNullOrEmpty(this.textBoxPostalCode.Text) || this.textBoxPostalCode.Text.Equals("Postal Code", StringComparison.OrdinalIgnoreCase))
            {
                errorProviderOrder.SetError(this.textBoxPostalCode, "Enter postal code here.");
            }
            else
            {
                if (this.textBoxPostalCode.Text.Equals("NA", StringComparison.OrdinalIgnoreCase))
                {
                    errorProviderOrder.SetError(this.textBoxPostalCode, "");
                }
                else
                {
                    errorProviderOrder.SetError(this.textBoxPostalCode, "");
                }
            }
        }

        /// <summary>
        /// Any non-empty secret word passes. New and Load pre-fill "1234567890", so the check fails
        /// only once the box is cleared.
        /// </summary>
        private void ConfirmOrderSecretWord()
        {
            if (String.IsNullOrEmpty(this.textBoxSecretWord.Text))
            {
                errorProviderOrder.SetError(this.textBoxSecretWord, "Enter secret word here.");
            }
            else
            {
                errorProviderOrder.SetError(this.textBoxSecretWord, "");
            }
        }

        /// <summary>
        /// Counts grid rows, so an order with no lines can be neither saved nor copied.
        /// </summary>
        private void ConfirmOrderItems()
        {
            if (dataGridViewLineItems.RowCount == 0)
            {
                errorProviderOrder.SetError(this.dataGridViewLineItems, "Select or add order products.");
            }
            else
            {
                errorProviderOrder.SetError(this.dataGridViewLineItems, "");
            }
        }

        #endregion

        /// <summary>
        /// Each Validating handler below reruns one check when its control loses focus. None sets
        /// e.Cancel, so focus always moves on and errors are only marked.
        /// </summary>
        private void textBoxTitle_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ConfirmOrderTitle();
        }

        private void comboBoxOrderType_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ConfirmOrderType();
        }

        private void comboBoxOrderStatusType_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ConfirmOrderStatusType();
        }

        private void textBoxCompany_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ConfirmOrderCompany();
        }

        private void textBoxEmail_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ConfirmOrderEmail();
        }

        private void textBoxAddress_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ConfirmOrderAddress();
        }

        private void textBoxCellNumber_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ConfirmOrderCellNumber();
        }

        private void textBoxCity_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ConfirmOrderCity();
        }

        private void textBoxCountry_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ConfirmOrderCountry();
        }

        private void textBoxPostalCode_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ConfirmOrderPostalCode();
        }

        private void textBoxSecretWord_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ConfirmOrderSecretWord();
        }

        /// <summary>
        /// Fills the customer part of the order from a Company found by lookup or picked in the
        /// company dialog. Title, secret word, type and status are read from the controls first
        /// because FormObject is about to be replaced. Missing company fields become "NA", which
        /// the address, city, country, postal-code and email checks accept. OrderItems is not set
        /// on the new object; the lines stay in bindingSourceOrderItem, which Add, Edit and Copy
        /// read. Focus then moves to the keyword box, pre-filled with "Product Code".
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
                    Company newCompany = (Company)company;

                    string orderTitle = this.textBoxTitle.Text;
                    string orderSecretWord = this.textBoxSecretWord.Text;
                    string orderType = (string)this.comboBoxOrderType.SelectedValue;
                    string orderStatus = (string)this.comboBoxOrderStatusType.SelectedValue;

                    // A loaded order keeps its identity, number and times, so it is still saved as
                    // an update of that order.
                    FormObject = new Order
                    {
                        UID = FormObject == null ? Guid.Empty : FormObject.UID,
                        OrderNo = FormObject == null ? 0 : FormObject.OrderNo,
                        Token = FormObject?.Token,
                        OrderTime = FormObject == null ? default(DateTime) : FormObject.OrderTime,
                        OrderTimeLocal = FormObject == null ? default(DateTime) : FormObject.OrderTimeLocal,
                        RowVersion = FormObject?.RowVersion,
                        Title = orderTitle,
                        OrderType = orderType,
                        Status = orderStatus,
                        Company = newCompany.LegalName,
                        Email = string.IsNullOrEmpty(newCompany.Email) ? "NA" : newCompany.Email,
                        Cell = string.IsNullOrEmpty(newCompany.Cell) ? "NA" : newCompany.Cell,
                        Address = string.IsNullOrEmpty(newCompany.Address) ? "NA" : newCompany.Address,
                        City = string.IsNullOrEmpty(newCompany.City) ? "NA" : newCompany.City,
                        Country = string.IsNullOrEmpty(newCompany.Country) ? "NA" : newCompany.Country,
                        PostalCode = string.IsNullOrEmpty(newCompany.PostalCode) ? "NA" : newCompany.PostalCode,
                        Remarks = textBoxRemarks.Text,
                        SecretWord = orderSecretWord,
                        UserID = Environment.UserName
                    };

                    bindingSourceOrder.DataSource = FormObject;

                    textBoxKeyword.Text = "Product Code";

                    textBoxKeyword.Focus();
                }
            }
        }

        /// <summary>
        /// Looks a company up by the company text, or by the cell number when the company box is
        /// empty. With both empty, nothing is sent.
        /// </summary>
        private void buttonGetCompany_Click(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(this.textBoxCompany.Text))
            {
                CompanyWCFServiceClient().ReadAsync(textBoxCompany.Text);
            }
            else
            {
                if (!String.IsNullOrEmpty(this.textBoxCellNumber.Text))
                {
                    CompanyWCFServiceClient().ReadAsync(textBoxCellNumber.Text);
                }
            }
        }

        /// <summary>
        /// Active only with ScanSelect on. Enter looks up the typed company, and Ctrl+F or
        /// Ctrl+Space opens the company picker with the text as its keyword. The picker is modal
        /// and is disposed by the using block once ShowDialog returns.
        /// </summary>
        private void textBoxCompany_KeyUp(object sender, KeyEventArgs e)
        {

            if (Boolean.Parse(ConfigurationManager.AppSettings["ScanSelect"]))
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (!String.IsNullOrEmpty(this.textBoxCompany.Text))
                    {
                        CompanyWCFServiceClient().ReadAsync(textBoxCompany.Text);
                    }
                }
                else if (e.Control && (e.KeyCode == Keys.F || e.KeyCode == Keys.Space))
                {
                    using (FormManageCompanies formManageCompanies = new FormManageCompanies(true))
                    {
                        formManageCompanies.textBoxKeyword.Text = this.textBoxCompany.Text;

                        formManageCompanies.OnSelect += new ObjectParamDelegate(FormManageCompanies_OnSelect);

                        formManageCompanies.FormClosing += new FormClosingEventHandler(this.FormManageCompanies_FormClosing);

                        formManageCompanies.ShowDialog(this);
                    }
                }
            }
        }

        /// <summary>
        /// Each time focus leaves the cell box a lookup by its text is sent, even when the text is
        /// empty or unchanged. A hit overwrites the customer fields through DisplayCompanyData.
        /// </summary>
        private void textBoxCellNumber_Leave(object sender, EventArgs e)
        {
            CompanyWCFServiceClient().ReadAsync(textBoxCellNumber.Text);
        }

        /// <summary>
        /// Double-click opens the same picker as Ctrl+F in the company box, without the ScanSelect
        /// condition.
        /// </summary>
        private void textBoxCompany_DoubleClick(object sender, EventArgs e)
        {
            using (FormManageCompanies formManageCompanies = new FormManageCompanies(true))
            {
                formManageCompanies.textBoxKeyword.Text = this.textBoxCompany.Text;

                formManageCompanies.OnSelect += new ObjectParamDelegate(FormManageCompanies_OnSelect);

                formManageCompanies.FormClosing += new FormClosingEventHandler(this.FormManageCompanies_FormClosing);

                formManageCompanies.ShowDialog(this);
            }
        }

        /// <summary>
        /// Detaches both handlers when the picker closes, so the dialog keeps no delegates pointing
        /// back at this form.
        /// </summary>
        private void FormManageCompanies_FormClosing(object sender, FormClosingEventArgs e)
        {
            ((FormManageCompanies)sender).OnSelect -= new ObjectParamDelegate(FormManageCompanies_OnSelect);

            ((FormManageCompanies)sender).FormClosing -= new FormClosingEventHandler(this.FormManageCompanies_FormClosing);
        }

        /// <summary>
        /// A selection in the picker is handled exactly like a service lookup result.
        /// </summary>
        private void FormManageCompanies_OnSelect(object company)
        {
            DisplayCompanyData(company);
        }

        #region KeywordProductBarcode

        /// <summary>
        /// Writes the keyword box on the UI thread; the argument must be a string.
        /// </summary>
        private void DisplayKeyword(object keyword)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new ObjectParamDelegate(DisplayKeyword), new object[] { keyword });
            }
            else
            {
                textBoxKeyword.Text = (string)keyword;
            }
        }

        /// <summary>
        /// Origin action of the product being shown, set only when the product came wrapped in an
        /// ActionEventArgument from the stock tree. After a line is added, a non-empty value sends
        /// focus back to the application's stock search instead of the keyword box.
        /// </summary>
        string m_LineItemProductOrigin = null;

        /// <summary>
        /// Binds a product to the product panel. The input is either an ActionEventArgument,
        /// matched by exact type name so subclasses fall through to the cast branch, or a bare
        /// Product. Null binds a blank Product with an empty UID. In advice mode a real product is
        /// added as a line straight away; otherwise focus moves to the quantity box with its text
        /// selected.
        /// </summary>
        protected void DisplayProductData(object productActionEventArgument)
        {
            // Cleared before the thread check. A call from a worker thread clears it there, and
            // the re-posted call clears and sets it again on the UI thread.
            m_LineItemProductOrigin = null;

            if (InvokeRequired)
            {
                BeginInvoke(new ObjectParamDelegate(DisplayProductData), new object[] { productActionEventArgument });
            }
            else
            {
                object product = null;

                if (productActionEventArgument != null)
                {
                    if (productActionEventArgument.GetType().ToString().Equals(typeof(POSApplication.Controls.ParentForms.ActionEventArgument).ToString()))
                    {
                        product = ((POSApplication.Controls.ParentForms.ActionEventArgument)productActionEventArgument).ActionArgument;

                        m_LineItemProductOrigin = ((POSApplication.Controls.ParentForms.ActionEventArgument)productActionEventArgument).FormAction;

                    }
                    else
                    {
                        // Anything that is neither an ActionEventArgument nor a Product throws
                        // here.
                        product = (Product)productActionEventArgument;
                    }
                }

                if (product == null)
                {
                    bindingSourceProduct.DataSource = new Product
                    {
                        UID = Guid.Empty
                    };
                }
                else
                {
                    bindingSourceProduct.DataSource = product;

                    bool adviceCopyIsWanted = false;

                    try
                    {
                        adviceCopyIsWanted = bool.Parse(ConfigurationManager.AppSettings["OrderAdvice"]);
                    }
                    catch { }

                    if (adviceCopyIsWanted)
                    {
                        // Called with a null sender and null args; buttonAddLineItem_Click reads
                        // neither.
                        buttonAddLineItem_Click(null, null);
                    }
                    else
                    {
                        textBoxQuantity.Focus();

                        textBoxQuantity.SelectionStart = 0;
                        textBoxQuantity.SelectionLength = textBoxQuantity.Text.Length;
                    }
                }
            }
        }

        /// <summary>
        /// Opens the product picker with the current keyword. Choosing a product fills the keyword
        /// with its code and binds the product through DisplayProductData.
        /// </summary>
        private void textBoxKeyword_DoubleClick(object sender, EventArgs e)
        {
            using (FormManageProducts formManageProducts = new FormManageProducts(true))
            {
                formManageProducts.textBoxKeyword.Text = this.textBoxKeyword.Text;

                formManageProducts.OnSelect += new ObjectParamDelegate(FormManageProducts_OnSelect);

                formManageProducts.FormClosing += new FormClosingEventHandler(this.FormManageProducts_FormClosing);

                formManageProducts.ShowDialog(this);
            }
        }

        /// <summary>
        /// Same cleanup as for the company picker.
        /// </summary>
        private void FormManageProducts_FormClosing(object sender, FormClosingEventArgs e)
        {
            ((FormManageProducts)sender).OnSelect -= new ObjectParamDelegate(FormManageProducts_OnSelect);

            ((FormManageProducts)sender).FormClosing -= new FormClosingEventHandler(this.FormManageProducts_FormClosing);
        }

        private void FormManageProducts_OnSelect(object product)
        {
            DisplayKeyword(((Product)product).Code);

            DisplayProductData(product);
        }

        /// <summary>
        /// ScanSelect shortcuts in the keyword box: Enter searches the product service, Ctrl+F
        /// opens the picker, and Ctrl+R or Ctrl+Down maximizes this form if needed and hands focus
        /// to the application's stock search and stock tab. Maximizing matters because
        /// FormApplication_TreeStockProductEvent ignores products unless this form is maximized.
        /// MdiParent must be a FormApplication, or the cast throws.
        /// </summary>
        private void textBoxKeyword_KeyUp(object sender, KeyEventArgs e)
        {
            if (Boolean.Parse(ConfigurationManager.AppSettings["ScanSelect"]))
            {
                if (e.KeyCode == Keys.Return)
                {
                    ProductWCFServiceClient().ReadAsync(this.textBoxKeyword.Text);
                }
                else if (e.Control && e.KeyCode == Keys.F)
                {
                    using (FormManageProducts formManageProducts = new FormManageProducts(true))
                    {
                        formManageProducts.textBoxKeyword.Text = this.textBoxKeyword.Text;

                        formManageProducts.OnSelect += new ObjectParamDelegate(FormManageProducts_OnSelect);

                        formManageProducts.FormClosing += new FormClosingEventHandler(this.FormManageProducts_FormClosing);

                        formManageProducts.ShowDialog(this);
                    }
                }
                else if (e.Control && (e.KeyCode == Keys.R || e.KeyCode == Keys.Down))
                {
                    if (this.WindowState == FormWindowState.Maximized)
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
            }
        }

        /// <summary>
        /// Selects all on entry, so a scan or typed code replaces the previous keyword.
        /// </summary>
        private void textBoxKeyword_Enter(object sender, EventArgs e)
        {
            this.textBoxKeyword.SelectAll();
        }

        /// <summary>
        /// Public so that other forms can move focus to the keyword box from any thread.
        /// </summary>
        public void SelectKeywordTextBox()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new NoParamDelegate(SelectKeywordTextBox));
            }
            else
            {
                textBoxKeyword.Focus();
            }
        }

        #endregion

        /// <summary>
        /// Loads the image named by the Logo setting, trying the current directory first and the
        /// user's Pictures folder second. If neither file exists, the picture box keeps what the
        /// designer gave it.
        /// </summary>
        private void DisplayLogo()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new NoParamDelegate(this.DisplayLogo));
            }
            else
            {
                if (File.Exists(
                        string.Format("{0}\\{1}",
                            Directory.GetCurrentDirectory(),
                            ConfigurationManager.AppSettings["Logo"])))
                {
                    pictureBoxLogo.Image = Image.FromFile(
                        string.Format("{0}\\{1}",
                            Directory.GetCurrentDirectory(),
                            ConfigurationManager.AppSettings["Logo"]));
                }
                else if (File.Exists(
                        string.Format("{0}\\{1}",
                            Environment.GetFolderPath(Environment.SpecialFolder.MyPictures),
                            ConfigurationManager.AppSettings["Logo"])))
                {
                    pictureBoxLogo.Image = Image.FromFile(
                        string.Format("{0}\\{1}",
                            Environment.GetFolderPath(Environment.SpecialFolder.MyPictures),
                            ConfigurationManager.AppSettings["Logo"]));
                }
            }
        }

        /// <summary>
        /// Runs the five product checks, then reads six error texts, the extra one being quantity.
        /// Quantity has no check here; its error comes from textBoxQuantity_Validating.
        /// </summary>
        private bool ConfirmProduct()
        {
            ConfirmProductName();
            ConfirmProductCode();
            ConfirmProductPrice();
            ConfirmProductCommission();
            ConfirmProductIncomeTax();

            // Moving focus into the quantity box and then onto the add button makes the quantity
            // box raise Validating. That sets or clears its error before the error is read below,
            // so the result matches the text as it is now.
            textBoxQuantity.Focus();
            buttonAddLineItem.Focus();

            if (String.IsNullOrEmpty(errorProviderProduct.GetError(textBoxName))
                && String.IsNullOrEmpty(errorProviderProduct.GetError(textBoxProductCode))
                && String.IsNullOrEmpty(errorProviderProduct.GetError(textBoxQuantity))
                && String.IsNullOrEmpty(errorProviderProduct.GetError(textBoxPrice))
                && String.IsNullOrEmpty(errorProviderProduct.GetError(textBoxCommission))
                && String.IsNullOrEmpty(errorProviderProduct.GetError(textBoxIncomeTax)))
            {
                return true;
            }

            return false;
        }

        #region Confirm Product Inputs

        /// <summary>
        /// Name and code only need to be non-empty.
        /// </summary>
        private void ConfirmProductName()
        {
            if (String.IsNullOrEmpty(this.textBoxName.Text))
            {
                errorProviderProduct.SetError(this.textBoxName, "Enter product name here.");
            }
            else
            {
                errorProviderProduct.SetError(this.textBoxName, "");
            }
        }

        private void ConfirmProductCode()
        {
            if (String.IsNullOrEmpty(this.textBoxProductCode.Text))
            {
                errorProviderProduct.SetError(this.textBoxProductCode, "Enter product code here.");
            }
            else
            {
                errorProviderProduct.SetError(this.textBoxProductCode, "");
            }
        }

        /// <summary>
        /// Price must parse as a decimal under the current culture; the binding shows it as "0.00".
        /// </summary>
        private void ConfirmProductPrice()
        {
            if (String.IsNullOrEmpty(this.textBoxPrice.Text))
            {
                errorProviderProduct.SetError(this.textBoxPrice, "Enter price here.");
            }
            else
            {
                try
                {
                    decimal.Parse(textBoxPrice.Text);

                    errorProviderProduct.SetError(this.textBoxPrice, "");
                }
                catch
                {
                    errorProviderProduct.SetError(this.textBoxPrice, "Enter price in (0.00) format.");
                }
            }
        }

        /// <summary>
        /// Commission must parse with int.Parse; an empty box gets its own message.
        /// </summary>
        private void ConfirmProductCommission()
        {
            if (String.IsNullOrEmpty(this.textBoxCommission.Text))
            {
                errorProviderProduct.SetError(this.textBoxCommission, "Enter commission here.");
            }
            else
            {
                try
                {
                    int.Parse(textBoxCommission.Text);

                    errorProviderProduct.SetError(this.textBoxCommission, "");
                }
                catch
                {
                    errorProviderProduct.SetError(this.textBoxCommission, "Enter commission percentage value between 0 and 100.");
                }
            }
        }

        /// <summary>
        /// Income tax must parse as a decimal. It is checked but used in no cost figure in this
        /// form.
        /// </summary>
        private void ConfirmProductIncomeTax()
        {
            if (String.IsNullOrEmpty(this.textBoxIncomeTax.Text))
            {
                errorProviderProduct.SetError(this.textBoxIncomeTax, "Enter income tax here.");
            }
            else
            {
                try
                {
                    decimal.Parse(textBoxIncomeTax.Text);

                    errorProviderProduct.SetError(this.textBoxIncomeTax, "");
                }
                catch
                {
                    errorProviderProduct.SetError(this.textBoxIncomeTax, "Enter income tax value in (0.00) format.");
                }
            }
        }

        #endregion

        /// <summary>
        /// Check made before creating a product on the service: both name and code must be present.
        /// A null product is invalid.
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
        /// Adds the product panel's contents as an order line. A product with an empty UID is new:
        /// it is created synchronously on the product service, and the returned product replaces it
        /// before the line is built. A known product goes straight to AddLineItem, and the panel is
        /// then cleared. Focus returns to the keyword box, or to the application's stock search
        /// when the product came from the stock tree.
        /// </summary>
        private void buttonAddLineItem_Click(object sender, EventArgs e)
        {
            if (ConfirmProduct())
            {
                if (bindingSourceProduct.DataSource != null)
                {
                    Product product = (Product)bindingSourceProduct.DataSource;

                    if (product.UID == Guid.Empty)
                    {
                        if (IsValidProduct(product))
                        {
                            try
                            {
                                Product savedProduct = ProductWCFServiceClient().Create(product);

                                bindingSourceProduct.Clear();

                                bindingSourceProduct.DataSource = savedProduct;
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("Failed to add new product.", StandardMessages.DefaultMsgBoxCaption, MessageBoxButtons.OK);

                                SetStatus(ex.Message);

                                // No line is added for a product that was not saved.
                                return;
                            }
                        }
                        else
                        {
                            MessageBox.Show("Product details are incorrect. Make sure to input quantity, price, commission and income tax values.", StandardMessages.DefaultMsgBoxCaption, MessageBoxButtons.OK);

                            return;
                        }
                    }
                }

                // Reached when the product passed ConfirmProduct and is either known or was just
                // saved.
                AddLineItem();

                bindingSourceProduct.Clear();
            }
            else
            {
                MessageBox.Show("Product details are incorrect. Make sure to input quantity, price, commission and income tax values.", StandardMessages.DefaultMsgBoxCaption, MessageBoxButtons.OK);
            }

            if (String.IsNullOrEmpty(m_LineItemProductOrigin))
            {
                this.textBoxKeyword.Focus();
            }
            else
            {
                ((FormApplication)MdiParent).SetStockSearchFocus();
            }
        }

        /// <summary>
        /// Columns.Count - 2 is the Remove button column: of the twelve columns, index 10 is
        /// dataGridViewButtonRemove and index 11 is the row-version image. Adding or reordering
        /// columns moves this index. The total is recomputed after any content click.
        /// </summary>
        private void dataGridViewLineItems_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == dataGridViewLineItems.Columns.Count - 2)
            {
                // Through the binding source, so the line leaves the list that is saved (Mono's bound
                // grid drops only its own row).
                bindingSourceOrderItem.RemoveAt(e.RowIndex);
            }

            UpdateLineItemsTotal();
        }

        private void textBoxName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ConfirmProductName();
        }

        private void textBoxPrice_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ConfirmProductPrice();
        }

        private void textBoxCommission_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ConfirmProductCommission();
        }

        private void textBoxIncomeTax_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ConfirmProductIncomeTax();
        }

        /// <summary>
        /// Builds one line from the bound product and the quantity box and adds it to
        /// bindingSourceOrderItem. Each line gets a new Guid, so adding the same product twice
        /// gives two lines, not one with a larger quantity. Cost is the sales price, or zero when
        /// missing, and the discount is per unit: quantity 2, price 12.00 and discount 0.50 give
        /// 24.00 - 1.00 = 23.00 as ActualCost. The product's RowVersion is copied onto the line.
        /// </summary>
        private void AddLineItem()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new NoParamDelegate(AddLineItem));
            }
            else
            {
                Product selectedProduct = (Product)this.bindingSourceProduct.DataSource;

                decimal discount = selectedProduct.Discount.HasValue ? selectedProduct.Discount.Value : decimal.Zero;

                decimal cost = selectedProduct.SalesPrice.HasValue ? selectedProduct.SalesPrice.Value : decimal.Zero;

                decimal commission = selectedProduct.Commission.HasValue ? selectedProduct.Commission.Value : decimal.Zero;

                decimal purchaseCost = cost - ((cost / 100) * commission);

                // short.Parse throws on text that is not a short. buttonAddLineItem_Click only
                // gets here after ConfirmProduct found no quantity error.
                short quantity = short.Parse(textBoxQuantity.Text);

                OrderItem newOrderItem = new OrderItem
                {
                    UID = Guid.NewGuid(),
                    ItemID = selectedProduct.UID,
                    ItemName = selectedProduct.Name,
                    ItemCode = selectedProduct.Code,
                    Quantity = quantity,
                    Cost = selectedProduct.SalesPrice.HasValue ? selectedProduct.SalesPrice.Value : decimal.Zero,
                    Discount = selectedProduct.Discount,
                    ActualCost = (quantity * cost) - (quantity * discount),
                    RowVersion = selectedProduct.RowVersion
                };

                bindingSourceOrderItem.Add(newOrderItem);

                UpdateLineItemsTotal();
            }
        }

        /// <summary>
        /// Sums ActualCost over the order's items. OrderItems must be a List&lt;OrderItem&gt;, as
        /// the content handler sets just before calling this.
        /// </summary>
        private decimal GetLineItemsTotal(Order order)
        {
            decimal orderTotal = decimal.Zero;

            foreach (OrderItem item in (List<OrderItem>)order.OrderItems)
            {
                orderTotal += item.ActualCost;
            }

            return orderTotal;
        }

        /// <summary>
        /// Refreshes the total label from the bound lines; two lines of 23.00 and 25.50 show
        /// "48.50". In advice mode the label is left untouched.
        /// </summary>
        private void UpdateLineItemsTotal()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new NoParamDelegate(UpdateLineItemsTotal));
            }
            else
            {
                bool adviceCopyIsWanted = false;

                try
                {
                    adviceCopyIsWanted = bool.Parse(ConfigurationManager.AppSettings["OrderAdvice"]);
                }
                catch { }

                if (!adviceCopyIsWanted)
                {
                    decimal orderTotal = decimal.Zero;

                    foreach (object item in this.bindingSourceOrderItem.List)
                    {
                        orderTotal += ((OrderItem)item).ActualCost;
                    }

                    this.labelOrderTotal.Text = orderTotal.ToString("0.00");
                }
            }
        }

        #region Form Controls Events

        /// <summary>
        /// Save means Add in Create state and Edit in Update state; any other state does nothing.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (EntityPersistanceState == EntityPersistanceState.Create)
                Add();
            else
                if (EntityPersistanceState == EntityPersistanceState.Update)
                    Edit();
        }

        /// <summary>
        /// The designer also gives this button DialogResult.OK.
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// This button is the form's CancelButton, so Esc lands here as well.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            CloseForm();
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            Print();
        }

        private void buttonCopy_Click(object sender, EventArgs e)
        {
            Copy();
        }

        private void buttonReturn_Click(object sender, EventArgs e)
        {
            Return();
        }

        #endregion

        /// <summary>
        /// Empties the company, order and line-item sources but leaves the product panel; the
        /// content handler calls it before binding a loaded order.
        /// </summary>
        private void ClearOrderForm()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new NoParamDelegate(ClearOrderForm));
            }
            else
            {
                bindingSourceCompany.Clear();

                bindingSourceOrder.Clear();

                bindingSourceOrderItem.Clear();
            }
        }

        /// <summary>
        /// Sets Save, Return, Copy and Print to enable, then applies status rules when an order is
        /// bound. A blank status turns Save on, and Return as well for a numbered order, even when
        /// enable is false. A status starting with "Cancel" or "Delivered" on a numbered order
        /// turns Save and Return off even when enable is true. Any other status leaves the four
        /// buttons as set.
        /// </summary>
        private void ResetFormActions(bool enable)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new BoolParamDelegate(ResetFormActions), new object[] { enable });
            }
            else
            {
                buttonSave.Enabled = enable;
                buttonReturn.Enabled = enable;
                buttonCopy.Enabled = enable;
                buttonPrint.Enabled = enable;

                if (FormObject != null)
                {
                    if (string.IsNullOrEmpty(FormObject.Status))
                    {
                        if (FormObject.OrderNo > 0)
                            buttonReturn.Enabled = true;

                        buttonSave.Enabled = true;

                    }
                    else
                    {
                        if (FormObject.Status.StartsWith("Cancel", StringComparison.OrdinalIgnoreCase)
                            || FormObject.Status.StartsWith("Delivered", StringComparison.OrdinalIgnoreCase))
                        {
                            if (FormObject.OrderNo > 0)
                            {
                                this.buttonSave.Enabled = false;
                                this.buttonReturn.Enabled = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Header label text comes from the BusinessName setting.
        /// </summary>
        protected void DisplayBusinessName()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new NoParamDelegate(DisplayBusinessName));
            }
            else
            {
                labelBusinessName.Text = ConfigurationManager.AppSettings["BusinessName"];
            }
        }

        /// <summary>
        /// Prepares the form after it is created. The status timer is started through BeginInvoke,
        /// so it begins after Load returns. Advice mode sets the title, hides the quantity, cost,
        /// discount and total columns, and makes the product fields read-only, so products are not
        /// typed by hand. Create state binds a placeholder order and a blank product, while Update
        /// state starts reading the reference order. Both states then request the order-type and
        /// status-type lists.
        /// </summary>
        private void FormOrder_Load(object sender, EventArgs e)
        {
            this.BeginInvoke(new NoParamDelegate(this.StartStatusTimer));

            textBoxTitle.Focus();

            textBoxTitle.SelectionStart = 0;
            textBoxTitle.SelectionLength = textBoxTitle.Text.Length;

            DisplayLogo();

            DisplayBusinessName();

            bool adviceCopyIsWanted = false;

            try
            {
                adviceCopyIsWanted = bool.Parse(ConfigurationManager.AppSettings["OrderAdvice"]);
            }
            catch { }

            if (adviceCopyIsWanted)
            {
                textBoxTitle.Text = Environment.UserName;

                if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["OrderAdvisor"]))
                {
                    textBoxTitle.Text = ConfigurationManager.AppSettings["OrderAdvisor"];
                }

                quantityDataGridViewTextBoxColumn.Visible = false;
                costDataGridViewTextBoxColumn.Visible = false;
                discountDataGridViewTextBoxColumn.Visible = false;
                Total.Visible = false;

                textBoxName.ReadOnly = true;
                textBoxProductCode.ReadOnly = true;
                textBoxQuantity.ReadOnly = true;
                textBoxPrice.ReadOnly = true;
                textBoxCommission.ReadOnly = true;
                textBoxIncomeTax.ReadOnly = true;
            }

            if (EntityPersistanceState == EntityPersistanceState.Create)
            {

                // The placeholder takes the text boxes' current text and uses an empty type and
                // status, so the combo-list handlers rebind it once their lists arrive.
                FormObject = new Order
                {
                    UID = Guid.Empty,
                    Title = textBoxTitle.Text,
                    OrderType = "",
                    Status = "",
                    Company = textBoxCompany.Text,
                    Cell = textBoxCellNumber.Text,
                    OrderNo = 0,
                    Email = textBoxEmail.Text,
                    Address = textBoxAddress.Text,
                    City = textBoxCity.Text,
                    Country = textBoxCountry.Text,
                    SecretWord = "1234567890",
                    UserID = Environment.UserName
                };

                // The company source is bound to the same Order object as the order source.
                bindingSourceCompany.DataSource = FormObject;

                bindingSourceOrder.DataSource = FormObject;

                bindingSourceProduct.DataSource = new Product();

                ResetFormActions(false);
            }
            else if (EntityPersistanceState == EntityPersistanceState.Update)
            {
                // ReadAsync returns at once; the order appears only when the content handler runs.
                // The buttons are enabled before the order is known.
                OrderWCFServiceClient().ReadAsync(ReferenceOrderID);

                ResetFormActions(true);
            }

            // Both lists are requested with a null keyword; the replies fill the combos through
            // the list handlers.
            OrderTypeWCFServiceClient().ListAsync(new SearchInput { keyword = null });

            OrderStatusTypeWCFServiceClient().ListAsync(new SearchInput { keyword = null });
        }

        /// <summary>
        /// Handles the static application event for a product picked in the stock tree. Every open
        /// order form receives it, but only a visible, maximized one takes the product, together
        /// with its origin action.
        /// </summary>
        private void FormApplication_TreeStockProductEvent(object source, StockProductEventArgument stockProductEventArgument)
        {
            if (this.Visible)
            {
                if (WindowState.Equals(FormWindowState.Maximized))
                {
                    DisplayProductData(new POSApplication.Controls.ParentForms.ActionEventArgument { ActionArgument = stockProductEventArgument.Product, FormAction = stockProductEventArgument.EventOriginAction });

                }
            }
        }
    }
}
