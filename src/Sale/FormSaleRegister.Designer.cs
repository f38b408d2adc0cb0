namespace POSApplication.Sale
{
    partial class FormSaleRegister
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The static stock event and the status timer would keep calling the closed form.
                FormApplication.TreeStockProductEvent -= FormApplication_TreeStockProductEvent;
                StopStatusTimer();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSaleRegister));
            this.panelQuantityCost = new System.Windows.Forms.Panel();
            this.textBoxTotalSalesPrice = new System.Windows.Forms.TextBox();
            this.textBoxTotalQuantity = new System.Windows.Forms.TextBox();
            this.labelSeparator = new System.Windows.Forms.Label();
            this.panelCodeQuantity = new System.Windows.Forms.Panel();
            this.tableLayoutPanelCodeQuantity = new System.Windows.Forms.TableLayoutPanel();
            this.labelQuantity = new System.Windows.Forms.Label();
            this.buttonAddLineItem = new System.Windows.Forms.Button();
            this.textBoxQuantity = new System.Windows.Forms.TextBox();
            this.labelProductCode = new System.Windows.Forms.Label();
            this.textBoxProductCode = new System.Windows.Forms.TextBox();
            this.panelProduct = new System.Windows.Forms.Panel();
            this.textBoxProductName = new System.Windows.Forms.TextBox();
            this.textBoxProductPrice = new System.Windows.Forms.TextBox();
            this.panelActions = new System.Windows.Forms.Panel();
            this.buttonDiscount = new System.Windows.Forms.Button();
            this.labelTotal = new System.Windows.Forms.Label();
            this.labelDiscountTotal = new System.Windows.Forms.Label();
            this.buttonPrint = new System.Windows.Forms.Button();
            this.labelStatus = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.labelSeprator2 = new System.Windows.Forms.Label();
            this.checkBoxAutoprint = new System.Windows.Forms.CheckBox();
            this.buttonNewCash1 = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.panelSaleItems = new System.Windows.Forms.Panel();
            this.dataGridViewSaleItems = new System.Windows.Forms.DataGridView();
            this.bindingSourceStockSold = new System.Windows.Forms.BindingSource(this.components);
            this.toolTipForm = new System.Windows.Forms.ToolTip(this.components);
            this.statusStripSalesRegister = new System.Windows.Forms.StatusStrip();
            this.statusBarText = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBarForm = new System.Windows.Forms.ToolStripProgressBar();
            this.bindingSourceEntity = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSourceCompany = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSourceProduct = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSourcePayment = new System.Windows.Forms.BindingSource(this.components);
            this.serialNumberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.productNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.quantityDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OpenQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.salesPriceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalesTax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OtherTax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TotalDiscount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.totalDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelQuantityCost.SuspendLayout();
            this.panelCodeQuantity.SuspendLayout();
            this.tableLayoutPanelCodeQuantity.SuspendLayout();
            this.panelProduct.SuspendLayout();
            this.panelActions.SuspendLayout();
            this.panelSaleItems.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSaleItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceStockSold)).BeginInit();
            this.statusStripSalesRegister.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceEntity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceCompany)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourcePayment)).BeginInit();
            this.SuspendLayout();
            // 
            // panelQuantityCost
            // 
            this.panelQuantityCost.Controls.Add(this.textBoxTotalSalesPrice);
            this.panelQuantityCost.Controls.Add(this.textBoxTotalQuantity);
            this.panelQuantityCost.Controls.Add(this.labelSeparator);
            this.panelQuantityCost.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelQuantityCost.Location = new System.Drawing.Point(0, 0);
            this.panelQuantityCost.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.panelQuantityCost.Name = "panelQuantityCost";
            this.panelQuantityCost.Size = new System.Drawing.Size(667, 80);
            this.panelQuantityCost.TabIndex = 0;
            // 
            // textBoxTotalSalesPrice
            // 
            this.textBoxTotalSalesPrice.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxTotalSalesPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxTotalSalesPrice.Font = new System.Drawing.Font("Arial Narrow", 48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxTotalSalesPrice.Location = new System.Drawing.Point(167, 0);
            this.textBoxTotalSalesPrice.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.textBoxTotalSalesPrice.MaxLength = 20;
            this.textBoxTotalSalesPrice.Multiline = true;
            this.textBoxTotalSalesPrice.Name = "textBoxTotalSalesPrice";
            this.textBoxTotalSalesPrice.ReadOnly = true;
            this.textBoxTotalSalesPrice.Size = new System.Drawing.Size(500, 79);
            this.textBoxTotalSalesPrice.TabIndex = 1;
            this.textBoxTotalSalesPrice.TabStop = false;
            this.textBoxTotalSalesPrice.Text = "Rs0";
            this.textBoxTotalSalesPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTipForm.SetToolTip(this.textBoxTotalSalesPrice, "Total, double click to enter credit sale amount.");
            this.textBoxTotalSalesPrice.DoubleClick += new System.EventHandler(this.textBoxTotalSalesPrice_DoubleClick);
            this.textBoxTotalSalesPrice.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxTotalSalesPrice_KeyUp);
            // 
            // textBoxTotalQuantity
            // 
            this.textBoxTotalQuantity.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxTotalQuantity.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBoxTotalQuantity.Font = new System.Drawing.Font("Arial Narrow", 40F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxTotalQuantity.Location = new System.Drawing.Point(0, 0);
            this.textBoxTotalQuantity.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.textBoxTotalQuantity.MaxLength = 6;
            this.textBoxTotalQuantity.Multiline = true;
            this.textBoxTotalQuantity.Name = "textBoxTotalQuantity";
            this.textBoxTotalQuantity.ReadOnly = true;
            this.textBoxTotalQuantity.Size = new System.Drawing.Size(167, 79);
            this.textBoxTotalQuantity.TabIndex = 0;
            this.textBoxTotalQuantity.TabStop = false;
            this.textBoxTotalQuantity.Text = "0";
            this.toolTipForm.SetToolTip(this.textBoxTotalQuantity, "Total Quantity");
            // 
            // labelSeparator
            // 
            this.labelSeparator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelSeparator.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelSeparator.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelSeparator.Location = new System.Drawing.Point(0, 79);
            this.labelSeparator.Name = "labelSeparator";
            this.labelSeparator.Size = new System.Drawing.Size(667, 1);
            this.labelSeparator.TabIndex = 2;
            // 
            // panelCodeQuantity
            // 
            this.panelCodeQuantity.Controls.Add(this.tableLayoutPanelCodeQuantity);
            this.panelCodeQuantity.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCodeQuantity.Location = new System.Drawing.Point(0, 80);
            this.panelCodeQuantity.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.panelCodeQuantity.Name = "panelCodeQuantity";
            this.panelCodeQuantity.Size = new System.Drawing.Size(667, 90);
            this.panelCodeQuantity.TabIndex = 1;
            // 
            // tableLayoutPanelCodeQuantity
            // 
            this.tableLayoutPanelCodeQuantity.ColumnCount = 3;
            this.tableLayoutPanelCodeQuantity.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanelCodeQuantity.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanelCodeQuantity.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanelCodeQuantity.Controls.Add(this.labelQuantity, 1, 0);
            this.tableLayoutPanelCodeQuantity.Controls.Add(this.buttonAddLineItem, 2, 1);
            this.tableLayoutPanelCodeQuantity.Controls.Add(this.textBoxQuantity, 1, 1);
            this.tableLayoutPanelCodeQuantity.Controls.Add(this.labelProductCode, 0, 0);
            this.tableLayoutPanelCodeQuantity.Controls.Add(this.textBoxProductCode, 0, 1);
            this.tableLayoutPanelCodeQuantity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelCodeQuantity.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelCodeQuantity.Name = "tableLayoutPanelCodeQuantity";
            this.tableLayoutPanelCodeQuantity.RowCount = 2;
            this.tableLayoutPanelCodeQuantity.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanelCodeQuantity.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableLayoutPanelCodeQuantity.Size = new System.Drawing.Size(667, 90);
            this.tableLayoutPanelCodeQuantity.TabIndex = 3;
            // 
            // labelQuantity
            // 
            this.labelQuantity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelQuantity.AutoSize = true;
            this.labelQuantity.Location = new System.Drawing.Point(403, 12);
            this.labelQuantity.Name = "labelQuantity";
            this.labelQuantity.Size = new System.Drawing.Size(44, 15);
            this.labelQuantity.TabIndex = 2;
            this.labelQuantity.Text = "Quantity:";
            this.labelQuantity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonAddLineItem
            // 
            this.buttonAddLineItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonAddLineItem.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonAddLineItem.Font = new System.Drawing.Font("Arial Narrow", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAddLineItem.Location = new System.Drawing.Point(536, 30);
            this.buttonAddLineItem.Name = "buttonAddLineItem";
            this.buttonAddLineItem.Size = new System.Drawing.Size(128, 57);
            this.buttonAddLineItem.TabIndex = 4;
            this.buttonAddLineItem.Text = "&ADD";
            this.buttonAddLineItem.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTipForm.SetToolTip(this.buttonAddLineItem, "Add Product");
            this.buttonAddLineItem.UseVisualStyleBackColor = true;
            this.buttonAddLineItem.KeyUp += new System.Windows.Forms.KeyEventHandler(this.buttonAddLineItem_KeyUp);
            // 
            // textBoxQuantity
            // 
            this.textBoxQuantity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxQuantity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxQuantity.Font = new System.Drawing.Font("Arial Narrow", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxQuantity.Location = new System.Drawing.Point(403, 30);
            this.textBoxQuantity.MaxLength = 10;
            this.textBoxQuantity.Multiline = true;
            this.textBoxQuantity.Name = "textBoxQuantity";
            this.textBoxQuantity.Size = new System.Drawing.Size(127, 57);
            this.textBoxQuantity.TabIndex = 3;
            this.textBoxQuantity.Text = "1";
            this.textBoxQuantity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTipForm.SetToolTip(this.textBoxQuantity, "Item Quantity");
            this.textBoxQuantity.Enter += new System.EventHandler(this.textBoxQuantity_Enter);
            this.textBoxQuantity.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxQuantity_KeyUp);
            // 
            // labelProductCode
            // 
            this.labelProductCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelProductCode.AutoSize = true;
            this.labelProductCode.Location = new System.Drawing.Point(3, 12);
            this.labelProductCode.Name = "labelProductCode";
            this.labelProductCode.Size = new System.Drawing.Size(66, 15);
            this.labelProductCode.TabIndex = 0;
            this.labelProductCode.Text = "Product Code:";
            this.labelProductCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxProductCode
            // 
            this.textBoxProductCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxProductCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxProductCode.Font = new System.Drawing.Font("Arial Narrow", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxProductCode.Location = new System.Drawing.Point(3, 30);
            this.textBoxProductCode.MaxLength = 100;
            this.textBoxProductCode.Multiline = true;
            this.textBoxProductCode.Name = "textBoxProductCode";
            this.textBoxProductCode.Size = new System.Drawing.Size(394, 57);
            this.textBoxProductCode.TabIndex = 1;
            this.toolTipForm.SetToolTip(this.textBoxProductCode, "Product Code, Find Product with (Ctrl + F, Ctrl + R, Ctrl + Down) and Shift Quantity with (Ctrl + Q), like 1 (Ctrl + Q), OR 0 1 9 (Open Pack)  (Ctrl + Q)");
            this.textBoxProductCode.DoubleClick += new System.EventHandler(this.textBoxProductCode_DoubleClick);
            this.textBoxProductCode.Enter += new System.EventHandler(this.textBoxProductCode_Enter);
            this.textBoxProductCode.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxProductCode_KeyUp);
            // 
            // panelProduct
            // 
            this.panelProduct.Controls.Add(this.textBoxProductName);
            this.panelProduct.Controls.Add(this.textBoxProductPrice);
            this.panelProduct.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelProduct.Location = new System.Drawing.Point(0, 170);
            this.panelProduct.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.panelProduct.Name = "panelProduct";
            this.panelProduct.Size = new System.Drawing.Size(667, 60);
            this.panelProduct.TabIndex = 2;
            // 
            // textBoxProductName
            // 
            this.textBoxProductName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxProductName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxProductName.Font = new System.Drawing.Font("Arial Narrow", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxProductName.Location = new System.Drawing.Point(0, 0);
            this.textBoxProductName.Multiline = true;
            this.textBoxProductName.Name = "textBoxProductName";
            this.textBoxProductName.ReadOnly = true;
            this.textBoxProductName.Size = new System.Drawing.Size(399, 60);
            this.textBoxProductName.TabIndex = 0;
            this.textBoxProductName.TabStop = false;
            this.toolTipForm.SetToolTip(this.textBoxProductName, "Product description, double click to enter sale number.");
            this.textBoxProductName.DoubleClick += new System.EventHandler(this.textBoxProductName_DoubleClick);
            this.textBoxProductName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxProductName_KeyUp);
            this.textBoxProductName.Leave += new System.EventHandler(this.textBoxProductName_Leave);
            // 
            // textBoxProductPrice
            // 
            this.textBoxProductPrice.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxProductPrice.Dock = System.Windows.Forms.DockStyle.Right;
            this.textBoxProductPrice.Font = new System.Drawing.Font("Arial Narrow", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxProductPrice.Location = new System.Drawing.Point(399, 0);
            this.textBoxProductPrice.MaxLength = 20;
            this.textBoxProductPrice.Multiline = true;
            this.textBoxProductPrice.Name = "textBoxProductPrice";
            this.textBoxProductPrice.ReadOnly = true;
            this.textBoxProductPrice.Size = new System.Drawing.Size(268, 60);
            this.textBoxProductPrice.TabIndex = 1;
            this.textBoxProductPrice.TabStop = false;
            this.textBoxProductPrice.Text = "Rs0";
            this.textBoxProductPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTipForm.SetToolTip(this.textBoxProductPrice, "Product Price");
            // 
            // panelActions
            // 
            this.panelActions.Controls.Add(this.buttonDiscount);
            this.panelActions.Controls.Add(this.labelTotal);
            this.panelActions.Controls.Add(this.labelDiscountTotal);
            this.panelActions.Controls.Add(this.buttonPrint);
            this.panelActions.Controls.Add(this.labelStatus);
            this.panelActions.Controls.Add(this.buttonClose);
            this.panelActions.Controls.Add(this.labelSeprator2);
            this.panelActions.Controls.Add(this.checkBoxAutoprint);
            this.panelActions.Controls.Add(this.buttonNewCash1);
            this.panelActions.Controls.Add(this.buttonSave);
            this.panelActions.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelActions.Location = new System.Drawing.Point(0, 545);
            this.panelActions.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.panelActions.Name = "panelActions";
            this.panelActions.Size = new System.Drawing.Size(667, 80);
            this.panelActions.TabIndex = 4;
            // 
            // buttonDiscount
            // 
            this.buttonDiscount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDiscount.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonDiscount.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonDiscount.Location = new System.Drawing.Point(499, 38);
            this.buttonDiscount.Name = "buttonDiscount";
            this.buttonDiscount.Size = new System.Drawing.Size(75, 30);
            this.buttonDiscount.TabIndex = 4;
            this.buttonDiscount.Text = "&Discount";
            this.toolTipForm.SetToolTip(this.buttonDiscount, "Apply Discount");
            this.buttonDiscount.UseVisualStyleBackColor = true;
            this.buttonDiscount.Click += new System.EventHandler(this.buttonDiscount_Click);
            // 
            // labelTotal
            // 
            this.labelTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelTotal.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTotal.Location = new System.Drawing.Point(499, 3);
            this.labelTotal.Name = "labelTotal";
            this.labelTotal.Size = new System.Drawing.Size(156, 20);
            this.labelTotal.TabIndex = 8;
            this.labelTotal.Text = "0";
            this.labelTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelDiscountTotal
            // 
            this.labelDiscountTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDiscountTotal.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDiscountTotal.Location = new System.Drawing.Point(256, 3);
            this.labelDiscountTotal.Name = "labelDiscountTotal";
            this.labelDiscountTotal.Size = new System.Drawing.Size(156, 20);
            this.labelDiscountTotal.TabIndex = 7;
            this.labelDiscountTotal.Text = "DISC. 0";
            // 
            // buttonPrint
            // 
            this.buttonPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPrint.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonPrint.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonPrint.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonPrint.Location = new System.Drawing.Point(337, 38);
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.Size = new System.Drawing.Size(75, 30);
            this.buttonPrint.TabIndex = 2;
            this.buttonPrint.Text = "&Print";
            this.toolTipForm.SetToolTip(this.buttonPrint, "Print Sale");
            this.buttonPrint.UseVisualStyleBackColor = true;
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStatus.Location = new System.Drawing.Point(9, 3);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(0, 20);
            this.labelStatus.TabIndex = 6;
            this.labelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTipForm.SetToolTip(this.labelStatus, "Display cancel status of loaded sale.");
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonClose.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonClose.Location = new System.Drawing.Point(256, 38);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 30);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.Text = "&Close";
            this.toolTipForm.SetToolTip(this.buttonClose, "Close Sale Form");
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // labelSeprator2
            // 
            this.labelSeprator2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelSeprator2.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelSeprator2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelSeprator2.Location = new System.Drawing.Point(0, 0);
            this.labelSeprator2.Name = "labelSeprator2";
            this.labelSeprator2.Size = new System.Drawing.Size(667, 1);
            this.labelSeprator2.TabIndex = 3;
            // 
            // checkBoxAutoprint
            // 
            this.checkBoxAutoprint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxAutoprint.AutoSize = true;
            this.checkBoxAutoprint.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxAutoprint.Location = new System.Drawing.Point(13, 41);
            this.checkBoxAutoprint.Name = "checkBoxAutoprint";
            this.checkBoxAutoprint.Size = new System.Drawing.Size(80, 24);
            this.checkBoxAutoprint.TabIndex = 0;
            this.checkBoxAutoprint.Text = "Autoprint";
            this.checkBoxAutoprint.UseVisualStyleBackColor = true;
            // 
            // buttonNewCash1
            // 
            this.buttonNewCash1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonNewCash1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonNewCash1.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonNewCash1.Location = new System.Drawing.Point(418, 38);
            this.buttonNewCash1.Name = "buttonNewCash1";
            this.buttonNewCash1.Size = new System.Drawing.Size(75, 30);
            this.buttonNewCash1.TabIndex = 3;
            this.buttonNewCash1.Text = "Cash &1";
            this.toolTipForm.SetToolTip(this.buttonNewCash1, "Start New Sale");
            this.buttonNewCash1.UseVisualStyleBackColor = true;
            this.buttonNewCash1.Click += new System.EventHandler(this.buttonNewCash1_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSave.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonSave.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSave.Location = new System.Drawing.Point(580, 38);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(75, 30);
            this.buttonSave.TabIndex = 5;
            this.buttonSave.Text = "&Save";
            this.toolTipForm.SetToolTip(this.buttonSave, "Save");
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // panelSaleItems
            // 
            this.panelSaleItems.Controls.Add(this.dataGridViewSaleItems);
            this.panelSaleItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSaleItems.Location = new System.Drawing.Point(0, 230);
            this.panelSaleItems.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.panelSaleItems.Name = "panelSaleItems";
            this.panelSaleItems.Size = new System.Drawing.Size(667, 315);
            this.panelSaleItems.TabIndex = 3;
            // 
            // dataGridViewSaleItems
            // 
            this.dataGridViewSaleItems.AllowUserToAddRows = false;
            this.dataGridViewSaleItems.AutoGenerateColumns = false;
            this.dataGridViewSaleItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSaleItems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.serialNumberDataGridViewTextBoxColumn,
            this.productNameDataGridViewTextBoxColumn,
            this.quantityDataGridViewTextBoxColumn,
            this.OpenQuantity,
            this.salesPriceDataGridViewTextBoxColumn,
            this.SalesTax,
            this.OtherTax,
            this.TotalDiscount,
            this.totalDataGridViewTextBoxColumn});
            this.dataGridViewSaleItems.DataSource = this.bindingSourceStockSold;
            this.dataGridViewSaleItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewSaleItems.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewSaleItems.Name = "dataGridViewSaleItems";
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataGridViewSaleItems.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewSaleItems.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataGridViewSaleItems.Size = new System.Drawing.Size(667, 315);
            this.dataGridViewSaleItems.TabIndex = 0;
            this.toolTipForm.SetToolTip(this.dataGridViewSaleItems, "Sale Items, select and press delete button to remove.");
            this.dataGridViewSaleItems.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dataGridViewSaleItems_RowsRemoved);
            // 
            // bindingSourceStockSold
            // 
            this.bindingSourceStockSold.DataSource = typeof(IDataAccess.Models.AdapterType.StockSold);
            // 
            // statusStripSalesRegister
            // 
            this.statusStripSalesRegister.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusBarText,
            this.toolStripProgressBarForm});
            this.statusStripSalesRegister.Location = new System.Drawing.Point(0, 625);
            this.statusStripSalesRegister.Name = "statusStripSalesRegister";
            this.statusStripSalesRegister.Size = new System.Drawing.Size(667, 22);
            this.statusStripSalesRegister.TabIndex = 4;
            this.statusStripSalesRegister.Text = "statusStrip1";
            // 
            // statusBarText
            // 
            this.statusBarText.Name = "statusBarText";
            this.statusBarText.Size = new System.Drawing.Size(42, 17);
            this.statusBarText.Text = "Ready.";
            // 
            // toolStripProgressBarForm
            // 
            this.toolStripProgressBarForm.Name = "toolStripProgressBarForm";
            this.toolStripProgressBarForm.Size = new System.Drawing.Size(100, 16);
            this.toolStripProgressBarForm.Visible = false;
            // 
            // bindingSourceCompany
            // 
            this.bindingSourceCompany.DataSource = typeof(IDataAccess.Models.AdapterType.Company);
            // 
            // bindingSourceProduct
            // 
            this.bindingSourceProduct.DataSource = typeof(IDataAccess.Models.AdapterType.Product);
            // 
            // bindingSourcePayment
            // 
            this.bindingSourcePayment.DataSource = typeof(IDataAccess.Models.AdapterType.SalesPayment);
            // 
            // serialNumberDataGridViewTextBoxColumn
            // 
            this.serialNumberDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.serialNumberDataGridViewTextBoxColumn.DataPropertyName = "SerialNumber";
            this.serialNumberDataGridViewTextBoxColumn.HeaderText = "Serial";
            this.serialNumberDataGridViewTextBoxColumn.Name = "serialNumberDataGridViewTextBoxColumn";
            this.serialNumberDataGridViewTextBoxColumn.ToolTipText = "Serial Number";
            this.serialNumberDataGridViewTextBoxColumn.Width = 55;
            // 
            // productNameDataGridViewTextBoxColumn
            // 
            this.productNameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.productNameDataGridViewTextBoxColumn.DataPropertyName = "ProductName";
            this.productNameDataGridViewTextBoxColumn.HeaderText = "Product";
            this.productNameDataGridViewTextBoxColumn.Name = "productNameDataGridViewTextBoxColumn";
            this.productNameDataGridViewTextBoxColumn.ToolTipText = "Product";
            // 
            // quantityDataGridViewTextBoxColumn
            // 
            this.quantityDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.quantityDataGridViewTextBoxColumn.DataPropertyName = "Quantity";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "0";
            this.quantityDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.quantityDataGridViewTextBoxColumn.HeaderText = "Quantity";
            this.quantityDataGridViewTextBoxColumn.Name = "quantityDataGridViewTextBoxColumn";
            this.quantityDataGridViewTextBoxColumn.ToolTipText = "Manual Quantity";
            this.quantityDataGridViewTextBoxColumn.Width = 66;
            // 
            // OpenQuantity
            // 
            this.OpenQuantity.DataPropertyName = "OpenQuantity";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N0";
            dataGridViewCellStyle3.NullValue = null;
            this.OpenQuantity.DefaultCellStyle = dataGridViewCellStyle3;
            this.OpenQuantity.HeaderText = "Open";
            this.OpenQuantity.Name = "OpenQuantity";
            this.OpenQuantity.ToolTipText = "Open Quantity";
            // 
            // salesPriceDataGridViewTextBoxColumn
            // 
            this.salesPriceDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.salesPriceDataGridViewTextBoxColumn.DataPropertyName = "SalesPrice";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "0.00";
            this.salesPriceDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.salesPriceDataGridViewTextBoxColumn.HeaderText = "Price";
            this.salesPriceDataGridViewTextBoxColumn.Name = "salesPriceDataGridViewTextBoxColumn";
            this.salesPriceDataGridViewTextBoxColumn.ToolTipText = "Sales Price";
            this.salesPriceDataGridViewTextBoxColumn.Width = 53;
            // 
            // SalesTax
            // 
            this.SalesTax.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.SalesTax.DataPropertyName = "SalesTax";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.SalesTax.DefaultCellStyle = dataGridViewCellStyle5;
            this.SalesTax.HeaderText = "S. Tax";
            this.SalesTax.Name = "SalesTax";
            this.SalesTax.ToolTipText = "Sales Tax";
            this.SalesTax.Width = 61;
            // 
            // OtherTax
            // 
            this.OtherTax.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.OtherTax.DataPropertyName = "OtherTax";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.OtherTax.DefaultCellStyle = dataGridViewCellStyle6;
            this.OtherTax.HeaderText = "O. Tax";
            this.OtherTax.Name = "OtherTax";
            this.OtherTax.ToolTipText = "Other Tax";
            this.OtherTax.Width = 62;
            // 
            // TotalDiscount
            // 
            this.TotalDiscount.DataPropertyName = "TotalDiscount";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "0.00";
            this.TotalDiscount.DefaultCellStyle = dataGridViewCellStyle7;
            this.TotalDiscount.HeaderText = "Discount";
            this.TotalDiscount.Name = "TotalDiscount";
            this.TotalDiscount.ToolTipText = "Discount";
            // 
            // totalDataGridViewTextBoxColumn
            // 
            this.totalDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.totalDataGridViewTextBoxColumn.DataPropertyName = "Total";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "0.00";
            this.totalDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle8;
            this.totalDataGridViewTextBoxColumn.HeaderText = "Total";
            this.totalDataGridViewTextBoxColumn.Name = "totalDataGridViewTextBoxColumn";
            this.totalDataGridViewTextBoxColumn.ToolTipText = "Total";
            this.totalDataGridViewTextBoxColumn.Width = 52;
            // 
            // FormSaleRegister
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(5F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(667, 647);
            this.Controls.Add(this.panelSaleItems);
            this.Controls.Add(this.panelActions);
            this.Controls.Add(this.panelProduct);
            this.Controls.Add(this.panelCodeQuantity);
            this.Controls.Add(this.panelQuantityCost);
            this.Controls.Add(this.statusStripSalesRegister);
            this.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "FormSaleRegister";
            this.Text = "New Sale (OR CASH) Register Form";
            this.Load += new System.EventHandler(this.FormSaleRegister_Load);
            this.panelQuantityCost.ResumeLayout(false);
            this.panelQuantityCost.PerformLayout();
            this.panelCodeQuantity.ResumeLayout(false);
            this.tableLayoutPanelCodeQuantity.ResumeLayout(false);
            this.tableLayoutPanelCodeQuantity.PerformLayout();
            this.panelProduct.ResumeLayout(false);
            this.panelProduct.PerformLayout();
            this.panelActions.ResumeLayout(false);
            this.panelActions.PerformLayout();
            this.panelSaleItems.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSaleItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceStockSold)).EndInit();
            this.statusStripSalesRegister.ResumeLayout(false);
            this.statusStripSalesRegister.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceEntity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceCompany)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourcePayment)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel panelQuantityCost;
        private System.Windows.Forms.Panel panelCodeQuantity;
        private System.Windows.Forms.Panel panelProduct;
        private System.Windows.Forms.Panel panelActions;
        private System.Windows.Forms.Panel panelSaleItems;
        private System.Windows.Forms.TextBox textBoxTotalQuantity;
        private System.Windows.Forms.TextBox textBoxTotalSalesPrice;
        private System.Windows.Forms.Button buttonAddLineItem;
        private System.Windows.Forms.TextBox textBoxQuantity;
        private System.Windows.Forms.TextBox textBoxProductCode;
        private System.Windows.Forms.ToolTip toolTipForm;
        private System.Windows.Forms.TextBox textBoxProductName;
        private System.Windows.Forms.TextBox textBoxProductPrice;
        private System.Windows.Forms.Button buttonNewCash1;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.CheckBox checkBoxAutoprint;
        private System.Windows.Forms.Label labelSeprator2;
        private System.Windows.Forms.DataGridView dataGridViewSaleItems;
        private System.Windows.Forms.BindingSource bindingSourceStockSold;
        private System.Windows.Forms.Label labelProductCode;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelCodeQuantity;
        private System.Windows.Forms.Label labelQuantity;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.StatusStrip statusStripSalesRegister;
        private System.Windows.Forms.ToolStripStatusLabel statusBarText;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBarForm;
        private System.Windows.Forms.BindingSource bindingSourceCompany;
        private System.Windows.Forms.BindingSource bindingSourceProduct;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.Button buttonPrint;
        private System.Windows.Forms.Label labelDiscountTotal;
        private System.Windows.Forms.Label labelTotal;
        private System.Windows.Forms.Button buttonDiscount;
        private System.Windows.Forms.BindingSource bindingSourcePayment;
        private System.Windows.Forms.BindingSource bindingSourceEntity;
        private System.Windows.Forms.Label labelSeparator;
        private System.Windows.Forms.DataGridViewTextBoxColumn serialNumberDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn productNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn quantityDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn OpenQuantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn salesPriceDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalesTax;
        private System.Windows.Forms.DataGridViewTextBoxColumn OtherTax;
        private System.Windows.Forms.DataGridViewTextBoxColumn TotalDiscount;
        private System.Windows.Forms.DataGridViewTextBoxColumn totalDataGridViewTextBoxColumn;
    }
}
