namespace POSApplication.List.Product
{
   partial class FormManageProducts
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
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormManageProducts));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelOptions = new System.Windows.Forms.Panel();
            this.checkBoxPublished = new System.Windows.Forms.CheckBox();
            this.checkBoxTop = new System.Windows.Forms.CheckBox();
            this.checkBoxFavourite = new System.Windows.Forms.CheckBox();
            this.buttonPublishAllProducts = new System.Windows.Forms.Button();
            this.buttonUnPublishAllProducts = new System.Windows.Forms.Button();
            this.dataGridViewProducts = new System.Windows.Forms.DataGridView();
            this.toolTipManageProducts = new System.Windows.Forms.ToolTip(this.components);
            this.imageListProducts = new System.Windows.Forms.ImageList(this.components);
            this.pictureDataGridViewImageColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.uIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.secondTitleDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descriptionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.referenceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.salesPriceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.salesTaxPriceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.purchaseCostDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.commissionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.discountDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.publishedPriceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stockLevelDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.incomeTaxRateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.incomeTaxDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.salesTaxRateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.salesTaxDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.furtherTaxDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.categoryDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.manufacturerDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colorDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.publishedDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.topDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.favouriteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.userIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rowVersionDataGridViewImageColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.panelBottom.SuspendLayout();
            this.panelFill.SuspendLayout();
            this.panelFormActions.SuspendLayout();
            this.panelFilter.SuspendLayout();
            this.panelCriteria.SuspendLayout();
            this.panelSearchButton.SuspendLayout();
            this.panelKeyword.SuspendLayout();
            this.panelNew.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceNavigator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceGridView)).BeginInit();
            this.panelOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewProducts)).BeginInit();
            this.SuspendLayout();
            // 
            // panelFill
            // 
            this.panelFill.Controls.Add(this.dataGridViewProducts);
            // 
            // labelFormTitle
            // 
            this.labelFormTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelFormTitle.Size = new System.Drawing.Size(161, 25);
            this.labelFormTitle.Text = "Manage Products";
            // 
            // panelFilter
            // 
            this.panelFilter.Controls.Add(this.panelOptions);
            // 
            // buttonReport
            // 
            this.buttonReport.Text = "Barcode";
            this.buttonReport.Visible = true;
            this.buttonReport.Click += new System.EventHandler(this.ButtonReport_Click);
            // 
            // bindingSourceGridView
            // 
            this.bindingSourceGridView.DataSource = typeof(IDataAccess.Models.AdapterType.Product);
            // 
            // panelOptions
            // 
            this.panelOptions.Controls.Add(this.checkBoxPublished);
            this.panelOptions.Controls.Add(this.checkBoxTop);
            this.panelOptions.Controls.Add(this.checkBoxFavourite);
            this.panelOptions.Controls.Add(this.buttonPublishAllProducts);
            this.panelOptions.Controls.Add(this.buttonUnPublishAllProducts);
            this.panelOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelOptions.Location = new System.Drawing.Point(0, 0);
            this.panelOptions.Margin = new System.Windows.Forms.Padding(2);
            this.panelOptions.Name = "panelOptions";
            this.panelOptions.Size = new System.Drawing.Size(736, 41);
            this.panelOptions.TabIndex = 0;
            // 
            // checkBoxPublished
            // 
            this.checkBoxPublished.AutoSize = true;
            this.checkBoxPublished.Location = new System.Drawing.Point(102, 20);
            this.checkBoxPublished.Margin = new System.Windows.Forms.Padding(2);
            this.checkBoxPublished.Name = "checkBoxPublished";
            this.checkBoxPublished.Size = new System.Drawing.Size(72, 19);
            this.checkBoxPublished.TabIndex = 0;
            this.checkBoxPublished.Text = "Published";
            this.toolTipManageProducts.SetToolTip(this.checkBoxPublished, "Check to find published products.");
            // 
            // checkBoxTop
            // 
            this.checkBoxTop.AutoSize = true;
            this.checkBoxTop.Location = new System.Drawing.Point(180, 20);
            this.checkBoxTop.Margin = new System.Windows.Forms.Padding(2);
            this.checkBoxTop.Name = "checkBoxTop";
            this.checkBoxTop.Size = new System.Drawing.Size(43, 19);
            this.checkBoxTop.TabIndex = 1;
            this.checkBoxTop.Text = "Top";
            this.toolTipManageProducts.SetToolTip(this.checkBoxTop, "Check to find top products.");
            // 
            // checkBoxFavourite
            // 
            this.checkBoxFavourite.AutoSize = true;
            this.checkBoxFavourite.Location = new System.Drawing.Point(225, 20);
            this.checkBoxFavourite.Margin = new System.Windows.Forms.Padding(2);
            this.checkBoxFavourite.Name = "checkBoxFavourite";
            this.checkBoxFavourite.Size = new System.Drawing.Size(69, 19);
            this.checkBoxFavourite.TabIndex = 2;
            this.checkBoxFavourite.Text = "Favourite";
            this.toolTipManageProducts.SetToolTip(this.checkBoxFavourite, "Check to find favourite products.");
            // 
            // buttonPublishAllProducts
            // 
            this.buttonPublishAllProducts.AutoSize = true;
            this.buttonPublishAllProducts.Location = new System.Drawing.Point(300, 15);
            this.buttonPublishAllProducts.Margin = new System.Windows.Forms.Padding(2);
            this.buttonPublishAllProducts.Name = "buttonPublishAllProducts";
            this.buttonPublishAllProducts.Size = new System.Drawing.Size(68, 25);
            this.buttonPublishAllProducts.TabIndex = 3;
            this.buttonPublishAllProducts.Text = "Publish All";
            this.buttonPublishAllProducts.Click += new System.EventHandler(this.ButtonPublishAllProducts_Click);
            this.toolTipManageProducts.SetToolTip(this.buttonPublishAllProducts, "Press to publish all products.");
            // 
            // buttonUnPublishAllProducts
            // 
            this.buttonUnPublishAllProducts.AutoSize = true;
            this.buttonUnPublishAllProducts.Location = new System.Drawing.Point(372, 15);
            this.buttonUnPublishAllProducts.Margin = new System.Windows.Forms.Padding(2);
            this.buttonUnPublishAllProducts.Name = "buttonUnPublishAllProducts";
            this.buttonUnPublishAllProducts.Size = new System.Drawing.Size(84, 25);
            this.buttonUnPublishAllProducts.TabIndex = 4;
            this.buttonUnPublishAllProducts.Text = "Un-Publish All";
            this.buttonUnPublishAllProducts.Click += new System.EventHandler(this.ButtonUnPublishAllProducts_Click);
            this.toolTipManageProducts.SetToolTip(this.buttonUnPublishAllProducts, "Press to un-publish all products.");
            // 
            // dataGridViewProducts
            // 
            this.dataGridViewProducts.AllowUserToAddRows = false;
            this.dataGridViewProducts.AllowUserToDeleteRows = false;
            this.dataGridViewProducts.AutoGenerateColumns = false;
            this.dataGridViewProducts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewProducts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.pictureDataGridViewImageColumn,
            this.uIDDataGridViewTextBoxColumn,
            this.nameDataGridViewTextBoxColumn,
            this.secondTitleDataGridViewTextBoxColumn,
            this.descriptionDataGridViewTextBoxColumn,
            this.referenceDataGridViewTextBoxColumn,
            this.codeDataGridViewTextBoxColumn,
            this.salesPriceDataGridViewTextBoxColumn,
            this.salesTaxPriceDataGridViewTextBoxColumn,
            this.purchaseCostDataGridViewTextBoxColumn,
            this.commissionDataGridViewTextBoxColumn,
            this.discountDataGridViewTextBoxColumn,
            this.publishedPriceDataGridViewTextBoxColumn,
            this.stockLevelDataGridViewTextBoxColumn,
            this.incomeTaxRateDataGridViewTextBoxColumn,
            this.incomeTaxDataGridViewTextBoxColumn,
            this.salesTaxRateDataGridViewTextBoxColumn,
            this.salesTaxDataGridViewTextBoxColumn,
            this.furtherTaxDataGridViewTextBoxColumn,
            this.categoryDataGridViewTextBoxColumn,
            this.manufacturerDataGridViewTextBoxColumn,
            this.colorDataGridViewTextBoxColumn,
            this.publishedDataGridViewTextBoxColumn,
            this.topDataGridViewTextBoxColumn,
            this.favouriteDataGridViewTextBoxColumn,
            this.userIDDataGridViewTextBoxColumn,
            this.rowVersionDataGridViewImageColumn});
            this.dataGridViewProducts.DataSource = this.bindingSourceGridView;
            this.dataGridViewProducts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewProducts.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewProducts.Margin = new System.Windows.Forms.Padding(2);
            this.dataGridViewProducts.Name = "dataGridViewProducts";
            this.dataGridViewProducts.ReadOnly = true;
            this.dataGridViewProducts.Size = new System.Drawing.Size(736, 338);
            this.dataGridViewProducts.TabIndex = 0;
            this.dataGridViewProducts.RowHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataGridViewProducts_RowHeaderMouseDoubleClick);
            // 
            // imageListProducts
            // 
            this.imageListProducts.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListProducts.ImageStream")));
            this.imageListProducts.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListProducts.Images.SetKeyName(0, "white.png");
            // 
            // pictureDataGridViewImageColumn
            // 
            this.pictureDataGridViewImageColumn.DataPropertyName = "Picture";
            this.pictureDataGridViewImageColumn.Frozen = true;
            this.pictureDataGridViewImageColumn.HeaderText = "Picture";
            this.pictureDataGridViewImageColumn.Name = "pictureDataGridViewImageColumn";
            this.pictureDataGridViewImageColumn.ReadOnly = true;
            this.pictureDataGridViewImageColumn.Width = 48;
            this.pictureDataGridViewImageColumn.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            // 
            // uIDDataGridViewTextBoxColumn
            // 
            this.uIDDataGridViewTextBoxColumn.DataPropertyName = "UID";
            this.uIDDataGridViewTextBoxColumn.HeaderText = "UID";
            this.uIDDataGridViewTextBoxColumn.Name = "uIDDataGridViewTextBoxColumn";
            this.uIDDataGridViewTextBoxColumn.ReadOnly = true;
            this.uIDDataGridViewTextBoxColumn.Visible = false;
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn.HeaderText = "Name";
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.ReadOnly = true;
            this.nameDataGridViewTextBoxColumn.ToolTipText = "Product Name";
            this.nameDataGridViewTextBoxColumn.Width = 240;
            // 
            // secondTitleDataGridViewTextBoxColumn
            // 
            this.secondTitleDataGridViewTextBoxColumn.DataPropertyName = "SecondTitle";
            this.secondTitleDataGridViewTextBoxColumn.HeaderText = "Title";
            this.secondTitleDataGridViewTextBoxColumn.Name = "secondTitleDataGridViewTextBoxColumn";
            this.secondTitleDataGridViewTextBoxColumn.ReadOnly = true;
            this.secondTitleDataGridViewTextBoxColumn.ToolTipText = "Other Name (Title)";
            this.secondTitleDataGridViewTextBoxColumn.Width = 140;
            // 
            // descriptionDataGridViewTextBoxColumn
            // 
            this.descriptionDataGridViewTextBoxColumn.DataPropertyName = "Description";
            this.descriptionDataGridViewTextBoxColumn.HeaderText = "Description";
            this.descriptionDataGridViewTextBoxColumn.Name = "descriptionDataGridViewTextBoxColumn";
            this.descriptionDataGridViewTextBoxColumn.ReadOnly = true;
            this.descriptionDataGridViewTextBoxColumn.ToolTipText = "Description";
            this.descriptionDataGridViewTextBoxColumn.Width = 140;
            // 
            // referenceDataGridViewTextBoxColumn
            // 
            this.referenceDataGridViewTextBoxColumn.DataPropertyName = "Reference";
            this.referenceDataGridViewTextBoxColumn.HeaderText = "T. Code";
            this.referenceDataGridViewTextBoxColumn.Name = "referenceDataGridViewTextBoxColumn";
            this.referenceDataGridViewTextBoxColumn.ReadOnly = true;
            this.referenceDataGridViewTextBoxColumn.ToolTipText = "Tariff Code";
            // 
            // codeDataGridViewTextBoxColumn
            // 
            this.codeDataGridViewTextBoxColumn.DataPropertyName = "Code";
            this.codeDataGridViewTextBoxColumn.HeaderText = "P. Code";
            this.codeDataGridViewTextBoxColumn.Name = "codeDataGridViewTextBoxColumn";
            this.codeDataGridViewTextBoxColumn.ReadOnly = true;
            this.codeDataGridViewTextBoxColumn.ToolTipText = "Product Code";
            // 
            // salesPriceDataGridViewTextBoxColumn
            // 
            this.salesPriceDataGridViewTextBoxColumn.DataPropertyName = "SalesPrice";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "N2";
            this.salesPriceDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.salesPriceDataGridViewTextBoxColumn.HeaderText = "Sales Price";
            this.salesPriceDataGridViewTextBoxColumn.Name = "salesPriceDataGridViewTextBoxColumn";
            this.salesPriceDataGridViewTextBoxColumn.ReadOnly = true;
            this.salesPriceDataGridViewTextBoxColumn.ToolTipText = "Sales Price";
            // 
            // salesTaxPriceDataGridViewTextBoxColumn
            // 
            this.salesTaxPriceDataGridViewTextBoxColumn.DataPropertyName = "SalesTaxPrice";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N2";
            this.salesTaxPriceDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.salesTaxPriceDataGridViewTextBoxColumn.HeaderText = "S.T. Price";
            this.salesTaxPriceDataGridViewTextBoxColumn.Name = "salesTaxPriceDataGridViewTextBoxColumn";
            this.salesTaxPriceDataGridViewTextBoxColumn.ReadOnly = true;
            this.salesTaxPriceDataGridViewTextBoxColumn.ToolTipText = "Sales Tax Price";
            // 
            // purchaseCostDataGridViewTextBoxColumn
            // 
            this.purchaseCostDataGridViewTextBoxColumn.DataPropertyName = "PurchaseCost";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N2";
            this.purchaseCostDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.purchaseCostDataGridViewTextBoxColumn.HeaderText = "Cost";
            this.purchaseCostDataGridViewTextBoxColumn.Name = "purchaseCostDataGridViewTextBoxColumn";
            this.purchaseCostDataGridViewTextBoxColumn.ReadOnly = true;
            this.purchaseCostDataGridViewTextBoxColumn.ToolTipText = "Purchase Cost";
            // 
            // commissionDataGridViewTextBoxColumn
            // 
            this.commissionDataGridViewTextBoxColumn.DataPropertyName = "Commission";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N2";
            this.commissionDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.commissionDataGridViewTextBoxColumn.HeaderText = "Commission";
            this.commissionDataGridViewTextBoxColumn.Name = "commissionDataGridViewTextBoxColumn";
            this.commissionDataGridViewTextBoxColumn.ReadOnly = true;
            this.commissionDataGridViewTextBoxColumn.ToolTipText = "Commission";
            // 
            // discountDataGridViewTextBoxColumn
            // 
            this.discountDataGridViewTextBoxColumn.DataPropertyName = "Discount";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N2";
            this.discountDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.discountDataGridViewTextBoxColumn.HeaderText = "Discount";
            this.discountDataGridViewTextBoxColumn.Name = "discountDataGridViewTextBoxColumn";
            this.discountDataGridViewTextBoxColumn.ReadOnly = true;
            this.discountDataGridViewTextBoxColumn.ToolTipText = "Discount";
            // 
            // publishedPriceDataGridViewTextBoxColumn
            // 
            this.publishedPriceDataGridViewTextBoxColumn.DataPropertyName = "PublishedPrice";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N2";
            this.publishedPriceDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.publishedPriceDataGridViewTextBoxColumn.HeaderText = "Published";
            this.publishedPriceDataGridViewTextBoxColumn.Name = "publishedPriceDataGridViewTextBoxColumn";
            this.publishedPriceDataGridViewTextBoxColumn.ReadOnly = true;
            this.publishedPriceDataGridViewTextBoxColumn.ToolTipText = "Published Price";
            // 
            // stockLevelDataGridViewTextBoxColumn
            // 
            this.stockLevelDataGridViewTextBoxColumn.DataPropertyName = "StockLevel";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N2";
            this.stockLevelDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle7;
            this.stockLevelDataGridViewTextBoxColumn.HeaderText = "Stock Level";
            this.stockLevelDataGridViewTextBoxColumn.Name = "stockLevelDataGridViewTextBoxColumn";
            this.stockLevelDataGridViewTextBoxColumn.ReadOnly = true;
            this.stockLevelDataGridViewTextBoxColumn.ToolTipText = "Stock Level";
            // 
            // incomeTaxRateDataGridViewTextBoxColumn
            // 
            this.incomeTaxRateDataGridViewTextBoxColumn.DataPropertyName = "IncomeTaxRate";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N2";
            this.incomeTaxRateDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle8;
            this.incomeTaxRateDataGridViewTextBoxColumn.HeaderText = "I.T. Rate (%)";
            this.incomeTaxRateDataGridViewTextBoxColumn.Name = "incomeTaxRateDataGridViewTextBoxColumn";
            this.incomeTaxRateDataGridViewTextBoxColumn.ReadOnly = true;
            this.incomeTaxRateDataGridViewTextBoxColumn.ToolTipText = "Income Tax Rate (%)";
            // 
            // incomeTaxDataGridViewTextBoxColumn
            // 
            this.incomeTaxDataGridViewTextBoxColumn.DataPropertyName = "IncomeTax";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "N2";
            this.incomeTaxDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle9;
            this.incomeTaxDataGridViewTextBoxColumn.HeaderText = "Income Tax";
            this.incomeTaxDataGridViewTextBoxColumn.Name = "incomeTaxDataGridViewTextBoxColumn";
            this.incomeTaxDataGridViewTextBoxColumn.ReadOnly = true;
            this.incomeTaxDataGridViewTextBoxColumn.ToolTipText = "Income Tax";
            // 
            // salesTaxRateDataGridViewTextBoxColumn
            // 
            this.salesTaxRateDataGridViewTextBoxColumn.DataPropertyName = "SalesTaxRate";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "N2";
            this.salesTaxRateDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle10;
            this.salesTaxRateDataGridViewTextBoxColumn.HeaderText = "S.T. Rate (%)";
            this.salesTaxRateDataGridViewTextBoxColumn.Name = "salesTaxRateDataGridViewTextBoxColumn";
            this.salesTaxRateDataGridViewTextBoxColumn.ReadOnly = true;
            this.salesTaxRateDataGridViewTextBoxColumn.ToolTipText = "Sales Tax Rate (%)";
            // 
            // salesTaxDataGridViewTextBoxColumn
            // 
            this.salesTaxDataGridViewTextBoxColumn.DataPropertyName = "SalesTax";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Format = "N2";
            this.salesTaxDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle11;
            this.salesTaxDataGridViewTextBoxColumn.HeaderText = "Sales Tax";
            this.salesTaxDataGridViewTextBoxColumn.Name = "salesTaxDataGridViewTextBoxColumn";
            this.salesTaxDataGridViewTextBoxColumn.ReadOnly = true;
            this.salesTaxDataGridViewTextBoxColumn.ToolTipText = "Sales Tax";
            // 
            // furtherTaxDataGridViewTextBoxColumn
            // 
            this.furtherTaxDataGridViewTextBoxColumn.DataPropertyName = "FurtherTax";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.Format = "N2";
            this.furtherTaxDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle12;
            this.furtherTaxDataGridViewTextBoxColumn.HeaderText = "Further Tax";
            this.furtherTaxDataGridViewTextBoxColumn.Name = "furtherTaxDataGridViewTextBoxColumn";
            this.furtherTaxDataGridViewTextBoxColumn.ReadOnly = true;
            this.furtherTaxDataGridViewTextBoxColumn.ToolTipText = "Further Tax";
            // 
            // categoryDataGridViewTextBoxColumn
            // 
            this.categoryDataGridViewTextBoxColumn.DataPropertyName = "Category";
            this.categoryDataGridViewTextBoxColumn.HeaderText = "Category";
            this.categoryDataGridViewTextBoxColumn.Name = "categoryDataGridViewTextBoxColumn";
            this.categoryDataGridViewTextBoxColumn.ReadOnly = true;
            this.categoryDataGridViewTextBoxColumn.ToolTipText = "Category";
            // 
            // manufacturerDataGridViewTextBoxColumn
            // 
            this.manufacturerDataGridViewTextBoxColumn.DataPropertyName = "Manufacturer";
            this.manufacturerDataGridViewTextBoxColumn.HeaderText = "Manufacturer";
            this.manufacturerDataGridViewTextBoxColumn.Name = "manufacturerDataGridViewTextBoxColumn";
            this.manufacturerDataGridViewTextBoxColumn.ReadOnly = true;
            this.manufacturerDataGridViewTextBoxColumn.ToolTipText = "Manufacturer";
            // 
            // colorDataGridViewTextBoxColumn
            // 
            this.colorDataGridViewTextBoxColumn.DataPropertyName = "Color";
            this.colorDataGridViewTextBoxColumn.HeaderText = "Color";
            this.colorDataGridViewTextBoxColumn.Name = "colorDataGridViewTextBoxColumn";
            this.colorDataGridViewTextBoxColumn.ReadOnly = true;
            this.colorDataGridViewTextBoxColumn.ToolTipText = "Color";
            // 
            // publishedDataGridViewTextBoxColumn
            // 
            this.publishedDataGridViewTextBoxColumn.DataPropertyName = "Published";
            this.publishedDataGridViewTextBoxColumn.HeaderText = "Published";
            this.publishedDataGridViewTextBoxColumn.Name = "publishedDataGridViewTextBoxColumn";
            this.publishedDataGridViewTextBoxColumn.ReadOnly = true;
            this.publishedDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.publishedDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.publishedDataGridViewTextBoxColumn.ToolTipText = "Published";
            // 
            // topDataGridViewTextBoxColumn
            // 
            this.topDataGridViewTextBoxColumn.DataPropertyName = "Top";
            this.topDataGridViewTextBoxColumn.HeaderText = "Top";
            this.topDataGridViewTextBoxColumn.Name = "topDataGridViewTextBoxColumn";
            this.topDataGridViewTextBoxColumn.ReadOnly = true;
            this.topDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.topDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.topDataGridViewTextBoxColumn.ToolTipText = "Top";
            // 
            // favouriteDataGridViewTextBoxColumn
            // 
            this.favouriteDataGridViewTextBoxColumn.DataPropertyName = "Favourite";
            this.favouriteDataGridViewTextBoxColumn.HeaderText = "Favourite";
            this.favouriteDataGridViewTextBoxColumn.Name = "favouriteDataGridViewTextBoxColumn";
            this.favouriteDataGridViewTextBoxColumn.ReadOnly = true;
            this.favouriteDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.favouriteDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.favouriteDataGridViewTextBoxColumn.ToolTipText = "Favourite";
            // 
            // userIDDataGridViewTextBoxColumn
            // 
            this.userIDDataGridViewTextBoxColumn.DataPropertyName = "UserID";
            this.userIDDataGridViewTextBoxColumn.HeaderText = "User";
            this.userIDDataGridViewTextBoxColumn.Name = "userIDDataGridViewTextBoxColumn";
            this.userIDDataGridViewTextBoxColumn.ReadOnly = true;
            this.userIDDataGridViewTextBoxColumn.ToolTipText = "User";
            // 
            // rowVersionDataGridViewImageColumn
            // 
            this.rowVersionDataGridViewImageColumn.DataPropertyName = "RowVersion";
            this.rowVersionDataGridViewImageColumn.HeaderText = "RowVersion";
            this.rowVersionDataGridViewImageColumn.Name = "rowVersionDataGridViewImageColumn";
            this.rowVersionDataGridViewImageColumn.ReadOnly = true;
            this.rowVersionDataGridViewImageColumn.Visible = false;
            // 
            // FormManageProducts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(736, 555);
            this.ListSize = 10;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "FormManageProducts";
            this.Text = "Manage Products Form";
            this.Load += new System.EventHandler(this.FormManageProducts_Load);
            this.panelBottom.ResumeLayout(false);
            this.panelFill.ResumeLayout(false);
            this.panelFormActions.ResumeLayout(false);
            this.panelFilter.ResumeLayout(false);
            this.panelCriteria.ResumeLayout(false);
            this.panelSearchButton.ResumeLayout(false);
            this.panelKeyword.ResumeLayout(false);
            this.panelKeyword.PerformLayout();
            this.panelNew.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceNavigator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceGridView)).EndInit();
            this.panelOptions.ResumeLayout(false);
            this.panelOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewProducts)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

      }

      #endregion

       private FormProduct form = null;
        private System.Windows.Forms.DataGridView dataGridViewProducts;
       private System.Windows.Forms.DataGridViewTextBoxColumn titleDataGridViewTextBoxColumn;
       private System.Windows.Forms.DataGridViewTextBoxColumn purchasePriceDataGridViewTextBoxColumn;
       private System.Windows.Forms.DataGridViewTextBoxColumn discountPriceDataGridViewTextBoxColumn;
       private System.Windows.Forms.DataGridViewCheckBoxColumn publishedDataGridViewCheckBoxColumn;
       private System.Windows.Forms.DataGridViewCheckBoxColumn topDataGridViewCheckBoxColumn;
       private System.Windows.Forms.DataGridViewCheckBoxColumn favouriteDataGridViewCheckBoxColumn;
       private System.Windows.Forms.Panel panelOptions;
       private System.Windows.Forms.CheckBox checkBoxPublished;
       private System.Windows.Forms.CheckBox checkBoxTop;
       private System.Windows.Forms.CheckBox checkBoxFavourite;
       private System.Windows.Forms.Button buttonPublishAllProducts;
       private System.Windows.Forms.Button buttonUnPublishAllProducts;
       private System.Windows.Forms.ToolTip toolTipManageProducts;
       private System.Windows.Forms.ImageList imageListProducts;
       private System.Windows.Forms.DataGridViewImageColumn pictureDataGridViewImageColumn;
       private System.Windows.Forms.DataGridViewTextBoxColumn uIDDataGridViewTextBoxColumn;
       private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
       private System.Windows.Forms.DataGridViewTextBoxColumn secondTitleDataGridViewTextBoxColumn;
       private System.Windows.Forms.DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn;
       private System.Windows.Forms.DataGridViewTextBoxColumn referenceDataGridViewTextBoxColumn;
       private System.Windows.Forms.DataGridViewTextBoxColumn codeDataGridViewTextBoxColumn;
       private System.Windows.Forms.DataGridViewTextBoxColumn salesPriceDataGridViewTextBoxColumn;
       private System.Windows.Forms.DataGridViewTextBoxColumn salesTaxPriceDataGridViewTextBoxColumn;
       private System.Windows.Forms.DataGridViewTextBoxColumn purchaseCostDataGridViewTextBoxColumn;
       private System.Windows.Forms.DataGridViewTextBoxColumn commissionDataGridViewTextBoxColumn;
       private System.Windows.Forms.DataGridViewTextBoxColumn discountDataGridViewTextBoxColumn;
       private System.Windows.Forms.DataGridViewTextBoxColumn publishedPriceDataGridViewTextBoxColumn;
       private System.Windows.Forms.DataGridViewTextBoxColumn stockLevelDataGridViewTextBoxColumn;
       private System.Windows.Forms.DataGridViewTextBoxColumn incomeTaxRateDataGridViewTextBoxColumn;
       private System.Windows.Forms.DataGridViewTextBoxColumn incomeTaxDataGridViewTextBoxColumn;
       private System.Windows.Forms.DataGridViewTextBoxColumn salesTaxRateDataGridViewTextBoxColumn;
       private System.Windows.Forms.DataGridViewTextBoxColumn salesTaxDataGridViewTextBoxColumn;
       private System.Windows.Forms.DataGridViewTextBoxColumn furtherTaxDataGridViewTextBoxColumn;
       private System.Windows.Forms.DataGridViewTextBoxColumn categoryDataGridViewTextBoxColumn;
       private System.Windows.Forms.DataGridViewTextBoxColumn manufacturerDataGridViewTextBoxColumn;
       private System.Windows.Forms.DataGridViewTextBoxColumn colorDataGridViewTextBoxColumn;
       private System.Windows.Forms.DataGridViewCheckBoxColumn publishedDataGridViewTextBoxColumn;
       private System.Windows.Forms.DataGridViewCheckBoxColumn topDataGridViewTextBoxColumn;
       private System.Windows.Forms.DataGridViewCheckBoxColumn favouriteDataGridViewTextBoxColumn;
       private System.Windows.Forms.DataGridViewTextBoxColumn userIDDataGridViewTextBoxColumn;
       private System.Windows.Forms.DataGridViewImageColumn rowVersionDataGridViewImageColumn;
   }
}
