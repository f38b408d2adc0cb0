/*
 * Builds the main MDI window: menus open list, sale, order, purchase and export windows inside it,
 * a left tab searches products, and the status bar shows messages and a find box. A stock search
 * lazily creates one product service client whose list callback refills the tree, and picking a
 * node raises the static TreeStockProductEvent. Transaction windows report back through
 * ApplicationStatusEvent to the status label, and the find box calls a public Find on the active
 * child by reflection.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Windows.Forms;
using IDataAccess.Models.AdapterType;
using POSApplication.Controls.ParentForms;
using WindnTrees.ICRUDS;
using WindnTrees.ICRUDS.Extension;

namespace POSApplication
{
    /// <summary>
    /// The main window: the MDI parent of every form of the application, with the stock tab that
    /// hands products to the transaction windows.
    /// </summary>
    public class FormApplication : Form
    {
        /// <summary>
        /// The signed-in client; no sign-in is made by this program, so it stays null.
        /// </summary>
        public static AuthorizedClient m_AuthorizedClient = null;

        /// <summary>
        /// Raised with the product picked in the stock tree.
        /// </summary>
        public static event TreeStockProductDelegate TreeStockProductEvent;

        /// <summary>
        /// The tax rates a placeholder product carries when a code finds no product; nothing in
        /// these files sets them.
        /// </summary>
        public static double m_SalesTaxRate = 0;
        public static double m_IncomeTaxRate = 0;

        /// <summary>
        /// Created on the first stock search by ProductWCFServiceClient and reused afterwards, so
        /// its handlers are attached only once.
        /// </summary>
        private WCFServiceClient<Product> m_ProductWCFServiceClient = null;

        internal MenuStrip menuStripMain;
        internal ToolStripMenuItem fileToolStripMenuItem;
        internal ToolStripMenuItem listsToolStripMenuItem;
        internal ToolStripMenuItem salesToolStripMenuItem;
        internal ToolStripMenuItem purchasesToolStripMenuItem;
        internal ToolStripMenuItem ordersToolStripMenuItem;
        internal ToolStripMenuItem windowToolStripMenuItem;
        internal ToolStripTextBox toolStripTextBoxFind;
        internal StatusStrip statusStripMain;
        internal ToolStripStatusLabel toolStripStatusLabelMain;
        internal ToolStripStatusLabel toolStripStatusLabelFBR;
        internal TabControl tabControlStock;
        internal TabPage tabPageStock;
        internal TextBox textBoxStockKeyword;
        internal TreeView treeViewStock;

        public FormApplication()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows a child window inside the main window.
        /// </summary>
        internal Form ShowChild(Form form)
        {
            // MdiParent is set before Show so the form opens inside this window; returning the
            // form lets OpenList maximize it once it is shown.
            form.MdiParent = this;
            form.Show();
            return form;
        }

        /// <summary>
        /// Opens the report the object describes in a report window.
        /// </summary>
        public void DisplayReport(FormApplicationReportObject reportObject)
        {
            ShowChild(new FormReport(null, reportObject.m_ReportPath, reportObject.m_ReportDatasources, reportObject.m_ReportParameters, reportObject.m_LineRecords));
        }

        public void SetStockSearchFocus()
        {
            // The tab is selected first because a control on a hidden tab page cannot take focus.
            SelectStockTab();
            textBoxStockKeyword.Focus();
        }

        public void SelectStockTab()
        {
            tabControlStock.SelectedTab = tabPageStock;
        }

        private WCFServiceClient<Product> ProductWCFServiceClient()
        {
            if (m_ProductWCFServiceClient == null)
            {
                // bool.Parse throws when the DataSecurity setting is missing or is not "true" or
                // "false"; true gives a session channel and false a plain TCP channel, both to the
                // inventory/product address.
                if (bool.Parse(ConfigurationManager.AppSettings["DataSecurity"]))
                {
                    m_ProductWCFServiceClient = new WCFSessionServiceClient<Product>(ChannelsAndBindings<Product>.GetTCPSessionChannelFactory(ChannelsAndBindingsUtil.GetServiceAddress("inventory/product")));
                    if (m_AuthorizedClient != null && (m_AuthorizedClient.Override ?? false))
                        m_ProductWCFServiceClient.MethodSearchObject(new SearchInput { key = Environment.UserName }, "Authenticate");
                }
                else
                    m_ProductWCFServiceClient = new WCFServiceClient<Product>(ChannelsAndBindings<Product>.GetTCPChannelFactory(ChannelsAndBindingsUtil.GetServiceAddress("inventory/product")));
                // Subscribing inside the null check keeps one handler per event; a message that is
                // not an ActionMessage makes the cast throw.
                m_ProductWCFServiceClient.OnContentObjectList += M_ProductWCFServiceClient_OnContentObjectList;
                m_ProductWCFServiceClient.OnMessage += message => toolStripStatusLabelMain.Text = ((ActionMessage)message).Message;
            }
            return m_ProductWCFServiceClient;
        }

        /// <summary>
        /// Fills the stock tree with the products found, each under its name.
        /// </summary>
        private void M_ProductWCFServiceClient_OnContentObjectList(List<Product> contentObjectList, MethodEventArgs eventArgs)
        {
            // Clearing first makes each result replace the last, and a null list leaves the tree
            // empty. A product named Tea with code T1 becomes the node "Tea (T1)", carrying the
            // product in Tag.
            treeViewStock.Nodes.Clear();
            foreach (var product in contentObjectList ?? new List<Product>())
                treeViewStock.Nodes.Add(new TreeNode(string.Format("{0} ({1})", product.Name, product.Code)) { Tag = product });
        }

        private void textBoxStockKeyword_KeyUp(object sender, KeyEventArgs e)
        {
            // Return sends an asynchronous search for page 1 with size 100, and the tree fills
            // later in the callback; Down moves focus to the tree so the arrow keys then walk its
            // nodes.
            if (e.KeyCode == Keys.Return)
                ProductWCFServiceClient().ListAsync(new SearchInput { keyword = textBoxStockKeyword.Text, page = 1, size = 100 });
            else if (e.KeyCode == Keys.Down)
                treeViewStock.Focus();
        }

        /// <summary>
        /// Hands the product of the node to the transaction windows.
        /// </summary>
        private void PickStockNode(TreeNode node)
        {
            // Nodes without a Tag are ignored; because the event is static, every window that
            // subscribed receives the product, tagged with the origin "StockTree".
            if (node != null && node.Tag != null)
                TreeStockProductEvent?.Invoke(this, new StockProductEventArgument { Product = node.Tag, EventOriginAction = "StockTree" });
        }

        /// <summary>
        /// Shows the number, title and value a transaction window reports.
        /// </summary>
        private void Transaction_ApplicationStatusEvent(object source, ObjectEventArgument e)
        {
            var status = (Models.ApplicationStatus)e.Value;
            // e.Value must be an ApplicationStatus or the cast throws. Number 12, Title Sale and
            // Value 1500 show "12 Sale: 1,500.00" under an English culture, while a Number of 0 or
            // less shows "Ready.".
            toolStripStatusLabelMain.Text = status.Number > 0 ? string.Format("{0} {1}: {2:N2}", status.Number, status.Title, status.Value) : "Ready.";
        }

        /// <summary>
        /// Shows the sale's tax-office invoicing fields in their own place in the status bar.
        /// </summary>
        public void DisplayFBRInvoicing(SalesTransaction salesTransaction)
        {
            if (salesTransaction != null && !string.IsNullOrEmpty(salesTransaction.IntegrationNumber1))
                toolStripStatusLabelFBR.Text = string.Format("FBR {0}: {1} {2}", salesTransaction.IntegrationNumber1, salesTransaction.InvoiceType, salesTransaction.PaymentMode);
        }

        /// <summary>
        /// Opens the sale form, for a new sale or for the sale of the given reference number.
        /// </summary>
        private void OpenSale(EntityPersistanceState state, object referenceID)
        {
            var sale = new Sale.FormSale(state == EntityPersistanceState.Create ? "New Sale Form" : "Sale Form", state, referenceID);
            sale.ApplicationStatusEvent += Transaction_ApplicationStatusEvent;
            OpenList(sale);
        }

        /// <summary>
        /// Hands the keyword to the active window's public Find, where it has one.
        /// </summary>
        private void toolStripTextBoxFind_KeyUp(object sender, KeyEventArgs e)
        {
            // The Find that is found is invoked with the keyword as its only argument, so it must
            // take a single string; any other key, no active child, or a child without a public
            // Find does nothing.
            var find = e.KeyCode == Keys.Return && ActiveMdiChild != null ? ActiveMdiChild.GetType().GetMethod("Find") : null;
            if (find != null)
                find.Invoke(ActiveMdiChild, new object[] { toolStripTextBoxFind.Text });
        }

        private void OpenList(Form form)
        {
            ShowChild(form).WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Controls added later dock first in Windows Forms, so the menu, added last, takes the
        /// whole top edge, then the status strip takes the bottom and the stock tab the left; in
        /// the tab page the keyword box likewise docks at the top before the tree fills the rest. A
        /// sale picked in Sales List opens in the Update state, with the action's argument as its
        /// reference.
        /// </summary>
        private void InitializeComponent()
        {
            menuStripMain = new MenuStrip();
            fileToolStripMenuItem = new ToolStripMenuItem("&File");
            listsToolStripMenuItem = new ToolStripMenuItem("&Lists");
            salesToolStripMenuItem = new ToolStripMenuItem("&Sales");
            purchasesToolStripMenuItem = new ToolStripMenuItem("&Purchases");
            ordersToolStripMenuItem = new ToolStripMenuItem("&Orders");
            windowToolStripMenuItem = new ToolStripMenuItem("&Window");
            toolStripTextBoxFind = new ToolStripTextBox { Name = "toolStripTextBoxFind", ToolTipText = "Find in the active window", AutoSize = false, Width = 150 };
            statusStripMain = new StatusStrip();
            toolStripStatusLabelMain = new ToolStripStatusLabel("Ready.");
            toolStripStatusLabelFBR = new ToolStripStatusLabel();
            tabControlStock = new TabControl { Dock = DockStyle.Left, Width = 240 };
            tabPageStock = new TabPage("Stock");
            textBoxStockKeyword = new TextBox { Dock = DockStyle.Top, Name = "textBoxStockKeyword" };
            treeViewStock = new TreeView { Dock = DockStyle.Fill, Name = "treeViewStock" };

            fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
            {
                new ToolStripMenuItem("&Export", null, (s, e) => ShowChild(new Export.FormExport())),
                new ToolStripMenuItem("E&xit", null, (s, e) => Close())
            });
            listsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
            {
                new ToolStripMenuItem("&Companies", null, (s, e) => OpenList(new List.Company.FormManageCompanies(false))),
                new ToolStripMenuItem("&Products", null, (s, e) => OpenList(new List.Product.FormManageProducts(false))),
                new ToolStripMenuItem("Counter &Stations", null, (s, e) => OpenList(new List.CounterStation.FormManageCounterStation())),
                new ToolStripMenuItem("&Expense Types", null, (s, e) => OpenList(new List.ExpenseType.FormManageExpenseType())),
                new ToolStripMenuItem("Stock &Batches", null, (s, e) => OpenList(new StockBatch.FormManageStockBatch())),
                new ToolStripMenuItem("Station &Tokens", null, (s, e) => OpenList(new Token.FormManageStationToken()))
            });
            salesToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
            {
                new ToolStripMenuItem("Sales &Register", null, (s, e) =>
                {
                    var register = new Sale.FormSaleRegister("Sales Register");
                    register.ApplicationStatusEvent += Transaction_ApplicationStatusEvent;
                    OpenList(register);
                }),
                new ToolStripMenuItem("&New Sale", null, (s, e) => OpenSale(EntityPersistanceState.Create, null)),
                new ToolStripMenuItem("Sales &List", null, (s, e) =>
                {
                    var sales = new Sale.FormSalesTransaction();
                    sales.OnAction += (source, action) => OpenSale(EntityPersistanceState.Update, action.ActionArgument);
                    OpenList(sales);
                }),
                new ToolStripMenuItem("&COD Sales", null, (s, e) => OpenList(new Sale.FormManageCOD()))
            });
            ordersToolStripMenuItem.DropDownItems.Add(new ToolStripMenuItem("&Customer Order", null, (s, e) =>
            {
                var order = new Order.FormOrder("Order Form", EntityPersistanceState.Create);
                order.ApplicationStatusEvent += Transaction_ApplicationStatusEvent;
                OpenList(order);
            }));
            purchasesToolStripMenuItem.DropDownItems.Add(new ToolStripMenuItem("Purchases &List", null, (s, e) => OpenList(new Purchase.FormStockTransaction())));
            menuStripMain.Items.AddRange(new ToolStripItem[] { fileToolStripMenuItem, listsToolStripMenuItem, salesToolStripMenuItem, ordersToolStripMenuItem, purchasesToolStripMenuItem, windowToolStripMenuItem });
            menuStripMain.MdiWindowListItem = windowToolStripMenuItem;
            statusStripMain.Items.AddRange(new ToolStripItem[] { toolStripStatusLabelMain, toolStripStatusLabelFBR, toolStripTextBoxFind });
            tabPageStock.Controls.Add(treeViewStock);
            tabPageStock.Controls.Add(textBoxStockKeyword);
            tabControlStock.TabPages.Add(tabPageStock);

            textBoxStockKeyword.KeyUp += textBoxStockKeyword_KeyUp;
            toolStripTextBoxFind.KeyUp += toolStripTextBoxFind_KeyUp;
            treeViewStock.NodeMouseDoubleClick += (s, e) => PickStockNode(e.Node);
            treeViewStock.KeyUp += (s, e) => { if (e.KeyCode == Keys.Return) PickStockNode(treeViewStock.SelectedNode); };

            IsMdiContainer = true;
            MainMenuStrip = menuStripMain;
            Controls.Add(tabControlStock);
            Controls.Add(statusStripMain);
            Controls.Add(menuStripMain);
            ClientSize = new System.Drawing.Size(1024, 700);
            StartPosition = FormStartPosition.CenterScreen;
            Text = POSApplication.Controls.StandardMessages.DefaultMsgBoxCaption;
        }
    }
}
