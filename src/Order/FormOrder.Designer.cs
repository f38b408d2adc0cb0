namespace POSApplication.Order
{
    partial class FormOrder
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormOrder));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelTop = new System.Windows.Forms.Panel();
            this.panelPictureProcessing = new System.Windows.Forms.Panel();
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.panelBusinessName = new System.Windows.Forms.Panel();
            this.labelBusinessName = new System.Windows.Forms.Label();
            this.labelFormTitle = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.statusBar = new System.Windows.Forms.StatusStrip();
            this.statusBarText = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBarForm = new System.Windows.Forms.ToolStripProgressBar();
            this.panelTransaction = new System.Windows.Forms.Panel();
            this.tableLayoutPanelTransaction = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxOrderTime = new System.Windows.Forms.TextBox();
            this.bindingSourceOrder = new System.Windows.Forms.BindingSource(this.components);
            this.textBoxPostalCode = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.comboBoxOrderStatusType = new System.Windows.Forms.ComboBox();
            this.comboBoxOrderType = new System.Windows.Forms.ComboBox();
            this.textBoxCompany = new System.Windows.Forms.TextBox();
            this.textBoxAddress = new System.Windows.Forms.TextBox();
            this.tableLayoutPanelCell = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxCellNumber = new System.Windows.Forms.TextBox();
            this.textBoxOrderNumber = new System.Windows.Forms.TextBox();
            this.textBoxTitle = new System.Windows.Forms.TextBox();
            this.textBoxEmail = new System.Windows.Forms.TextBox();
            this.textBoxCity = new System.Windows.Forms.TextBox();
            this.textBoxCountry = new System.Windows.Forms.TextBox();
            this.textBoxSecretWord = new System.Windows.Forms.TextBox();
            this.textBoxRemarks = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panelStockSearch = new System.Windows.Forms.Panel();
            this.panelStockItem = new System.Windows.Forms.Panel();
            this.tableLayoutPanelProduct = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.bindingSourceProduct = new System.Windows.Forms.BindingSource(this.components);
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxProductCode = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxPrice = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel12 = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxCommission = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tableLayoutPanel14 = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxIncomeTax = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tableLayoutPanel15 = new System.Windows.Forms.TableLayoutPanel();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxPurchaseCost = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel13 = new System.Windows.Forms.TableLayoutPanel();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxQuantity = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.panelAddLineItem = new System.Windows.Forms.Panel();
            this.labelQuantity = new System.Windows.Forms.Label();
            this.buttonAddLineItem = new System.Windows.Forms.Button();
            this.panelSearchItems = new System.Windows.Forms.Panel();
            this.tableLayoutPanelSearch = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxKeyword = new System.Windows.Forms.TextBox();
            this.panelActionsSearchNew = new System.Windows.Forms.Panel();
            this.buttonSearch = new System.Windows.Forms.Button();
            this.buttonGetCompany = new System.Windows.Forms.Button();
            this.panelFormActions = new System.Windows.Forms.Panel();
            this.tableLayoutPanelFormSaveAction = new System.Windows.Forms.TableLayoutPanel();
            this.panelFormSaveAction = new System.Windows.Forms.Panel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.panelFormActionDuplicate = new System.Windows.Forms.Panel();
            this.buttonNew = new System.Windows.Forms.Button();
            this.buttonPrint = new System.Windows.Forms.Button();
            this.buttonCopy = new System.Windows.Forms.Button();
            this.buttonReturn = new System.Windows.Forms.Button();
            this.panelFormAdditionalActions = new System.Windows.Forms.Panel();
            this.panelListItems = new System.Windows.Forms.Panel();
            this.dataGridViewLineItems = new System.Windows.Forms.DataGridView();
            this.uIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.orderIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.quantityDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.costDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.discountDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Total = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonRemove = new System.Windows.Forms.DataGridViewButtonColumn();
            this.rowVersionDataGridViewImageColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.bindingSourceOrderItem = new System.Windows.Forms.BindingSource(this.components);
            this.panelFormTotal = new System.Windows.Forms.Panel();
            this.tableLayoutPanelTotal = new System.Windows.Forms.TableLayoutPanel();
            this.labelOrderTotal = new System.Windows.Forms.Label();
            this.errorProviderProduct = new System.Windows.Forms.ErrorProvider(this.components);
            this.errorProviderOrder = new System.Windows.Forms.ErrorProvider(this.components);
            this.toolTipOrder = new System.Windows.Forms.ToolTip(this.components);
            this.bindingSourceCompany = new System.Windows.Forms.BindingSource(this.components);
            this.panelTop.SuspendLayout();
            this.panelPictureProcessing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            this.panelTitle.SuspendLayout();
            this.panelBusinessName.SuspendLayout();
            this.statusBar.SuspendLayout();
            this.panelTransaction.SuspendLayout();
            this.tableLayoutPanelTransaction.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceOrder)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanelCell.SuspendLayout();
            this.panelStockSearch.SuspendLayout();
            this.panelStockItem.SuspendLayout();
            this.tableLayoutPanelProduct.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceProduct)).BeginInit();
            this.tableLayoutPanel11.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel12.SuspendLayout();
            this.tableLayoutPanel14.SuspendLayout();
            this.tableLayoutPanel15.SuspendLayout();
            this.tableLayoutPanel13.SuspendLayout();
            this.panelAddLineItem.SuspendLayout();
            this.panelSearchItems.SuspendLayout();
            this.tableLayoutPanelSearch.SuspendLayout();
            this.panelActionsSearchNew.SuspendLayout();
            this.panelFormActions.SuspendLayout();
            this.tableLayoutPanelFormSaveAction.SuspendLayout();
            this.panelFormSaveAction.SuspendLayout();
            this.panelFormActionDuplicate.SuspendLayout();
            this.panelListItems.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLineItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceOrderItem)).BeginInit();
            this.panelFormTotal.SuspendLayout();
            this.tableLayoutPanelTotal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceCompany)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.panelPictureProcessing);
            this.panelTop.Controls.Add(this.panelTitle);
            this.panelTop.Controls.Add(this.label1);
            resources.ApplyResources(this.panelTop, "panelTop");
            this.panelTop.Name = "panelTop";
            // 
            // panelPictureProcessing
            // 
            this.panelPictureProcessing.BackColor = System.Drawing.Color.Transparent;
            this.panelPictureProcessing.Controls.Add(this.pictureBoxLogo);
            resources.ApplyResources(this.panelPictureProcessing, "panelPictureProcessing");
            this.panelPictureProcessing.Name = "panelPictureProcessing";
            // 
            // pictureBoxLogo
            // 
            resources.ApplyResources(this.pictureBoxLogo, "pictureBoxLogo");
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.TabStop = false;
            // 
            // panelTitle
            // 
            resources.ApplyResources(this.panelTitle, "panelTitle");
            this.panelTitle.BackColor = System.Drawing.Color.Transparent;
            this.panelTitle.Controls.Add(this.panelBusinessName);
            this.panelTitle.Controls.Add(this.labelFormTitle);
            this.panelTitle.Name = "panelTitle";
            // 
            // panelBusinessName
            // 
            this.panelBusinessName.Controls.Add(this.labelBusinessName);
            resources.ApplyResources(this.panelBusinessName, "panelBusinessName");
            this.panelBusinessName.Name = "panelBusinessName";
            // 
            // labelBusinessName
            // 
            resources.ApplyResources(this.labelBusinessName, "labelBusinessName");
            this.labelBusinessName.Name = "labelBusinessName";
            // 
            // labelFormTitle
            // 
            resources.ApplyResources(this.labelFormTitle, "labelFormTitle");
            this.labelFormTitle.Name = "labelFormTitle";
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label1, "label1");
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label1.Name = "label1";
            // 
            // statusBar
            // 
            resources.ApplyResources(this.statusBar, "statusBar");
            this.statusBar.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusBarText,
            this.toolStripProgressBarForm});
            this.statusBar.Name = "statusBar";
            this.statusBar.SizingGrip = false;
            // 
            // statusBarText
            // 
            this.statusBarText.Name = "statusBarText";
            resources.ApplyResources(this.statusBarText, "statusBarText");
            // 
            // toolStripProgressBarForm
            // 
            this.toolStripProgressBarForm.Name = "toolStripProgressBarForm";
            resources.ApplyResources(this.toolStripProgressBarForm, "toolStripProgressBarForm");
            // 
            // panelTransaction
            // 
            this.panelTransaction.Controls.Add(this.tableLayoutPanelTransaction);
            resources.ApplyResources(this.panelTransaction, "panelTransaction");
            this.panelTransaction.Name = "panelTransaction";
            // 
            // tableLayoutPanelTransaction
            // 
            resources.ApplyResources(this.tableLayoutPanelTransaction, "tableLayoutPanelTransaction");
            this.tableLayoutPanelTransaction.Controls.Add(this.tableLayoutPanel2, 3, 3);
            this.tableLayoutPanelTransaction.Controls.Add(this.tableLayoutPanel1, 3, 0);
            this.tableLayoutPanelTransaction.Controls.Add(this.textBoxCompany, 1, 1);
            this.tableLayoutPanelTransaction.Controls.Add(this.textBoxAddress, 2, 2);
            this.tableLayoutPanelTransaction.Controls.Add(this.tableLayoutPanelCell, 3, 1);
            this.tableLayoutPanelTransaction.Controls.Add(this.textBoxTitle, 1, 0);
            this.tableLayoutPanelTransaction.Controls.Add(this.textBoxEmail, 1, 2);
            this.tableLayoutPanelTransaction.Controls.Add(this.textBoxCity, 1, 3);
            this.tableLayoutPanelTransaction.Controls.Add(this.textBoxCountry, 2, 3);
            this.tableLayoutPanelTransaction.Controls.Add(this.textBoxSecretWord, 4, 4);
            this.tableLayoutPanelTransaction.Controls.Add(this.textBoxRemarks, 1, 4);
            this.tableLayoutPanelTransaction.Name = "tableLayoutPanelTransaction";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanelTransaction.SetColumnSpan(this.tableLayoutPanel2, 2);
            this.tableLayoutPanel2.Controls.Add(this.textBoxOrderTime, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.textBoxPostalCode, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // textBoxOrderTime
            // 
            this.textBoxOrderTime.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceOrder, "OrderTime", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "yyyy-MM-dd HH:mm"));
            resources.ApplyResources(this.textBoxOrderTime, "textBoxOrderTime");
            this.textBoxOrderTime.Name = "textBoxOrderTime";
            this.textBoxOrderTime.ReadOnly = true;
            this.toolTipOrder.SetToolTip(this.textBoxOrderTime, resources.GetString("textBoxOrderTime.ToolTip"));
            // 
            // bindingSourceOrder
            // 
            this.bindingSourceOrder.DataSource = typeof(IDataAccess.Models.Order);
            // 
            // textBoxPostalCode
            // 
            this.textBoxPostalCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceOrder, "PostalCode", true));
            resources.ApplyResources(this.textBoxPostalCode, "textBoxPostalCode");
            this.textBoxPostalCode.Name = "textBoxPostalCode";
            this.toolTipOrder.SetToolTip(this.textBoxPostalCode, resources.GetString("textBoxPostalCode.ToolTip"));
            this.textBoxPostalCode.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxPostalCode_Validating);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanelTransaction.SetColumnSpan(this.tableLayoutPanel1, 2);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxOrderStatusType, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxOrderType, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // comboBoxOrderStatusType
            // 
            this.comboBoxOrderStatusType.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSourceOrder, "Status", true));
            resources.ApplyResources(this.comboBoxOrderStatusType, "comboBoxOrderStatusType");
            this.comboBoxOrderStatusType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOrderStatusType.FormattingEnabled = true;
            this.comboBoxOrderStatusType.Name = "comboBoxOrderStatusType";
            this.toolTipOrder.SetToolTip(this.comboBoxOrderStatusType, resources.GetString("comboBoxOrderStatusType.ToolTip"));
            this.comboBoxOrderStatusType.Validating += new System.ComponentModel.CancelEventHandler(this.comboBoxOrderStatusType_Validating);
            // 
            // comboBoxOrderType
            // 
            this.comboBoxOrderType.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSourceOrder, "OrderType", true));
            resources.ApplyResources(this.comboBoxOrderType, "comboBoxOrderType");
            this.comboBoxOrderType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOrderType.FormattingEnabled = true;
            this.comboBoxOrderType.Name = "comboBoxOrderType";
            this.toolTipOrder.SetToolTip(this.comboBoxOrderType, resources.GetString("comboBoxOrderType.ToolTip"));
            this.comboBoxOrderType.Validating += new System.ComponentModel.CancelEventHandler(this.comboBoxOrderType_Validating);
            // 
            // textBoxCompany
            // 
            resources.ApplyResources(this.textBoxCompany, "textBoxCompany");
            this.tableLayoutPanelTransaction.SetColumnSpan(this.textBoxCompany, 2);
            this.textBoxCompany.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceOrder, "Company", true));
            this.textBoxCompany.Name = "textBoxCompany";
            this.toolTipOrder.SetToolTip(this.textBoxCompany, resources.GetString("textBoxCompany.ToolTip"));
            this.textBoxCompany.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxCompany_KeyUp);
            this.textBoxCompany.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxCompany_Validating);
            this.textBoxCompany.DoubleClick += new System.EventHandler(this.textBoxCompany_DoubleClick);
            // 
            // textBoxAddress
            // 
            resources.ApplyResources(this.textBoxAddress, "textBoxAddress");
            this.tableLayoutPanelTransaction.SetColumnSpan(this.textBoxAddress, 3);
            this.textBoxAddress.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceOrder, "Address", true));
            this.textBoxAddress.Name = "textBoxAddress";
            this.toolTipOrder.SetToolTip(this.textBoxAddress, resources.GetString("textBoxAddress.ToolTip"));
            this.textBoxAddress.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxAddress_Validating);
            // 
            // tableLayoutPanelCell
            // 
            resources.ApplyResources(this.tableLayoutPanelCell, "tableLayoutPanelCell");
            this.tableLayoutPanelTransaction.SetColumnSpan(this.tableLayoutPanelCell, 2);
            this.tableLayoutPanelCell.Controls.Add(this.textBoxCellNumber, 0, 0);
            this.tableLayoutPanelCell.Controls.Add(this.textBoxOrderNumber, 1, 0);
            this.tableLayoutPanelCell.Name = "tableLayoutPanelCell";
            // 
            // textBoxCellNumber
            // 
            this.textBoxCellNumber.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceOrder, "Cell", true));
            resources.ApplyResources(this.textBoxCellNumber, "textBoxCellNumber");
            this.textBoxCellNumber.Name = "textBoxCellNumber";
            this.toolTipOrder.SetToolTip(this.textBoxCellNumber, resources.GetString("textBoxCellNumber.ToolTip"));
            this.textBoxCellNumber.Leave += new System.EventHandler(this.textBoxCellNumber_Leave);
            this.textBoxCellNumber.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxCellNumber_Validating);
            // 
            // textBoxOrderNumber
            // 
            this.textBoxOrderNumber.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceOrder, "OrderNo", true));
            resources.ApplyResources(this.textBoxOrderNumber, "textBoxOrderNumber");
            this.textBoxOrderNumber.Name = "textBoxOrderNumber";
            this.textBoxOrderNumber.ReadOnly = true;
            this.toolTipOrder.SetToolTip(this.textBoxOrderNumber, resources.GetString("textBoxOrderNumber.ToolTip"));
            this.textBoxOrderNumber.DoubleClick += new System.EventHandler(this.textBoxOrderNumber_DoubleClick);
            this.textBoxOrderNumber.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxOrderNumber_KeyUp);
            this.textBoxOrderNumber.Leave += new System.EventHandler(this.textBoxOrderNumber_Leave);
            // 
            // textBoxTitle
            // 
            this.tableLayoutPanelTransaction.SetColumnSpan(this.textBoxTitle, 2);
            this.textBoxTitle.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceOrder, "Title", true));
            resources.ApplyResources(this.textBoxTitle, "textBoxTitle");
            this.textBoxTitle.Name = "textBoxTitle";
            this.toolTipOrder.SetToolTip(this.textBoxTitle, resources.GetString("textBoxTitle.ToolTip"));
            this.textBoxTitle.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxTitle_KeyUp);
            this.textBoxTitle.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxTitle_Validating);
            // 
            // textBoxEmail
            // 
            resources.ApplyResources(this.textBoxEmail, "textBoxEmail");
            this.textBoxEmail.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceOrder, "Email", true));
            this.textBoxEmail.Name = "textBoxEmail";
            this.toolTipOrder.SetToolTip(this.textBoxEmail, resources.GetString("textBoxEmail.ToolTip"));
            this.textBoxEmail.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxEmail_Validating);
            // 
            // textBoxCity
            // 
            this.textBoxCity.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceOrder, "City", true));
            resources.ApplyResources(this.textBoxCity, "textBoxCity");
            this.textBoxCity.Name = "textBoxCity";
            this.toolTipOrder.SetToolTip(this.textBoxCity, resources.GetString("textBoxCity.ToolTip"));
            this.textBoxCity.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxCity_Validating);
            // 
            // textBoxCountry
            // 
            this.textBoxCountry.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceOrder, "Country", true));
            resources.ApplyResources(this.textBoxCountry, "textBoxCountry");
            this.textBoxCountry.Name = "textBoxCountry";
            this.toolTipOrder.SetToolTip(this.textBoxCountry, resources.GetString("textBoxCountry.ToolTip"));
            this.textBoxCountry.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxCountry_Validating);
            // 
            // textBoxSecretWord
            // 
            this.textBoxSecretWord.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceOrder, "SecretWord", true));
            resources.ApplyResources(this.textBoxSecretWord, "textBoxSecretWord");
            this.textBoxSecretWord.Name = "textBoxSecretWord";
            this.toolTipOrder.SetToolTip(this.textBoxSecretWord, resources.GetString("textBoxSecretWord.ToolTip"));
            this.textBoxSecretWord.UseSystemPasswordChar = true;
            this.textBoxSecretWord.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxSecretWord_Validating);
            // 
            // textBoxRemarks
            // 
            this.tableLayoutPanelTransaction.SetColumnSpan(this.textBoxRemarks, 3);
            resources.ApplyResources(this.textBoxRemarks, "textBoxRemarks");
            this.textBoxRemarks.Name = "textBoxRemarks";
            this.toolTipOrder.SetToolTip(this.textBoxRemarks, resources.GetString("textBoxRemarks.ToolTip"));
            // 
            // label3
            // 
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label3, "label3");
            this.label3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label3.Name = "label3";
            // 
            // panelStockSearch
            // 
            this.panelStockSearch.Controls.Add(this.panelStockItem);
            this.panelStockSearch.Controls.Add(this.panelSearchItems);
            resources.ApplyResources(this.panelStockSearch, "panelStockSearch");
            this.panelStockSearch.Name = "panelStockSearch";
            // 
            // panelStockItem
            // 
            this.panelStockItem.Controls.Add(this.tableLayoutPanelProduct);
            resources.ApplyResources(this.panelStockItem, "panelStockItem");
            this.panelStockItem.Name = "panelStockItem";
            // 
            // tableLayoutPanelProduct
            // 
            resources.ApplyResources(this.tableLayoutPanelProduct, "tableLayoutPanelProduct");
            this.tableLayoutPanelProduct.Controls.Add(this.tableLayoutPanel3, 1, 0);
            this.tableLayoutPanelProduct.Controls.Add(this.tableLayoutPanel11, 3, 0);
            this.tableLayoutPanelProduct.Controls.Add(this.tableLayoutPanel4, 1, 1);
            this.tableLayoutPanelProduct.Controls.Add(this.tableLayoutPanel12, 2, 1);
            this.tableLayoutPanelProduct.Controls.Add(this.tableLayoutPanel14, 3, 1);
            this.tableLayoutPanelProduct.Controls.Add(this.tableLayoutPanel15, 4, 1);
            this.tableLayoutPanelProduct.Controls.Add(this.tableLayoutPanel13, 4, 0);
            this.tableLayoutPanelProduct.Controls.Add(this.tableLayoutPanel5, 2, 2);
            this.tableLayoutPanelProduct.Controls.Add(this.tableLayoutPanel6, 1, 2);
            this.tableLayoutPanelProduct.Controls.Add(this.tableLayoutPanel7, 3, 2);
            this.tableLayoutPanelProduct.Controls.Add(this.panelAddLineItem, 4, 2);
            this.tableLayoutPanelProduct.Name = "tableLayoutPanelProduct";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanelProduct.SetColumnSpan(this.tableLayoutPanel3, 2);
            this.tableLayoutPanel3.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.textBoxName, 0, 1);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // textBoxName
            // 
            resources.ApplyResources(this.textBoxName, "textBoxName");
            this.textBoxName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceProduct, "Name", true));
            this.textBoxName.Name = "textBoxName";
            this.toolTipOrder.SetToolTip(this.textBoxName, resources.GetString("textBoxName.ToolTip"));
            this.textBoxName.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxName_Validating);
            // 
            // bindingSourceProduct
            // 
            this.bindingSourceProduct.DataSource = typeof(IDataAccess.Models.AdapterType.Product);
            // 
            // tableLayoutPanel11
            // 
            resources.ApplyResources(this.tableLayoutPanel11, "tableLayoutPanel11");
            this.tableLayoutPanel11.Controls.Add(this.textBoxProductCode, 0, 1);
            this.tableLayoutPanel11.Controls.Add(this.label4, 0, 0);
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            // 
            // textBoxProductCode
            // 
            resources.ApplyResources(this.textBoxProductCode, "textBoxProductCode");
            this.textBoxProductCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceProduct, "Code", true));
            this.textBoxProductCode.Name = "textBoxProductCode";
            this.toolTipOrder.SetToolTip(this.textBoxProductCode, resources.GetString("textBoxProductCode.ToolTip"));
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.label6, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.textBoxPrice, 0, 1);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // textBoxPrice
            // 
            resources.ApplyResources(this.textBoxPrice, "textBoxPrice");
            this.textBoxPrice.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceProduct, "SalesPrice", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "0.00"));
            this.textBoxPrice.Name = "textBoxPrice";
            this.toolTipOrder.SetToolTip(this.textBoxPrice, resources.GetString("textBoxPrice.ToolTip"));
            this.textBoxPrice.Leave += new System.EventHandler(this.textBoxPrice_Leave);
            this.textBoxPrice.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxPrice_Validating);
            // 
            // tableLayoutPanel12
            // 
            resources.ApplyResources(this.tableLayoutPanel12, "tableLayoutPanel12");
            this.tableLayoutPanel12.Controls.Add(this.textBoxCommission, 0, 1);
            this.tableLayoutPanel12.Controls.Add(this.label7, 0, 0);
            this.tableLayoutPanel12.Name = "tableLayoutPanel12";
            // 
            // textBoxCommission
            // 
            resources.ApplyResources(this.textBoxCommission, "textBoxCommission");
            this.textBoxCommission.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceProduct, "Commission", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "0.00"));
            this.textBoxCommission.Name = "textBoxCommission";
            this.toolTipOrder.SetToolTip(this.textBoxCommission, resources.GetString("textBoxCommission.ToolTip"));
            this.textBoxCommission.Leave += new System.EventHandler(this.textBoxCommission_Leave);
            this.textBoxCommission.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxCommission_Validating);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // tableLayoutPanel14
            // 
            resources.ApplyResources(this.tableLayoutPanel14, "tableLayoutPanel14");
            this.tableLayoutPanel14.Controls.Add(this.textBoxIncomeTax, 0, 1);
            this.tableLayoutPanel14.Controls.Add(this.label8, 0, 0);
            this.tableLayoutPanel14.Name = "tableLayoutPanel14";
            // 
            // textBoxIncomeTax
            // 
            resources.ApplyResources(this.textBoxIncomeTax, "textBoxIncomeTax");
            this.textBoxIncomeTax.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceProduct, "IncomeTax", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "0.00"));
            this.textBoxIncomeTax.Name = "textBoxIncomeTax";
            this.toolTipOrder.SetToolTip(this.textBoxIncomeTax, resources.GetString("textBoxIncomeTax.ToolTip"));
            this.textBoxIncomeTax.Leave += new System.EventHandler(this.textBoxIncomeTax_Leave);
            this.textBoxIncomeTax.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxIncomeTax_Validating);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // tableLayoutPanel15
            // 
            resources.ApplyResources(this.tableLayoutPanel15, "tableLayoutPanel15");
            this.tableLayoutPanel15.Controls.Add(this.label9, 0, 0);
            this.tableLayoutPanel15.Controls.Add(this.textBoxPurchaseCost, 0, 1);
            this.tableLayoutPanel15.Name = "tableLayoutPanel15";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // textBoxPurchaseCost
            // 
            resources.ApplyResources(this.textBoxPurchaseCost, "textBoxPurchaseCost");
            this.textBoxPurchaseCost.Name = "textBoxPurchaseCost";
            this.textBoxPurchaseCost.ReadOnly = true;
            this.toolTipOrder.SetToolTip(this.textBoxPurchaseCost, resources.GetString("textBoxPurchaseCost.ToolTip"));
            // 
            // tableLayoutPanel13
            // 
            resources.ApplyResources(this.tableLayoutPanel13, "tableLayoutPanel13");
            this.tableLayoutPanel13.Controls.Add(this.label5, 0, 0);
            this.tableLayoutPanel13.Controls.Add(this.textBoxQuantity, 0, 1);
            this.tableLayoutPanel13.Name = "tableLayoutPanel13";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // textBoxQuantity
            // 
            resources.ApplyResources(this.textBoxQuantity, "textBoxQuantity");
            this.textBoxQuantity.Name = "textBoxQuantity";
            this.toolTipOrder.SetToolTip(this.textBoxQuantity, resources.GetString("textBoxQuantity.ToolTip"));
            this.textBoxQuantity.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxQuantity_KeyUp);
            this.textBoxQuantity.Leave += new System.EventHandler(this.textBoxQuantity_Leave);
            this.textBoxQuantity.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxQuantity_Validating);
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // tableLayoutPanel7
            // 
            resources.ApplyResources(this.tableLayoutPanel7, "tableLayoutPanel7");
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // panelAddLineItem
            // 
            this.panelAddLineItem.Controls.Add(this.labelQuantity);
            this.panelAddLineItem.Controls.Add(this.buttonAddLineItem);
            resources.ApplyResources(this.panelAddLineItem, "panelAddLineItem");
            this.panelAddLineItem.Name = "panelAddLineItem";
            // 
            // labelQuantity
            // 
            resources.ApplyResources(this.labelQuantity, "labelQuantity");
            this.labelQuantity.Name = "labelQuantity";
            this.toolTipOrder.SetToolTip(this.labelQuantity, resources.GetString("labelQuantity.ToolTip"));
            // 
            // buttonAddLineItem
            // 
            resources.ApplyResources(this.buttonAddLineItem, "buttonAddLineItem");
            this.buttonAddLineItem.Name = "buttonAddLineItem";
            this.toolTipOrder.SetToolTip(this.buttonAddLineItem, resources.GetString("buttonAddLineItem.ToolTip"));
            this.buttonAddLineItem.UseVisualStyleBackColor = true;
            this.buttonAddLineItem.Click += new System.EventHandler(this.buttonAddLineItem_Click);
            // 
            // panelSearchItems
            // 
            this.panelSearchItems.Controls.Add(this.tableLayoutPanelSearch);
            resources.ApplyResources(this.panelSearchItems, "panelSearchItems");
            this.panelSearchItems.Name = "panelSearchItems";
            // 
            // tableLayoutPanelSearch
            // 
            resources.ApplyResources(this.tableLayoutPanelSearch, "tableLayoutPanelSearch");
            this.tableLayoutPanelSearch.Controls.Add(this.textBoxKeyword, 1, 0);
            this.tableLayoutPanelSearch.Controls.Add(this.panelActionsSearchNew, 3, 0);
            this.tableLayoutPanelSearch.Name = "tableLayoutPanelSearch";
            // 
            // textBoxKeyword
            // 
            resources.ApplyResources(this.textBoxKeyword, "textBoxKeyword");
            this.tableLayoutPanelSearch.SetColumnSpan(this.textBoxKeyword, 2);
            this.textBoxKeyword.Name = "textBoxKeyword";
            this.toolTipOrder.SetToolTip(this.textBoxKeyword, resources.GetString("textBoxKeyword.ToolTip"));
            this.textBoxKeyword.DoubleClick += new System.EventHandler(this.textBoxKeyword_DoubleClick);
            this.textBoxKeyword.Enter += new System.EventHandler(this.textBoxKeyword_Enter);
            this.textBoxKeyword.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxKeyword_KeyUp);
            // 
            // panelActionsSearchNew
            // 
            this.panelActionsSearchNew.Controls.Add(this.buttonSearch);
            this.panelActionsSearchNew.Controls.Add(this.buttonGetCompany);
            resources.ApplyResources(this.panelActionsSearchNew, "panelActionsSearchNew");
            this.panelActionsSearchNew.Name = "panelActionsSearchNew";
            // 
            // buttonSearch
            // 
            resources.ApplyResources(this.buttonSearch, "buttonSearch");
            this.buttonSearch.Name = "buttonSearch";
            this.toolTipOrder.SetToolTip(this.buttonSearch, resources.GetString("buttonSearch.ToolTip"));
            this.buttonSearch.UseVisualStyleBackColor = true;
            this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
            // 
            // buttonGetCompany
            // 
            resources.ApplyResources(this.buttonGetCompany, "buttonGetCompany");
            this.buttonGetCompany.Name = "buttonGetCompany";
            this.toolTipOrder.SetToolTip(this.buttonGetCompany, resources.GetString("buttonGetCompany.ToolTip"));
            this.buttonGetCompany.UseVisualStyleBackColor = true;
            this.buttonGetCompany.Click += new System.EventHandler(this.buttonGetCompany_Click);
            // 
            // panelFormActions
            // 
            this.panelFormActions.Controls.Add(this.tableLayoutPanelFormSaveAction);
            resources.ApplyResources(this.panelFormActions, "panelFormActions");
            this.panelFormActions.Name = "panelFormActions";
            // 
            // tableLayoutPanelFormSaveAction
            // 
            resources.ApplyResources(this.tableLayoutPanelFormSaveAction, "tableLayoutPanelFormSaveAction");
            this.tableLayoutPanelFormSaveAction.Controls.Add(this.panelFormSaveAction, 3, 0);
            this.tableLayoutPanelFormSaveAction.Controls.Add(this.panelFormActionDuplicate, 1, 0);
            this.tableLayoutPanelFormSaveAction.Controls.Add(this.panelFormAdditionalActions, 2, 0);
            this.tableLayoutPanelFormSaveAction.Name = "tableLayoutPanelFormSaveAction";
            // 
            // panelFormSaveAction
            // 
            this.panelFormSaveAction.Controls.Add(this.buttonCancel);
            this.panelFormSaveAction.Controls.Add(this.buttonClose);
            this.panelFormSaveAction.Controls.Add(this.buttonSave);
            resources.ApplyResources(this.panelFormSaveAction, "panelFormSaveAction");
            this.panelFormSaveAction.Name = "panelFormSaveAction";
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonClose
            // 
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonSave
            // 
            resources.ApplyResources(this.buttonSave, "buttonSave");
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // panelFormActionDuplicate
            // 
            this.panelFormActionDuplicate.Controls.Add(this.buttonNew);
            this.panelFormActionDuplicate.Controls.Add(this.buttonPrint);
            this.panelFormActionDuplicate.Controls.Add(this.buttonCopy);
            this.panelFormActionDuplicate.Controls.Add(this.buttonReturn);
            resources.ApplyResources(this.panelFormActionDuplicate, "panelFormActionDuplicate");
            this.panelFormActionDuplicate.Name = "panelFormActionDuplicate";
            // 
            // buttonNew
            // 
            resources.ApplyResources(this.buttonNew, "buttonNew");
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.UseVisualStyleBackColor = true;
            this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // buttonPrint
            // 
            resources.ApplyResources(this.buttonPrint, "buttonPrint");
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.UseVisualStyleBackColor = true;
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // buttonCopy
            // 
            resources.ApplyResources(this.buttonCopy, "buttonCopy");
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.UseVisualStyleBackColor = true;
            this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
            // 
            // buttonReturn
            // 
            resources.ApplyResources(this.buttonReturn, "buttonReturn");
            this.buttonReturn.Name = "buttonReturn";
            this.buttonReturn.UseVisualStyleBackColor = true;
            this.buttonReturn.Click += new System.EventHandler(this.buttonReturn_Click);
            // 
            // panelFormAdditionalActions
            // 
            resources.ApplyResources(this.panelFormAdditionalActions, "panelFormAdditionalActions");
            this.panelFormAdditionalActions.Name = "panelFormAdditionalActions";
            // 
            // panelListItems
            // 
            this.panelListItems.Controls.Add(this.dataGridViewLineItems);
            resources.ApplyResources(this.panelListItems, "panelListItems");
            this.panelListItems.Name = "panelListItems";
            // 
            // dataGridViewLineItems
            // 
            this.dataGridViewLineItems.AllowUserToAddRows = false;
            this.dataGridViewLineItems.AutoGenerateColumns = false;
            this.dataGridViewLineItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewLineItems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.uIDDataGridViewTextBoxColumn,
            this.orderIDDataGridViewTextBoxColumn,
            this.itemIDDataGridViewTextBoxColumn,
            this.itemCodeDataGridViewTextBoxColumn,
            this.itemNameDataGridViewTextBoxColumn,
            this.Description,
            this.quantityDataGridViewTextBoxColumn,
            this.costDataGridViewTextBoxColumn,
            this.discountDataGridViewTextBoxColumn,
            this.Total,
            this.dataGridViewButtonRemove,
            this.rowVersionDataGridViewImageColumn});
            this.dataGridViewLineItems.DataSource = this.bindingSourceOrderItem;
            resources.ApplyResources(this.dataGridViewLineItems, "dataGridViewLineItems");
            this.dataGridViewLineItems.Name = "dataGridViewLineItems";
            this.dataGridViewLineItems.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewLineItems_CellContentClick);
            // 
            // uIDDataGridViewTextBoxColumn
            // 
            this.uIDDataGridViewTextBoxColumn.DataPropertyName = "UID";
            resources.ApplyResources(this.uIDDataGridViewTextBoxColumn, "uIDDataGridViewTextBoxColumn");
            this.uIDDataGridViewTextBoxColumn.Name = "uIDDataGridViewTextBoxColumn";
            // 
            // orderIDDataGridViewTextBoxColumn
            // 
            this.orderIDDataGridViewTextBoxColumn.DataPropertyName = "OrderID";
            resources.ApplyResources(this.orderIDDataGridViewTextBoxColumn, "orderIDDataGridViewTextBoxColumn");
            this.orderIDDataGridViewTextBoxColumn.Name = "orderIDDataGridViewTextBoxColumn";
            // 
            // itemIDDataGridViewTextBoxColumn
            // 
            this.itemIDDataGridViewTextBoxColumn.DataPropertyName = "ItemID";
            resources.ApplyResources(this.itemIDDataGridViewTextBoxColumn, "itemIDDataGridViewTextBoxColumn");
            this.itemIDDataGridViewTextBoxColumn.Name = "itemIDDataGridViewTextBoxColumn";
            // 
            // itemCodeDataGridViewTextBoxColumn
            // 
            this.itemCodeDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.itemCodeDataGridViewTextBoxColumn.DataPropertyName = "ItemCode";
            resources.ApplyResources(this.itemCodeDataGridViewTextBoxColumn, "itemCodeDataGridViewTextBoxColumn");
            this.itemCodeDataGridViewTextBoxColumn.Name = "itemCodeDataGridViewTextBoxColumn";
            // 
            // itemNameDataGridViewTextBoxColumn
            // 
            this.itemNameDataGridViewTextBoxColumn.DataPropertyName = "ItemName";
            resources.ApplyResources(this.itemNameDataGridViewTextBoxColumn, "itemNameDataGridViewTextBoxColumn");
            this.itemNameDataGridViewTextBoxColumn.Name = "itemNameDataGridViewTextBoxColumn";
            // 
            // Description
            // 
            this.Description.DataPropertyName = "Description";
            resources.ApplyResources(this.Description, "Description");
            this.Description.Name = "Description";
            // 
            // quantityDataGridViewTextBoxColumn
            // 
            this.quantityDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.quantityDataGridViewTextBoxColumn.DataPropertyName = "Quantity";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "0";
            this.quantityDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.quantityDataGridViewTextBoxColumn, "quantityDataGridViewTextBoxColumn");
            this.quantityDataGridViewTextBoxColumn.Name = "quantityDataGridViewTextBoxColumn";
            // 
            // costDataGridViewTextBoxColumn
            // 
            this.costDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.costDataGridViewTextBoxColumn.DataPropertyName = "Cost";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "0.00";
            this.costDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.costDataGridViewTextBoxColumn, "costDataGridViewTextBoxColumn");
            this.costDataGridViewTextBoxColumn.Name = "costDataGridViewTextBoxColumn";
            // 
            // discountDataGridViewTextBoxColumn
            // 
            this.discountDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.discountDataGridViewTextBoxColumn.DataPropertyName = "Discount";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "0.00";
            this.discountDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.discountDataGridViewTextBoxColumn, "discountDataGridViewTextBoxColumn");
            this.discountDataGridViewTextBoxColumn.Name = "discountDataGridViewTextBoxColumn";
            // 
            // Total
            // 
            this.Total.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Total.DataPropertyName = "ActualCost";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "0.00";
            this.Total.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.Total, "Total");
            this.Total.Name = "Total";
            // 
            // dataGridViewButtonRemove
            // 
            this.dataGridViewButtonRemove.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.dataGridViewButtonRemove, "dataGridViewButtonRemove");
            this.dataGridViewButtonRemove.Name = "dataGridViewButtonRemove";
            this.dataGridViewButtonRemove.Text = "Remove";
            this.dataGridViewButtonRemove.UseColumnTextForButtonValue = true;
            // 
            // rowVersionDataGridViewImageColumn
            // 
            this.rowVersionDataGridViewImageColumn.DataPropertyName = "RowVersion";
            resources.ApplyResources(this.rowVersionDataGridViewImageColumn, "rowVersionDataGridViewImageColumn");
            this.rowVersionDataGridViewImageColumn.Name = "rowVersionDataGridViewImageColumn";
            // 
            // bindingSourceOrderItem
            // 
            this.bindingSourceOrderItem.DataSource = typeof(IDataAccess.Models.AdapterType.OrderItem);
            // 
            // panelFormTotal
            // 
            this.panelFormTotal.Controls.Add(this.tableLayoutPanelTotal);
            resources.ApplyResources(this.panelFormTotal, "panelFormTotal");
            this.panelFormTotal.Name = "panelFormTotal";
            // 
            // tableLayoutPanelTotal
            // 
            resources.ApplyResources(this.tableLayoutPanelTotal, "tableLayoutPanelTotal");
            this.tableLayoutPanelTotal.Controls.Add(this.labelOrderTotal, 1, 0);
            this.tableLayoutPanelTotal.Name = "tableLayoutPanelTotal";
            // 
            // labelOrderTotal
            // 
            resources.ApplyResources(this.labelOrderTotal, "labelOrderTotal");
            this.labelOrderTotal.Name = "labelOrderTotal";
            // 
            // errorProviderProduct
            // 
            this.errorProviderProduct.ContainerControl = this;
            // 
            // errorProviderOrder
            // 
            this.errorProviderOrder.ContainerControl = this;
            // 
            // bindingSourceCompany
            // 
            this.bindingSourceCompany.DataSource = typeof(IDataAccess.Models.AdapterType.Company);
            // 
            // FormOrder
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.panelListItems);
            this.Controls.Add(this.panelFormTotal);
            this.Controls.Add(this.panelFormActions);
            this.Controls.Add(this.panelStockSearch);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.panelTransaction);
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.panelTop);
            this.Name = "FormOrder";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormOrder_FormClosing);
            this.Load += new System.EventHandler(this.FormOrder_Load);
            this.panelTop.ResumeLayout(false);
            this.panelPictureProcessing.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            this.panelBusinessName.ResumeLayout(false);
            this.statusBar.ResumeLayout(false);
            this.statusBar.PerformLayout();
            this.panelTransaction.ResumeLayout(false);
            this.tableLayoutPanelTransaction.ResumeLayout(false);
            this.tableLayoutPanelTransaction.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceOrder)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanelCell.ResumeLayout(false);
            this.tableLayoutPanelCell.PerformLayout();
            this.panelStockSearch.ResumeLayout(false);
            this.panelStockItem.ResumeLayout(false);
            this.tableLayoutPanelProduct.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceProduct)).EndInit();
            this.tableLayoutPanel11.ResumeLayout(false);
            this.tableLayoutPanel11.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tableLayoutPanel12.ResumeLayout(false);
            this.tableLayoutPanel12.PerformLayout();
            this.tableLayoutPanel14.ResumeLayout(false);
            this.tableLayoutPanel14.PerformLayout();
            this.tableLayoutPanel15.ResumeLayout(false);
            this.tableLayoutPanel15.PerformLayout();
            this.tableLayoutPanel13.ResumeLayout(false);
            this.tableLayoutPanel13.PerformLayout();
            this.panelAddLineItem.ResumeLayout(false);
            this.panelSearchItems.ResumeLayout(false);
            this.tableLayoutPanelSearch.ResumeLayout(false);
            this.tableLayoutPanelSearch.PerformLayout();
            this.panelActionsSearchNew.ResumeLayout(false);
            this.panelFormActions.ResumeLayout(false);
            this.tableLayoutPanelFormSaveAction.ResumeLayout(false);
            this.panelFormSaveAction.ResumeLayout(false);
            this.panelFormActionDuplicate.ResumeLayout(false);
            this.panelListItems.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLineItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceOrderItem)).EndInit();
            this.panelFormTotal.ResumeLayout(false);
            this.tableLayoutPanelTotal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceCompany)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Panel panelPictureProcessing;
        private System.Windows.Forms.PictureBox pictureBoxLogo;
        protected System.Windows.Forms.Panel panelTitle;
        protected System.Windows.Forms.Label labelFormTitle;
        private System.Windows.Forms.Label label1;
        protected System.Windows.Forms.StatusStrip statusBar;
        private System.Windows.Forms.ToolStripStatusLabel statusBarText;
        protected System.Windows.Forms.ToolStripProgressBar toolStripProgressBarForm;
        protected System.Windows.Forms.Panel panelTransaction;
        protected System.Windows.Forms.TableLayoutPanel tableLayoutPanelTransaction;
        protected System.Windows.Forms.TextBox textBoxCompany;
        protected System.Windows.Forms.TextBox textBoxAddress;
        protected System.Windows.Forms.TableLayoutPanel tableLayoutPanelCell;
        protected System.Windows.Forms.TextBox textBoxCellNumber;
        private System.Windows.Forms.Label label3;
        protected System.Windows.Forms.Panel panelStockSearch;
        protected System.Windows.Forms.Panel panelStockItem;
        protected System.Windows.Forms.Panel panelSearchItems;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelSearch;
        protected System.Windows.Forms.TextBox textBoxKeyword;
        private System.Windows.Forms.Panel panelActionsSearchNew;
        protected System.Windows.Forms.Button buttonSearch;
        protected System.Windows.Forms.Button buttonGetCompany;
        private System.Windows.Forms.Panel panelFormActions;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelFormSaveAction;
        private System.Windows.Forms.Panel panelFormSaveAction;
        private System.Windows.Forms.Button buttonCancel;
        protected System.Windows.Forms.Button buttonClose;
        protected System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Panel panelFormActionDuplicate;
        private System.Windows.Forms.Button buttonNew;
        protected System.Windows.Forms.Button buttonPrint;
        protected System.Windows.Forms.Button buttonCopy;
        protected System.Windows.Forms.Button buttonReturn;
        private System.Windows.Forms.Panel panelFormAdditionalActions;
        protected System.Windows.Forms.Panel panelListItems;
        protected System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        protected System.Windows.Forms.TextBox textBoxOrderNumber;
        private System.Windows.Forms.TextBox textBoxTitle;
        private System.Windows.Forms.ComboBox comboBoxOrderType;
        private System.Windows.Forms.ComboBox comboBoxOrderStatusType;
        protected System.Windows.Forms.TextBox textBoxOrderTime;
        private System.Windows.Forms.TextBox textBoxCity;
        private System.Windows.Forms.TextBox textBoxCountry;
        protected System.Windows.Forms.TextBox textBoxEmail;
        protected System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        protected System.Windows.Forms.TableLayoutPanel tableLayoutPanelProduct;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
        private System.Windows.Forms.TextBox textBoxProductCode;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBoxPrice;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel12;
        private System.Windows.Forms.TextBox textBoxCommission;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel14;
        private System.Windows.Forms.TextBox textBoxIncomeTax;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel15;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textBoxPurchaseCost;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel13;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBoxQuantity;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.Panel panelAddLineItem;
        private System.Windows.Forms.Label labelQuantity;
        private System.Windows.Forms.Button buttonAddLineItem;
        private System.Windows.Forms.DataGridView dataGridViewLineItems;
        private System.Windows.Forms.BindingSource bindingSourceOrder;
        private System.Windows.Forms.BindingSource bindingSourceOrderItem;
        private System.Windows.Forms.BindingSource bindingSourceCompany;
        private System.Windows.Forms.Panel panelBusinessName;
        private System.Windows.Forms.Label labelBusinessName;
        private System.Windows.Forms.Panel panelFormTotal;
        private System.Windows.Forms.Label labelOrderTotal;
        private System.Windows.Forms.BindingSource bindingSourceProduct;
        private System.Windows.Forms.ErrorProvider errorProviderProduct;
        private System.Windows.Forms.ErrorProvider errorProviderOrder;
        private System.Windows.Forms.TextBox textBoxPostalCode;
        private System.Windows.Forms.TextBox textBoxSecretWord;
        private System.Windows.Forms.ToolTip toolTipOrder;
        private System.Windows.Forms.TextBox textBoxRemarks;
        private System.Windows.Forms.DataGridViewTextBoxColumn uIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn orderIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.DataGridViewTextBoxColumn quantityDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn costDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn discountDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Total;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonRemove;
        private System.Windows.Forms.DataGridViewImageColumn rowVersionDataGridViewImageColumn;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelTotal;
    }
}
