namespace POSApplication.Sale
{
    partial class FormSale
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The static stock event would keep calling the closed form.
                FormApplication.TreeStockProductEvent -= FormApplication_TreeStockProductEvent;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The sale's own controls, placed in the panels FormTransaction lays out: the product line
        /// in panelStockItem, the lines in panelListItems, the payments in panelPayment.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxProductCode = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxPrice = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel12 = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxCommission = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel14 = new System.Windows.Forms.TableLayoutPanel();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxSalesTax = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel15 = new System.Windows.Forms.TableLayoutPanel();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxPurchaseCost = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel13 = new System.Windows.Forms.TableLayoutPanel();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxQuantity = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.label11 = new System.Windows.Forms.Label();
            this.textBoxSalesID = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label10 = new System.Windows.Forms.Label();
            this.textBoxLegalID = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.label12 = new System.Windows.Forms.Label();
            this.comboBoxPlace = new System.Windows.Forms.ComboBox();
            this.dataGridViewLineItems = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanelProduct = new System.Windows.Forms.TableLayoutPanel();
            this.buttonAddLineItem = new System.Windows.Forms.Button();
            this.panelAddLineItem = new System.Windows.Forms.Panel();
            this.labelQuantity = new System.Windows.Forms.Label();
            this.panelQuantity = new System.Windows.Forms.Panel();
            this.textBoxQuantityOpenPack = new System.Windows.Forms.TextBox();
            this.textBoxQuantityPackTotal = new System.Windows.Forms.TextBox();
            this.panelBusinessName = new System.Windows.Forms.Panel();
            this.labelBusinessName = new System.Windows.Forms.Label();
            this.tableLayoutPanelPayment = new System.Windows.Forms.TableLayoutPanel();
            this.panelNewPayments = new System.Windows.Forms.Panel();
            this.tableLayoutPanelNewPayment = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxPayment = new System.Windows.Forms.TextBox();
            this.textBoxPaymentNote = new System.Windows.Forms.TextBox();
            this.panelNewPayment = new System.Windows.Forms.Panel();
            this.buttonAddPayment = new System.Windows.Forms.Button();
            this.panelPaymentActions = new System.Windows.Forms.Panel();
            this.labelTotalAmount = new System.Windows.Forms.Label();
            this.labelTotalPayment = new System.Windows.Forms.Label();
            this.labelDiscount = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxDiscountAmount = new System.Windows.Forms.TextBox();
            this.labelCreditAmount = new System.Windows.Forms.Label();
            this.checkBoxCredit = new System.Windows.Forms.CheckBox();
            this.labelCanceled = new System.Windows.Forms.Label();
            this.contextMenuStripForm = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.exportMPCODFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bindingSourcePayment = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSourceStockSold = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSourceProduct = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSourcePayments = new System.Windows.Forms.BindingSource(this.components);
            this.errorProviderPayment = new System.Windows.Forms.ErrorProvider(this.components);
            this.errorProviderProduct = new System.Windows.Forms.ErrorProvider(this.components);
            this.errorProviderDiscountAmount = new System.Windows.Forms.ErrorProvider(this.components);
            this.toolTipSalesForm = new System.Windows.Forms.ToolTip(this.components);
            this.uIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stockIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.placeIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.productIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stockTimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.productNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.placeNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.legalIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.salesIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.quantityDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OpenQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PackQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.salesPriceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unitPriceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.salesTaxDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.totalDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnRemoveItem = new System.Windows.Forms.DataGridViewButtonColumn();
            this.rowVersionDataGridViewImageColumn = new System.Windows.Forms.DataGridViewImageColumn();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourcePayment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceStockSold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourcePayments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLineItems)).BeginInit();
            this.SuspendLayout();
            // Binding sources and error providers
            this.bindingSourcePayment.DataSource = typeof(IDataAccess.Models.AdapterType.SalesPayment);
            this.bindingSourcePayments.DataSource = typeof(IDataAccess.Models.AdapterType.SalesPayment);
            this.bindingSourceStockSold.DataSource = typeof(IDataAccess.Models.AdapterType.StockSold);
            this.bindingSourceProduct.DataSource = typeof(IDataAccess.Models.AdapterType.Product);
            this.errorProviderPayment.ContainerControl = this;
            this.errorProviderProduct.ContainerControl = this;
            this.errorProviderDiscountAmount.ContainerControl = this;
            // Product line: one small table per field, label above box
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Text = "Name";
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Controls.Add(this.textBoxName, 0, 1);
            this.tableLayoutPanel11.ColumnCount = 1;
            this.tableLayoutPanel11.RowCount = 2;
            this.tableLayoutPanel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Text = "Code";
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel11.Controls.Add(this.label4, 0, 0);
            this.textBoxProductCode.Name = "textBoxProductCode";
            this.textBoxProductCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel11.Controls.Add(this.textBoxProductCode, 0, 1);
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.Text = "Price";
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Controls.Add(this.label6, 0, 0);
            this.textBoxPrice.Name = "textBoxPrice";
            this.textBoxPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Controls.Add(this.textBoxPrice, 0, 1);
            this.tableLayoutPanel12.ColumnCount = 1;
            this.tableLayoutPanel12.RowCount = 2;
            this.tableLayoutPanel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxCommission.Name = "textBoxCommission";
            this.textBoxCommission.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel12.Controls.Add(this.textBoxCommission, 0, 1);
            this.tableLayoutPanel14.ColumnCount = 1;
            this.tableLayoutPanel14.RowCount = 2;
            this.tableLayoutPanel14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label8.Text = "Sales Tax";
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel14.Controls.Add(this.label8, 0, 0);
            this.textBoxSalesTax.Name = "textBoxSalesTax";
            this.textBoxSalesTax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel14.Controls.Add(this.textBoxSalesTax, 0, 1);
            this.tableLayoutPanel15.ColumnCount = 1;
            this.tableLayoutPanel15.RowCount = 2;
            this.tableLayoutPanel15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label9.Text = "Cost";
            this.label9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel15.Controls.Add(this.label9, 0, 0);
            this.textBoxPurchaseCost.Name = "textBoxPurchaseCost";
            this.textBoxPurchaseCost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel15.Controls.Add(this.textBoxPurchaseCost, 0, 1);
            this.tableLayoutPanel13.ColumnCount = 1;
            this.tableLayoutPanel13.RowCount = 2;
            this.tableLayoutPanel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.Text = "Quantity";
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel13.Controls.Add(this.label5, 0, 0);
            this.textBoxQuantity.Name = "textBoxQuantity";
            this.textBoxQuantity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel13.Controls.Add(this.textBoxQuantity, 0, 1);
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label11.Text = "Sales ID";
            this.label11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Controls.Add(this.label11, 0, 0);
            this.textBoxSalesID.Name = "textBoxSalesID";
            this.textBoxSalesID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Controls.Add(this.textBoxSalesID, 0, 1);
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label10.Text = "Legal ID";
            this.label10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Controls.Add(this.label10, 0, 0);
            this.textBoxLegalID.Name = "textBoxLegalID";
            this.textBoxLegalID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Controls.Add(this.textBoxLegalID, 0, 1);
            this.tableLayoutPanel5.ColumnCount = 1;
            this.tableLayoutPanel5.RowCount = 2;
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label12.Text = "Office";
            this.label12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Controls.Add(this.label12, 0, 0);
            this.comboBoxPlace.Name = "comboBoxPlace";
            this.comboBoxPlace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Controls.Add(this.comboBoxPlace, 0, 1);
            this.textBoxName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceProduct, "Name", true));
            this.textBoxProductCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceProduct, "Code", true));
            this.textBoxPrice.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceProduct, "SalesPrice", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "0.00"));
            this.textBoxCommission.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceProduct, "Commission", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "0.00"));
            this.textBoxSalesTax.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceProduct, "SalesTax", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, "0.00", "0.00"));
            this.textBoxPurchaseCost.ReadOnly = true;
            this.textBoxQuantity.Text = "1";
            this.comboBoxPlace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.textBoxQuantityOpenPack.Name = "textBoxQuantityOpenPack";
            this.textBoxQuantityOpenPack.Text = "0";
            this.textBoxQuantityOpenPack.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBoxQuantityOpenPack.Width = 40;
            this.textBoxQuantityPackTotal.Name = "textBoxQuantityPackTotal";
            this.textBoxQuantityPackTotal.Text = "0";
            this.textBoxQuantityPackTotal.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBoxQuantityPackTotal.Width = 40;
            this.panelQuantity.Controls.Add(this.textBoxQuantityPackTotal);
            this.panelQuantity.Controls.Add(this.textBoxQuantityOpenPack);
            this.panelQuantity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolTipSalesForm.SetToolTip(this.textBoxQuantityOpenPack, "Opened units of a pack.");
            this.toolTipSalesForm.SetToolTip(this.textBoxQuantityPackTotal, "Units in a pack.");
            this.labelQuantity.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelQuantity.Width = 60;
            this.buttonAddLineItem.Name = "buttonAddLineItem";
            this.buttonAddLineItem.Text = "&Add";
            this.buttonAddLineItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAddLineItem.Controls.Add(this.buttonAddLineItem);
            this.panelAddLineItem.Controls.Add(this.labelQuantity);
            this.panelAddLineItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelProduct.ColumnCount = 6;
            this.tableLayoutPanelProduct.RowCount = 2;
            this.tableLayoutPanelProduct.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelProduct.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66F));
            this.tableLayoutPanelProduct.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66F));
            this.tableLayoutPanelProduct.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66F));
            this.tableLayoutPanelProduct.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66F));
            this.tableLayoutPanelProduct.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66F));
            this.tableLayoutPanelProduct.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66F));
            this.tableLayoutPanelProduct.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelProduct.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelProduct.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.tableLayoutPanelProduct.Controls.Add(this.tableLayoutPanel11, 1, 0);
            this.tableLayoutPanelProduct.Controls.Add(this.tableLayoutPanel3, 2, 0);
            this.tableLayoutPanelProduct.Controls.Add(this.tableLayoutPanel12, 3, 0);
            this.tableLayoutPanelProduct.Controls.Add(this.tableLayoutPanel14, 4, 0);
            this.tableLayoutPanelProduct.Controls.Add(this.tableLayoutPanel15, 5, 0);
            this.tableLayoutPanelProduct.Controls.Add(this.tableLayoutPanel13, 0, 1);
            this.tableLayoutPanelProduct.Controls.Add(this.panelQuantity, 1, 1);
            this.tableLayoutPanelProduct.Controls.Add(this.tableLayoutPanel4, 2, 1);
            this.tableLayoutPanelProduct.Controls.Add(this.tableLayoutPanel2, 3, 1);
            this.tableLayoutPanelProduct.Controls.Add(this.tableLayoutPanel5, 4, 1);
            this.tableLayoutPanelProduct.Controls.Add(this.panelAddLineItem, 5, 1);
            this.panelStockItem.Controls.Add(this.tableLayoutPanelProduct);
            // Lines
            this.dataGridViewLineItems.AllowUserToAddRows = false;
            this.dataGridViewLineItems.AutoGenerateColumns = false;
            this.dataGridViewLineItems.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewLineItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewLineItems.Name = "dataGridViewLineItems";
            this.dataGridViewLineItems.ReadOnly = true;
            this.dataGridViewLineItems.DataSource = this.bindingSourceStockSold;
            this.uIDDataGridViewTextBoxColumn.DataPropertyName = "UID";
            this.uIDDataGridViewTextBoxColumn.HeaderText = "UID";
            this.uIDDataGridViewTextBoxColumn.Name = "uIDDataGridViewTextBoxColumn";
            this.uIDDataGridViewTextBoxColumn.Visible = false;
            this.stockIDDataGridViewTextBoxColumn.DataPropertyName = "StockID";
            this.stockIDDataGridViewTextBoxColumn.HeaderText = "Stock";
            this.stockIDDataGridViewTextBoxColumn.Name = "stockIDDataGridViewTextBoxColumn";
            this.stockIDDataGridViewTextBoxColumn.Visible = false;
            this.placeIDDataGridViewTextBoxColumn.DataPropertyName = "PlaceID";
            this.placeIDDataGridViewTextBoxColumn.HeaderText = "Place";
            this.placeIDDataGridViewTextBoxColumn.Name = "placeIDDataGridViewTextBoxColumn";
            this.placeIDDataGridViewTextBoxColumn.Visible = false;
            this.productIDDataGridViewTextBoxColumn.DataPropertyName = "ProductID";
            this.productIDDataGridViewTextBoxColumn.HeaderText = "Product";
            this.productIDDataGridViewTextBoxColumn.Name = "productIDDataGridViewTextBoxColumn";
            this.productIDDataGridViewTextBoxColumn.Visible = false;
            this.stockTimeDataGridViewTextBoxColumn.DataPropertyName = "StockTime";
            this.stockTimeDataGridViewTextBoxColumn.HeaderText = "Time";
            this.stockTimeDataGridViewTextBoxColumn.Name = "stockTimeDataGridViewTextBoxColumn";
            this.stockTimeDataGridViewTextBoxColumn.Visible = false;
            this.productNameDataGridViewTextBoxColumn.DataPropertyName = "ProductName";
            this.productNameDataGridViewTextBoxColumn.HeaderText = "Product";
            this.productNameDataGridViewTextBoxColumn.Name = "productNameDataGridViewTextBoxColumn";
            this.placeNameDataGridViewTextBoxColumn.DataPropertyName = "PlaceName";
            this.placeNameDataGridViewTextBoxColumn.HeaderText = "Office";
            this.placeNameDataGridViewTextBoxColumn.Name = "placeNameDataGridViewTextBoxColumn";
            this.legalIDDataGridViewTextBoxColumn.DataPropertyName = "LegalID";
            this.legalIDDataGridViewTextBoxColumn.HeaderText = "Legal ID";
            this.legalIDDataGridViewTextBoxColumn.Name = "legalIDDataGridViewTextBoxColumn";
            this.salesIDDataGridViewTextBoxColumn.DataPropertyName = "SalesID";
            this.salesIDDataGridViewTextBoxColumn.HeaderText = "Sales ID";
            this.salesIDDataGridViewTextBoxColumn.Name = "salesIDDataGridViewTextBoxColumn";
            this.quantityDataGridViewTextBoxColumn.DataPropertyName = "Quantity";
            this.quantityDataGridViewTextBoxColumn.HeaderText = "Quantity";
            this.quantityDataGridViewTextBoxColumn.Name = "quantityDataGridViewTextBoxColumn";
            this.OpenQuantity.DataPropertyName = "OpenQuantity";
            this.OpenQuantity.HeaderText = "Open";
            this.OpenQuantity.Name = "OpenQuantity";
            this.PackQuantity.DataPropertyName = "PackQuantity";
            this.PackQuantity.HeaderText = "Pack";
            this.PackQuantity.Name = "PackQuantity";
            this.salesPriceDataGridViewTextBoxColumn.DataPropertyName = "SalesPrice";
            this.salesPriceDataGridViewTextBoxColumn.HeaderText = "Price";
            this.salesPriceDataGridViewTextBoxColumn.Name = "salesPriceDataGridViewTextBoxColumn";
            this.unitPriceDataGridViewTextBoxColumn.DataPropertyName = "UnitPrice";
            this.unitPriceDataGridViewTextBoxColumn.HeaderText = "Unit Cost";
            this.unitPriceDataGridViewTextBoxColumn.Name = "unitPriceDataGridViewTextBoxColumn";
            this.unitPriceDataGridViewTextBoxColumn.Visible = false;
            this.salesTaxDataGridViewTextBoxColumn.DataPropertyName = "SalesTax";
            this.salesTaxDataGridViewTextBoxColumn.HeaderText = "Sales Tax";
            this.salesTaxDataGridViewTextBoxColumn.Name = "salesTaxDataGridViewTextBoxColumn";
            this.totalDataGridViewTextBoxColumn.DataPropertyName = "Total";
            this.totalDataGridViewTextBoxColumn.HeaderText = "Total";
            this.totalDataGridViewTextBoxColumn.Name = "totalDataGridViewTextBoxColumn";
            this.ColumnRemoveItem.HeaderText = "";
            this.ColumnRemoveItem.Name = "ColumnRemoveItem";
            this.ColumnRemoveItem.Text = "Remove";
            this.ColumnRemoveItem.UseColumnTextForButtonValue = true;
            this.rowVersionDataGridViewImageColumn.DataPropertyName = "RowVersion";
            this.rowVersionDataGridViewImageColumn.Name = "rowVersionDataGridViewImageColumn";
            this.rowVersionDataGridViewImageColumn.Visible = false;
            this.dataGridViewLineItems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.uIDDataGridViewTextBoxColumn,
            this.stockIDDataGridViewTextBoxColumn,
            this.placeIDDataGridViewTextBoxColumn,
            this.productIDDataGridViewTextBoxColumn,
            this.stockTimeDataGridViewTextBoxColumn,
            this.productNameDataGridViewTextBoxColumn,
            this.placeNameDataGridViewTextBoxColumn,
            this.legalIDDataGridViewTextBoxColumn,
            this.salesIDDataGridViewTextBoxColumn,
            this.quantityDataGridViewTextBoxColumn,
            this.OpenQuantity,
            this.PackQuantity,
            this.salesPriceDataGridViewTextBoxColumn,
            this.unitPriceDataGridViewTextBoxColumn,
            this.salesTaxDataGridViewTextBoxColumn,
            this.totalDataGridViewTextBoxColumn,
            this.ColumnRemoveItem,
            this.rowVersionDataGridViewImageColumn});
            this.panelListItems.Controls.Add(this.dataGridViewLineItems);
            // Business name beside the title
            this.labelBusinessName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelBusinessName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.panelBusinessName.Controls.Add(this.labelBusinessName);
            this.panelBusinessName.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelBusinessName.Width = 300;
            this.panelTitle.Controls.Add(this.panelBusinessName);
            // Payments: a new payment on the left, the totals on the right
            this.textBoxPayment.Name = "textBoxPayment";
            this.textBoxPayment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxPaymentNote.Name = "textBoxPaymentNote";
            this.textBoxPaymentNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxPaymentNote.Text = "Cash";
            this.toolTipSalesForm.SetToolTip(this.textBoxPayment, "Amount paid.");
            this.toolTipSalesForm.SetToolTip(this.textBoxPaymentNote, "How it was paid.");
            this.buttonAddPayment.Name = "buttonAddPayment";
            this.buttonAddPayment.Text = "Add &Payment";
            this.buttonAddPayment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelNewPayment.Controls.Add(this.buttonAddPayment);
            this.panelNewPayment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelNewPayment.ColumnCount = 1;
            this.tableLayoutPanelNewPayment.RowCount = 3;
            this.tableLayoutPanelNewPayment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelNewPayment.Controls.Add(this.textBoxPayment, 0, 0);
            this.tableLayoutPanelNewPayment.Controls.Add(this.textBoxPaymentNote, 0, 1);
            this.tableLayoutPanelNewPayment.Controls.Add(this.panelNewPayment, 0, 2);
            this.panelNewPayments.Controls.Add(this.tableLayoutPanelNewPayment);
            this.panelNewPayments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label7.Text = "Discount";
            this.textBoxDiscountAmount.Text = "0";
            this.labelCanceled.Name = "labelCanceled";
            this.labelCanceled.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPaymentActions.Controls.Add(this.labelCanceled);
            this.labelCreditAmount.Name = "labelCreditAmount";
            this.labelCreditAmount.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPaymentActions.Controls.Add(this.labelCreditAmount);
            this.checkBoxCredit.Name = "checkBoxCredit";
            this.checkBoxCredit.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPaymentActions.Controls.Add(this.checkBoxCredit);
            this.textBoxDiscountAmount.Name = "textBoxDiscountAmount";
            this.textBoxDiscountAmount.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPaymentActions.Controls.Add(this.textBoxDiscountAmount);
            this.label7.Name = "label7";
            this.label7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPaymentActions.Controls.Add(this.label7);
            this.labelDiscount.Name = "labelDiscount";
            this.labelDiscount.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPaymentActions.Controls.Add(this.labelDiscount);
            this.labelTotalPayment.Name = "labelTotalPayment";
            this.labelTotalPayment.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPaymentActions.Controls.Add(this.labelTotalPayment);
            this.labelTotalAmount.Name = "labelTotalAmount";
            this.labelTotalAmount.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPaymentActions.Controls.Add(this.labelTotalAmount);
            this.checkBoxCredit.Text = "Credit";
            this.labelCanceled.ForeColor = System.Drawing.Color.Red;
            this.labelCanceled.Visible = false;
            this.labelCanceled.Text = "CANCELED";
            this.panelPaymentActions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPaymentActions.AutoScroll = true;
            this.tableLayoutPanelPayment.ColumnCount = 2;
            this.tableLayoutPanelPayment.RowCount = 1;
            this.tableLayoutPanelPayment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelPayment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelPayment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelPayment.Controls.Add(this.panelNewPayments, 0, 0);
            this.tableLayoutPanelPayment.Controls.Add(this.panelPaymentActions, 1, 0);
            this.panelPayment.Controls.Add(this.tableLayoutPanelPayment);
            // Form
            this.exportMPCODFileToolStripMenuItem.Text = "Send to &COD";
            this.contextMenuStripForm.Items.Add(this.exportMPCODFileToolStripMenuItem);
            this.ContextMenuStrip = this.contextMenuStripForm;
            this.Name = "FormSale";
            this.Load += new System.EventHandler(this.FormSale_Load);
            this.buttonAddPayment.Click += new System.EventHandler(this.buttonAddPayment_Click);
            this.textBoxPaymentNote.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxPaymentNote_Validating);
            this.textBoxPayment.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxPayment_Validating);
            this.textBoxPayment.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxPayment_KeyUp);
            this.buttonAddLineItem.Click += new System.EventHandler(this.buttonAddLineItem_Click);
            this.textBoxName.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxName_Validating);
            this.textBoxQuantity.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxQuantity_Validating);
            this.textBoxPrice.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxPrice_Validating);
            this.textBoxCommission.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxCommission_Validating);
            this.textBoxSalesTax.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxSalesTax_Validating);
            this.comboBoxPlace.Validating += new System.ComponentModel.CancelEventHandler(this.comboBoxPlace_Validating);
            this.dataGridViewLineItems.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewLineItems_CellContentClick);
            this.textBoxQuantity.Leave += new System.EventHandler(this.textBoxQuantity_Leave);
            this.textBoxPrice.Leave += new System.EventHandler(this.textBoxPrice_Leave);
            this.textBoxCommission.Leave += new System.EventHandler(this.textBoxCommission_Leave);
            this.exportMPCODFileToolStripMenuItem.Click += new System.EventHandler(this.exportMPCODFileToolStripMenuItem_Click);
            this.textBoxQuantity.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxQuantity_KeyUp);
            this.textBoxQuantityOpenPack.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxQuantityOpenPack_KeyUp);
            this.textBoxQuantityPackTotal.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxQuantityPackTotal_KeyUp);
            this.checkBoxCredit.CheckStateChanged += new System.EventHandler(this.checkBoxCredit_CheckStateChanged);
            this.textBoxDiscountAmount.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxDiscountAmount_Validating);
            this.textBoxDiscountAmount.Leave += new System.EventHandler(this.textBoxDiscountAmount_Leave);
            this.textBoxPrice.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxPrice_KeyUp);
            this.textBoxLegalID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxLegalID_KeyUp);
            this.textBoxSalesID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxSalesID_KeyUp);
            this.labelDiscount.DoubleClick += new System.EventHandler(this.labelDiscount_DoubleClick);
            this.labelDiscount.Click += new System.EventHandler(this.labelDiscount_Click);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourcePayment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceStockSold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourcePayments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLineItems)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
