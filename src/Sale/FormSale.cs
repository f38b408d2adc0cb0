/*
 * A sale entry form that looks up companies, products and places, and builds a sales transaction
 * through a set of WCF clients created on demand. Each client getter builds its client on the
 * first call. When the DataSecurity setting is true it builds a session client and may send an
 * "Authenticate" call; in both cases it then attaches this form's handlers. Lookups are sent
 * asynchronously, and results come back through OnContentObject, OnContentObjectList or OnObject
 * events, which pass the data on to display and reset methods. A cancel response marks the
 * transaction inactive and may then export and print, depending on AutoExport and AutoPrint.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Windows.Forms;

using System.Threading;
using System.ServiceModel;

using WindnTrees.ICRUDS;
using WindnTrees.ICRUDS.Extension;


using IDataAccess.Models.AdapterType;

using POSApplication.Models;
using POSApplication.List.Product;

namespace POSApplication.Sale
{
    public partial class FormSale : POSApplication.Controls.ParentForms.FormTransaction
    {
        private DataGridView dataGridViewLineItems;
        protected TableLayoutPanel tableLayoutPanelProduct;
        private Button buttonAddLineItem;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label2;
        private TextBox textBoxName;
        private TableLayoutPanel tableLayoutPanel11;
        private TextBox textBoxProductCode;
        private Label label4;
        private TableLayoutPanel tableLayoutPanel3;
        private Label label6;
        private TextBox textBoxPrice;
        private TableLayoutPanel tableLayoutPanel12;
        private TableLayoutPanel tableLayoutPanel14;
        private TextBox textBoxSalesTax;
        private Label label8;
        private TableLayoutPanel tableLayoutPanel15;
        private Label label9;
        private TextBox textBoxPurchaseCost;
        private TableLayoutPanel tableLayoutPanel13;
        private Label label5;
        private TextBox textBoxQuantity;
        private TableLayoutPanel tableLayoutPanel4;
        private TextBox textBoxSalesID;
        private Label label11;
        private TableLayoutPanel tableLayoutPanel2;
        private Label label10;
        private TextBox textBoxLegalID;
        private TableLayoutPanel tableLayoutPanel5;
        private Label label12;
        private ComboBox comboBoxPlace;
        private TableLayoutPanel tableLayoutPanelPayment;
        private Panel panelPaymentActions;
        private TableLayoutPanel tableLayoutPanelNewPayment;
        protected TextBox textBoxPayment;
        protected TextBox textBoxPaymentNote;
        private Panel panelNewPayment;
        private Label labelCanceled;
        private Label labelDiscount;
        private Button buttonAddPayment;
        private Label labelTotalAmount;
        private Label labelTotalPayment;
        private BindingSource bindingSourcePayment;
        private BindingSource bindingSourceStockSold;
        private BindingSource bindingSourceProduct;
        private ErrorProvider errorProviderPayment;
        private ErrorProvider errorProviderProduct;
        protected BindingSource bindingSourcePayments;
        private TextBox textBoxCommission;
        private ContextMenuStrip contextMenuStripForm;
        private ToolStripMenuItem exportMPCODFileToolStripMenuItem;
        private Panel panelBusinessName;
        private Label labelBusinessName;
        private Panel panelNewPayments;
        private Panel panelAddLineItem;
        private Panel panelQuantity;
        private DataGridViewTextBoxColumn uIDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn stockIDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn placeIDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn productIDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn stockTimeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn productNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn placeNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn legalIDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn salesIDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn quantityDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn OpenQuantity;
        private DataGridViewTextBoxColumn PackQuantity;
        private DataGridViewTextBoxColumn salesPriceDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn unitPriceDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn salesTaxDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn totalDataGridViewTextBoxColumn;
        private DataGridViewButtonColumn ColumnRemoveItem;
        private DataGridViewImageColumn rowVersionDataGridViewImageColumn;

        private object ReferenceID
        { get; set; }

        /// <summary>
        /// The sales transaction the form currently holds. The company response handler reads it to
        /// report status, and a successful cancel clears its Active flag.
        /// </summary>
        private SalesTransaction FormObject
        { get; set; }

        /// <summary>
        /// Extra print lines needed; the constructor sets it to 0.
        /// </summary>
        int AdditionalPrintingLinesRequired
        { get; set; }

        /// <summary>
        /// Null until CompanyWCFServiceClient first runs, then reused for the life of the form; the
        /// other client fields below follow the same pattern.
        /// </summary>
        private WCFServiceClient<Company> m_CompanyWCFServiceClient = null;

        private WCFServiceClient<Product> m_ProductWCFServiceClient = null;

        /// <summary>
        /// Origin passed with the last product given to ResetProductControls; null when none was
        /// given.
        /// </summary>
        private string m_LineItemProductOrigin = null;

        /// <summary>
        /// Each place list response appends to this list, and the list is then bound as the place
        /// combo box data source.
        /// </summary>
        List<Place> places = new List<Place>();
        private ErrorProvider errorProviderDiscountAmount;
        private Label label7;
        private TextBox textBoxDiscountAmount;
        private Label labelCreditAmount;
        private CheckBox checkBoxCredit;
        private Label labelQuantity;
        private TextBox textBoxQuantityPackTotal;
        private TextBox textBoxQuantityOpenPack;
        private ToolTip toolTipSalesForm;

        private WCFServiceClient<Place> m_PlaceWCFServiceClient = null;

        private WCFServiceClient<SalesTransaction> m_SalesTransactionWCFServiceClient = null;

        private WCFServiceClient<IDataAccess.Models.CODSale> m_CODSaleWCFServiceClient = null;

        private WCFServiceClient<IDataAccess.Models.AdapterType.Order> m_OrderWCFServiceClient = null;

        private WCFServiceClient<SearchInput> m_ExportWCFServiceClient = null;

        private decimal m_DiscountAmount = default(decimal);

        private bool m_ResetDiscountAmount = true;

        /// <summary>
        /// The base class receives the title, persistence state and language; referenceID is only
        /// stored.
        /// </summary>
        public FormSale(string title, POSApplication.Controls.ParentForms.EntityPersistanceState entityPersistanceState = POSApplication.Controls.ParentForms.EntityPersistanceState.Create, object referenceID = null, string language = null) : base(title, entityPersistanceState, language)
        {
            InitializeComponent();
            // Subscribed after InitializeComponent, so the handler runs against controls that
            // already exist.
            FormApplication.TreeStockProductEvent += FormApplication_TreeStockProductEvent;

            AdditionalPrintingLinesRequired = 0;

            ReferenceID = referenceID;

            // A null or empty title gives "New Sale Form" for both the window caption and the
            // title label.
            this.Text = labelFormTitle.Text = string.IsNullOrEmpty(title) ? "New Sale Form" : title;
        }

        private WCFServiceClient<Company> CompanyWCFServiceClient()
        {
            if (m_CompanyWCFServiceClient == null)
            {
                // bool.Parse throws if DataSecurity is missing or is not "true" or "false" (it
                // ignores case), so this setting must be present.
                if (bool.Parse(ConfigurationManager.AppSettings["DataSecurity"]))
                {
                    m_CompanyWCFServiceClient = new WCFSessionServiceClient<Company>(ChannelsAndBindings<Company>.GetTCPSessionChannelFactory(ChannelsAndBindingsUtil.GetServiceAddress("inventory/company")), null);

                    // Authentication is sent only when an authorized client exists and its
                    // Override is true; a null Override counts as false. The current Windows user
                    // name is the key.
                    if (FormApplication.m_AuthorizedClient != null && (FormApplication.m_AuthorizedClient.Override ?? false) == true)
                    {
                        m_CompanyWCFServiceClient.MethodSearchObject(new SearchInput { key = Environment.UserName }, "Authenticate");
                    }

                }
                else
                {
                    m_CompanyWCFServiceClient = new WCFServiceClient<Company>(ChannelsAndBindings<Company>.GetTCPChannelFactory(ChannelsAndBindingsUtil.GetServiceAddress("inventory/company")));
                }

                // Handlers are attached inside the null check, so repeated calls return the same
                // client without adding duplicate subscriptions.
                m_CompanyWCFServiceClient.OnMessage += M_CompanyWCFServiceClient_OnMessage;

                m_CompanyWCFServiceClient.OnContentObject += M_CompanyWCFServiceClient_OnContentObject;
            }

            return m_CompanyWCFServiceClient;
        }

        /// <summary>
        /// Runs when a company read completes. The content is always passed on for display, and a
        /// non-null result also reports the transaction reference, the company legal name and the
        /// line item total, but only once a transaction is loaded. The content is cast to Company.
        /// </summary>
        private void M_CompanyWCFServiceClient_OnContentObject(object contentObject, MethodEventArgs eventArgs)
        {
            DisplayCompanyData(contentObject);

            if (contentObject != null)
            {
                if (FormObject != null)
                {
                    ReportApplicationStatusEvent(new ApplicationStatus { Number = FormObject.RefNumber, Title = ((Company)contentObject).LegalName, Value = GetLineItemsTotal(FormObject) });
                }
            }
            else
            {

            }

        }

        protected override void LoadCompanyData(string reference)
        {
            // Returns at once; the company arrives later through
            // M_CompanyWCFServiceClient_OnContentObject.
            CompanyWCFServiceClient().ReadAsync(reference);
        }

        /// <summary>
        /// A non-null company is bound and its fields are locked read-only, and focus goes to the
        /// keyword box only when creating a new sale. A null company leaves the controls unchanged.
        /// </summary>
        protected override void ResetCompanyControls(object company)
        {
            if (company != null)
            {
                bindingSourceCompany.DataSource = company;

                textBoxCompany.ReadOnly = true;
                textBoxCellNumber.ReadOnly = true;
                textBoxAddress.ReadOnly = true;

                if (EntityPersistanceState == POSApplication.Controls.ParentForms.EntityPersistanceState.Create)
                {
                    textBoxKeyword.Focus();
                }
            }
        }

        private void M_CompanyWCFServiceClient_OnMessage(object message)
        {
            DisplayStatus(message);
        }

        private WCFServiceClient<Product> ProductWCFServiceClient()
        {
            if (m_ProductWCFServiceClient == null)
            {
                if (bool.Parse(ConfigurationManager.AppSettings["DataSecurity"]))
                {
                    m_ProductWCFServiceClient = new WCFSessionServiceClient<Product>(ChannelsAndBindings<Product>.GetTCPSessionChannelFactory(ChannelsAndBindingsUtil.GetServiceAddress("inventory/product")), null);

                    if (FormApplication.m_AuthorizedClient != null && (FormApplication.m_AuthorizedClient.Override ?? false) == true)
                    {
                        m_ProductWCFServiceClient.MethodSearchObject(new SearchInput { key = Environment.UserName }, "Authenticate");
                    }
                }
                else
                {
                    m_ProductWCFServiceClient = new WCFServiceClient<Product>(ChannelsAndBindings<Product>.GetTCPChannelFactory(ChannelsAndBindingsUtil.GetServiceAddress("inventory/product")));
                }

                m_ProductWCFServiceClient.OnMessage += M_ProductWCFServiceClient_OnMessage;

                m_ProductWCFServiceClient.OnContentObject += M_ProductWCFServiceClient_OnContentObject;
            }

            return m_ProductWCFServiceClient;

        }

        protected override void LoadSearchForm(object argument = null)
        {
            // Opens the product list as a modal dialog with the trimmed keyword filled in; a
            // choice comes back through FormManageProducts_OnSelect, and the using block disposes
            // the dialog after it closes.
            using (FormManageProducts form = new FormManageProducts(true))
            {
                textBoxKeyword.Text = textBoxKeyword.Text.Trim();
                form.textBoxKeyword.Text = textBoxKeyword.Text;
                form.OnSelect += FormManageProducts_OnSelect;
                form.FormClosing += FormManageProducts_FormClosing;

                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// Chooses the product search source. The Office app setting wins when present; otherwise
        /// the selected place name is used; otherwise an empty string. For example, with no Office
        /// setting and the place "Main" selected, source is "Main".
        /// </summary>
        protected override void Read(object argument = null)
        {
            string name = string.Empty;
            if (ConfigurationManager.AppSettings["Office"] != null)
            {
                name = ConfigurationManager.AppSettings["Office"];
            }
            else
            {
                if (comboBoxPlace.SelectedValue != null)
                {
                    // With DisplayMember set and no ValueMember, SelectedValue is the Place item
                    // itself, which is why this cast works.
                    name = ((Place)(comboBoxPlace.SelectedValue)).Name;
                }
            }

            // The product result arrives asynchronously through
            // M_ProductWCFServiceClient_OnContentObject.
            ProductWCFServiceClient().MethodSearchAsync(new SearchInput { source = name, key = textBoxKeyword.Text }, "GetProduct");
        }

        private void M_ProductWCFServiceClient_OnContentObject(object contentObject, MethodEventArgs eventArgs)
        {
            DisplayProductData(contentObject);
        }

        /// <summary>
        /// Origin is stored even when product is null.
        /// </summary>
        protected override void ResetProductControls(object product, string origin = null)
        {
            m_LineItemProductOrigin = origin;

            if (product == null)
            {
                // With no product, a blank Product with an empty UID and the application's default
                // sales and income tax rates is bound, so the entry fields clear while keeping the
                // default tax rates.
                bindingSourceProduct.DataSource = new Product { UID = Guid.Empty, SalesTaxRate = (double?)FormApplication.m_SalesTaxRate, IncomeTaxRate = (double?)FormApplication.m_IncomeTaxRate };
            }
            else
            {
                bindingSourceProduct.DataSource = product;

                // Focus moves to quantity with all its text selected, so typing replaces the
                // previous quantity.
                textBoxQuantity.Focus();
                textBoxQuantity.SelectionStart = 0;
                textBoxQuantity.SelectionLength = textBoxQuantity.Text.Length;

                if (product != null)
                {
                    // Open quantity is shown in parentheses only when it is positive; for example,
                    // AvailableQuantity 12 and AvailableOpenQuantity 3 show "12 (3)", while an
                    // open quantity of 0 shows "12".
                    if (((Product)product).AvailableOpenQuantity > 0)
                    {
                        labelQuantity.Text = string.Format("{0} ({1})", ((Product)product).AvailableQuantity, ((Product)product).AvailableOpenQuantity);
                        toolTipSalesForm.SetToolTip(labelQuantity, string.Format("{0} ({1}), Displays total and open quantity.", ((Product)product).AvailableQuantity, ((Product)product).AvailableOpenQuantity));
                    }
                    else
                    {
                        labelQuantity.Text = string.Format("{0}", ((Product)product).AvailableQuantity);
                        toolTipSalesForm.SetToolTip(labelQuantity, "Displays product quantity and open quantity.");
                    }
                }
            }
        }

        private void M_ProductWCFServiceClient_OnMessage(object message)
        {
            DisplayStatus(message);
        }

        /// <summary>
        /// Builds the place client the same way as the other getters, but subscribes to list
        /// results rather than single objects.
        /// </summary>
        private WCFServiceClient<Place> PlaceWCFServiceClient()
        {
            if (m_PlaceWCFServiceClient == null)
            {
                if (bool.Parse(ConfigurationManager.AppSettings["DataSecurity"]))
                {
                    m_PlaceWCFServiceClient = new WCFSessionServiceClient<Place>(ChannelsAndBindings<Place>.GetTCPSessionChannelFactory(ChannelsAndBindingsUtil.GetServiceAddress("lists/place")), null);

                    if (FormApplication.m_AuthorizedClient != null && (FormApplication.m_AuthorizedClient.Override ?? false) == true)
                    {
                        m_PlaceWCFServiceClient.MethodSearchObject(new SearchInput { key = Environment.UserName }, "Authenticate");
                    }
                }
                else
                {
                    m_PlaceWCFServiceClient = new WCFServiceClient<Place>(ChannelsAndBindings<Place>.GetTCPChannelFactory(ChannelsAndBindingsUtil.GetServiceAddress("lists/place")));
                }

                m_PlaceWCFServiceClient.OnMessage += M_PlaceWCFServiceClient_OnMessage;

                m_PlaceWCFServiceClient.OnContentObjectList += M_PlaceWCFServiceClient_OnContentObjectList;

            }

            return m_PlaceWCFServiceClient;
        }

        /// <summary>
        /// A null list is ignored. Otherwise each place is appended to the shared list before the
        /// combo box is refreshed.
        /// </summary>
        private void M_PlaceWCFServiceClient_OnContentObjectList(List<Place> contentObjectList, MethodEventArgs eventArgs)
        {
            if (contentObjectList != null)
            {
                foreach (var place in contentObjectList)
                {
                    places.Add(place);
                }

                DisplayPlacesList();
            }
        }

        private void M_PlaceWCFServiceClient_OnMessage(object message)
        {
            DisplayStatus(message);
        }

        /// <summary>
        /// Service events may arrive off the UI thread. In that case the method posts itself to the
        /// UI thread with BeginInvoke and returns, and the binding runs there.
        /// </summary>
        private void DisplayPlacesList()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new NoParamDelegate(DisplayPlacesList));
            }
            else
            {
                comboBoxPlace.DataSource = places;
                comboBoxPlace.DisplayMember = "Name";
            }
        }

        /// <summary>
        /// Also subscribes OnObject, which delivers the result of the cancel call handled below.
        /// </summary>
        private WCFServiceClient<SalesTransaction> SalesTransactionWCFServiceClient()
        {
            if (m_SalesTransactionWCFServiceClient == null)
            {
                if (bool.Parse(ConfigurationManager.AppSettings["DataSecurity"]))
                {
                    m_SalesTransactionWCFServiceClient = new WCFSessionServiceClient<SalesTransaction>(ChannelsAndBindings<SalesTransaction>.GetTCPSessionChannelFactory(ChannelsAndBindingsUtil.GetServiceAddress("inventory/salestransaction")), null);

                    if (FormApplication.m_AuthorizedClient != null && (FormApplication.m_AuthorizedClient.Override ?? false) == true)
                    {
                        m_SalesTransactionWCFServiceClient.MethodSearchObject(new SearchInput { key = Environment.UserName }, "Authenticate");
                    }
                }
                else
                {
                    m_SalesTransactionWCFServiceClient = new WCFServiceClient<SalesTransaction>(ChannelsAndBindings<SalesTransaction>.GetTCPChannelFactory(ChannelsAndBindingsUtil.GetServiceAddress("inventory/salestransaction")));

                }

                m_SalesTransactionWCFServiceClient.OnMessage += M_SalesTransactionWCFServiceClient_OnMessage;

                m_SalesTransactionWCFServiceClient.OnObject += M_SalesTransactionWCFServiceClient_OnObject;
                m_SalesTransactionWCFServiceClient.OnContentObject += M_SalesTransactionWCFServiceClient_OnContentObject;
            }

            return m_SalesTransactionWCFServiceClient;
        }

        private void M_SalesTransactionWCFServiceClient_OnObject(object contentObject, MethodEventArgs eventArgs)
        {
            // Only the response to a MethodObject call made with the "CancelSalesTransaction" target is
            // handled here. Other object responses are ignored.
            if (eventArgs.MethodType == MethodType.MethodObject)
            {
                if (eventArgs.MethodInput.Target.Equals("CancelSalesTransaction"))
                {
                    try
                    {
                        // The cancel call returns an affected record count; if the content is not
                        // an int the cast throws and the outer catch reports it as a status
                        // message.
                        int records = (int)contentObject;

                        // Only a positive count marks the form cancelled and the transaction
                        // inactive. A count of 0 changes neither, but the print step below still
                        // runs.
                        if (records > 0)
                        {
                            DisplayCancelled(true);
                            FormObject.Active = false;

                            // Like DataSecurity, AutoExport must parse as a boolean; a parse
                            // failure falls to the outer catch and skips printing.
                            if (bool.Parse(ConfigurationManager.AppSettings["AutoExport"]))
                            {
                                try
                                {
                                    ShowProcessing();
                                    // Sends the cancelled transaction's UID as the source, with a
                                    // "SalesReturn" field and the Subscription setting as key, to
                                    // the export service's "Save" method.
                                    var result = ExportWCFServiceClient().BeginMethodSearchObject(new SearchInput { key = ConfigurationManager.AppSettings["Subscription"], keywords = new List<SearchField> { new SearchField { field = "SalesReturn" } }, source = FormObject.UID.ToString() }, "Save", null, null);
                                    SetStatus("Exporting ...");
                                    // Waits on the UI thread for the export to finish, calling
                                    // DoEvents every 10 ms so the form keeps handling messages
                                    // while it waits.
                                    while (!result.IsCompleted)
                                    {
                                        Application.DoEvents();
                                        Thread.Sleep(10);
                                    }

                                    // Ending the call returns the number of exported records,
                                    // which is shown in the status text.
                                    int count = (int)ExportWCFServiceClient().EndMethodSearchObject(result);
                                    HideProcessing();
                                    SetStatus(string.Format("Export Complete. {0} records were exported.", count));
                                }
                                catch (Exception exception)
                                {
                                    HideProcessing();
                                    SetStatus(string.Format("Service is not available or busy. {0}", exception.Message));
                                }
                            }
                        }

                        // Printing depends only on AutoPrint, not on whether any records were
                        // cancelled.
                        if (bool.Parse(ConfigurationManager.AppSettings["AutoPrint"]))
                        {
                            Print(null);
                        }
                    }
                    catch (Exception exception)
                    {
                        DisplayStatus(new ActionMessage { Message = exception.Message, MethodType = eventArgs.MethodType });
                    }
                }
            }
        }
    }
}
