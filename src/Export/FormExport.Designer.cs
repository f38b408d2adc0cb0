namespace POSApplication.Export
{
    partial class FormExport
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
            this.panelAddress = new System.Windows.Forms.Panel();
            this.labelEndTime = new System.Windows.Forms.Label();
            this.labelStartTime = new System.Windows.Forms.Label();
            this.dateTimePickerEndTime = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerStartTime = new System.Windows.Forms.DateTimePicker();
            this.labelPortValue = new System.Windows.Forms.Label();
            this.labelPort = new System.Windows.Forms.Label();
            this.labelIPAddressValue = new System.Windows.Forms.Label();
            this.labelIPAddress = new System.Windows.Forms.Label();
            this.panelActions = new System.Windows.Forms.Panel();
            this.labelActionSeparator = new System.Windows.Forms.Label();
            this.buttonSettings = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonExport = new System.Windows.Forms.Button();
            this.panelExportItems = new System.Windows.Forms.Panel();
            this.checkBoxExpenseType = new System.Windows.Forms.CheckBox();
            this.labelFormSeparator = new System.Windows.Forms.Label();
            this.labelProcessing = new System.Windows.Forms.Label();
            this.labelHint = new System.Windows.Forms.Label();
            this.checkBoxPlaces = new System.Windows.Forms.CheckBox();
            this.checkBoxExpense = new System.Windows.Forms.CheckBox();
            this.checkBoxSales = new System.Windows.Forms.CheckBox();
            this.checkBoxStock = new System.Windows.Forms.CheckBox();
            this.checkBoxCompanies = new System.Windows.Forms.CheckBox();
            this.checkBoxProducts = new System.Windows.Forms.CheckBox();
            this.checkBoxAll = new System.Windows.Forms.CheckBox();
            this.labelSubscription = new System.Windows.Forms.Label();
            this.toolTipExportForm = new System.Windows.Forms.ToolTip(this.components);
            this.panelFill.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.panelAddress.SuspendLayout();
            this.panelActions.SuspendLayout();
            this.panelExportItems.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelFormTitle
            // 
            this.labelFormTitle.Size = new System.Drawing.Size(313, 25);
            this.labelFormTitle.Text = "CASH ONE Accounting Export Form";
            this.toolTipExportForm.SetToolTip(this.labelFormTitle, "Exports data to CASH ONE (Office) Accounting Application.");
            // 
            // panelFill
            // 
            this.panelFill.Controls.Add(this.panelExportItems);
            this.panelFill.Controls.Add(this.panelActions);
            this.panelFill.Controls.Add(this.panelAddress);
            this.panelFill.Size = new System.Drawing.Size(573, 369);
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.labelSubscription);
            this.panelTop.Size = new System.Drawing.Size(573, 70);
            this.panelTop.Controls.SetChildIndex(this.labelFormTitle, 0);
            this.panelTop.Controls.SetChildIndex(this.labelBusinessName, 0);
            this.panelTop.Controls.SetChildIndex(this.labelSubscription, 0);
            // 
            // labelBusinessName
            // 
            this.labelBusinessName.Location = new System.Drawing.Point(1199, 6);
            // 
            // panelAddress
            // 
            this.panelAddress.Controls.Add(this.labelEndTime);
            this.panelAddress.Controls.Add(this.labelStartTime);
            this.panelAddress.Controls.Add(this.dateTimePickerEndTime);
            this.panelAddress.Controls.Add(this.dateTimePickerStartTime);
            this.panelAddress.Controls.Add(this.labelPortValue);
            this.panelAddress.Controls.Add(this.labelPort);
            this.panelAddress.Controls.Add(this.labelIPAddressValue);
            this.panelAddress.Controls.Add(this.labelIPAddress);
            this.panelAddress.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAddress.Location = new System.Drawing.Point(0, 0);
            this.panelAddress.Name = "panelAddress";
            this.panelAddress.Size = new System.Drawing.Size(573, 50);
            this.panelAddress.TabIndex = 0;
            // 
            // labelEndTime
            // 
            this.labelEndTime.AutoSize = true;
            this.labelEndTime.Location = new System.Drawing.Point(132, 6);
            this.labelEndTime.Name = "labelEndTime";
            this.labelEndTime.Size = new System.Drawing.Size(53, 15);
            this.labelEndTime.TabIndex = 2;
            this.labelEndTime.Text = "End Time:";
            // 
            // labelStartTime
            // 
            this.labelStartTime.AutoSize = true;
            this.labelStartTime.Location = new System.Drawing.Point(17, 6);
            this.labelStartTime.Name = "labelStartTime";
            this.labelStartTime.Size = new System.Drawing.Size(56, 15);
            this.labelStartTime.TabIndex = 0;
            this.labelStartTime.Text = "Start Time:";
            // 
            // dateTimePickerEndTime
            // 
            this.dateTimePickerEndTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dateTimePickerEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerEndTime.Location = new System.Drawing.Point(132, 25);
            this.dateTimePickerEndTime.Name = "dateTimePickerEndTime";
            this.dateTimePickerEndTime.Size = new System.Drawing.Size(109, 20);
            this.dateTimePickerEndTime.TabIndex = 3;
            // 
            // dateTimePickerStartTime
            // 
            this.dateTimePickerStartTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dateTimePickerStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerStartTime.Location = new System.Drawing.Point(17, 25);
            this.dateTimePickerStartTime.Name = "dateTimePickerStartTime";
            this.dateTimePickerStartTime.Size = new System.Drawing.Size(109, 20);
            this.dateTimePickerStartTime.TabIndex = 1;
            // 
            // labelPortValue
            // 
            this.labelPortValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPortValue.AutoSize = true;
            this.labelPortValue.Location = new System.Drawing.Point(531, 18);
            this.labelPortValue.Name = "labelPortValue";
            this.labelPortValue.Size = new System.Drawing.Size(12, 15);
            this.labelPortValue.TabIndex = 7;
            this.labelPortValue.Text = "0";
            // 
            // labelPort
            // 
            this.labelPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPort.AutoSize = true;
            this.labelPort.Location = new System.Drawing.Point(496, 18);
            this.labelPort.Name = "labelPort";
            this.labelPort.Size = new System.Drawing.Size(29, 15);
            this.labelPort.TabIndex = 6;
            this.labelPort.Text = "Port:";
            // 
            // labelIPAddressValue
            // 
            this.labelIPAddressValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelIPAddressValue.AutoSize = true;
            this.labelIPAddressValue.Location = new System.Drawing.Point(410, 18);
            this.labelIPAddressValue.Name = "labelIPAddressValue";
            this.labelIPAddressValue.Size = new System.Drawing.Size(36, 15);
            this.labelIPAddressValue.TabIndex = 5;
            this.labelIPAddressValue.Text = "0.0.0.0";
            // 
            // labelIPAddress
            // 
            this.labelIPAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelIPAddress.AutoSize = true;
            this.labelIPAddress.Location = new System.Drawing.Point(343, 18);
            this.labelIPAddress.Name = "labelIPAddress";
            this.labelIPAddress.Size = new System.Drawing.Size(60, 15);
            this.labelIPAddress.TabIndex = 4;
            this.labelIPAddress.Text = "IP Address:";
            // 
            // panelActions
            // 
            this.panelActions.Controls.Add(this.labelActionSeparator);
            this.panelActions.Controls.Add(this.buttonSettings);
            this.panelActions.Controls.Add(this.buttonCancel);
            this.panelActions.Controls.Add(this.buttonExport);
            this.panelActions.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelActions.Location = new System.Drawing.Point(0, 319);
            this.panelActions.Name = "panelActions";
            this.panelActions.Size = new System.Drawing.Size(573, 50);
            this.panelActions.TabIndex = 2;
            // 
            // labelActionSeparator
            // 
            this.labelActionSeparator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelActionSeparator.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelActionSeparator.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelActionSeparator.Location = new System.Drawing.Point(0, 0);
            this.labelActionSeparator.Name = "labelActionSeparator";
            this.labelActionSeparator.Size = new System.Drawing.Size(573, 1);
            this.labelActionSeparator.TabIndex = 3;
            // 
            // buttonSettings
            // 
            this.buttonSettings.Location = new System.Drawing.Point(12, 13);
            this.buttonSettings.Name = "buttonSettings";
            this.buttonSettings.Size = new System.Drawing.Size(75, 23);
            this.buttonSettings.TabIndex = 1;
            this.buttonSettings.Text = "&Settings";
            this.buttonSettings.UseVisualStyleBackColor = true;
            this.buttonSettings.Click += new System.EventHandler(this.buttonSettings_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(405, 13);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "&Close";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonExport
            // 
            this.buttonExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonExport.Location = new System.Drawing.Point(486, 13);
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.Size = new System.Drawing.Size(75, 23);
            this.buttonExport.TabIndex = 0;
            this.buttonExport.Text = "&Export";
            this.buttonExport.UseVisualStyleBackColor = true;
            this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // panelExportItems
            // 
            this.panelExportItems.Controls.Add(this.checkBoxExpenseType);
            this.panelExportItems.Controls.Add(this.labelFormSeparator);
            this.panelExportItems.Controls.Add(this.labelProcessing);
            this.panelExportItems.Controls.Add(this.labelHint);
            this.panelExportItems.Controls.Add(this.checkBoxPlaces);
            this.panelExportItems.Controls.Add(this.checkBoxExpense);
            this.panelExportItems.Controls.Add(this.checkBoxSales);
            this.panelExportItems.Controls.Add(this.checkBoxStock);
            this.panelExportItems.Controls.Add(this.checkBoxCompanies);
            this.panelExportItems.Controls.Add(this.checkBoxProducts);
            this.panelExportItems.Controls.Add(this.checkBoxAll);
            this.panelExportItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelExportItems.Location = new System.Drawing.Point(0, 50);
            this.panelExportItems.Name = "panelExportItems";
            this.panelExportItems.Size = new System.Drawing.Size(573, 269);
            this.panelExportItems.TabIndex = 1;
            // 
            // checkBoxExpenseType
            // 
            this.checkBoxExpenseType.AutoSize = true;
            this.checkBoxExpenseType.Location = new System.Drawing.Point(17, 151);
            this.checkBoxExpenseType.Name = "checkBoxExpenseType";
            this.checkBoxExpenseType.Size = new System.Drawing.Size(88, 19);
            this.checkBoxExpenseType.TabIndex = 5;
            this.checkBoxExpenseType.Text = "Expense Type";
            this.checkBoxExpenseType.UseVisualStyleBackColor = true;
            // 
            // labelFormSeparator
            // 
            this.labelFormSeparator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelFormSeparator.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelFormSeparator.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelFormSeparator.Location = new System.Drawing.Point(0, 0);
            this.labelFormSeparator.Name = "labelFormSeparator";
            this.labelFormSeparator.Size = new System.Drawing.Size(573, 1);
            this.labelFormSeparator.TabIndex = 9;
            // 
            // labelProcessing
            // 
            this.labelProcessing.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelProcessing.AutoSize = true;
            this.labelProcessing.Location = new System.Drawing.Point(376, 127);
            this.labelProcessing.Name = "labelProcessing";
            this.labelProcessing.Size = new System.Drawing.Size(70, 15);
            this.labelProcessing.TabIndex = 8;
            this.labelProcessing.Text = "Processing ...";
            this.labelProcessing.Visible = false;
            // 
            // labelHint
            // 
            this.labelHint.AutoSize = true;
            this.labelHint.Font = new System.Drawing.Font("Arial Narrow", 10F);
            this.labelHint.Location = new System.Drawing.Point(14, 12);
            this.labelHint.Name = "labelHint";
            this.labelHint.Size = new System.Drawing.Size(209, 17);
            this.labelHint.TabIndex = 0;
            this.labelHint.Text = "Select required data objects for exporting. ";
            // 
            // checkBoxPlaces
            // 
            this.checkBoxPlaces.AutoSize = true;
            this.checkBoxPlaces.Location = new System.Drawing.Point(17, 126);
            this.checkBoxPlaces.Name = "checkBoxPlaces";
            this.checkBoxPlaces.Click += new System.EventHandler(this.checkBoxPlaces_Click);
            this.checkBoxPlaces.Size = new System.Drawing.Size(55, 19);
            this.checkBoxPlaces.TabIndex = 4;
            this.checkBoxPlaces.Text = "Places";
            this.checkBoxPlaces.UseVisualStyleBackColor = true;
            // 
            // checkBoxExpense
            // 
            this.checkBoxExpense.AutoSize = true;
            this.checkBoxExpense.Checked = true;
            this.checkBoxExpense.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxExpense.Location = new System.Drawing.Point(17, 226);
            this.checkBoxExpense.Name = "checkBoxExpense";
            this.checkBoxExpense.Size = new System.Drawing.Size(64, 19);
            this.checkBoxExpense.TabIndex = 8;
            this.checkBoxExpense.Text = "Expense";
            this.checkBoxExpense.UseVisualStyleBackColor = true;
            this.checkBoxExpense.Click += new System.EventHandler(this.checkBoxExpense_Click);
            // 
            // checkBoxSales
            // 
            this.checkBoxSales.AutoSize = true;
            this.checkBoxSales.Checked = true;
            this.checkBoxSales.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSales.Location = new System.Drawing.Point(17, 201);
            this.checkBoxSales.Name = "checkBoxSales";
            this.checkBoxSales.Size = new System.Drawing.Size(50, 19);
            this.checkBoxSales.TabIndex = 7;
            this.checkBoxSales.Text = "Sales";
            this.checkBoxSales.UseVisualStyleBackColor = true;
            this.checkBoxSales.Click += new System.EventHandler(this.checkBoxSales_Click);
            // 
            // checkBoxStock
            // 
            this.checkBoxStock.AutoSize = true;
            this.checkBoxStock.Checked = true;
            this.checkBoxStock.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxStock.Location = new System.Drawing.Point(17, 176);
            this.checkBoxStock.Name = "checkBoxStock";
            this.checkBoxStock.Size = new System.Drawing.Size(51, 19);
            this.checkBoxStock.TabIndex = 6;
            this.checkBoxStock.Text = "Stock";
            this.checkBoxStock.UseVisualStyleBackColor = true;
            this.checkBoxStock.Click += new System.EventHandler(this.checkBoxStock_Click);
            // 
            // checkBoxCompanies
            // 
            this.checkBoxCompanies.AutoSize = true;
            this.checkBoxCompanies.Location = new System.Drawing.Point(17, 101);
            this.checkBoxCompanies.Name = "checkBoxCompanies";
            this.checkBoxCompanies.Size = new System.Drawing.Size(78, 19);
            this.checkBoxCompanies.TabIndex = 3;
            this.checkBoxCompanies.Text = "Companies";
            this.checkBoxCompanies.UseVisualStyleBackColor = true;
            this.checkBoxCompanies.Click += new System.EventHandler(this.checkBoxCompanies_Click);
            // 
            // checkBoxProducts
            // 
            this.checkBoxProducts.AutoSize = true;
            this.checkBoxProducts.Location = new System.Drawing.Point(17, 76);
            this.checkBoxProducts.Name = "checkBoxProducts";
            this.checkBoxProducts.Size = new System.Drawing.Size(67, 19);
            this.checkBoxProducts.TabIndex = 2;
            this.checkBoxProducts.Text = "Products";
            this.checkBoxProducts.UseVisualStyleBackColor = true;
            this.checkBoxProducts.Click += new System.EventHandler(this.checkBoxProducts_Click);
            // 
            // checkBoxAll
            // 
            this.checkBoxAll.AutoSize = true;
            this.checkBoxAll.Location = new System.Drawing.Point(17, 41);
            this.checkBoxAll.Name = "checkBoxAll";
            this.checkBoxAll.Size = new System.Drawing.Size(39, 19);
            this.checkBoxAll.TabIndex = 1;
            this.checkBoxAll.Text = "All";
            this.checkBoxAll.UseVisualStyleBackColor = true;
            this.checkBoxAll.Click += new System.EventHandler(this.checkBoxAll_Click);
            // 
            // labelSubscription
            // 
            this.labelSubscription.AutoSize = true;
            this.labelSubscription.Location = new System.Drawing.Point(17, 51);
            this.labelSubscription.Name = "labelSubscription";
            this.labelSubscription.Size = new System.Drawing.Size(211, 13);
            this.labelSubscription.TabIndex = 7;
            this.labelSubscription.Text = "00000000-0000-0000-0000-000000000000";
            this.toolTipExportForm.SetToolTip(this.labelSubscription, "Subscription ID.");
            // 
            // FormExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(573, 461);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormExport";
            this.Text = "CASH ONE Accounting Export Form";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormExport_FormClosing);
            this.Load += new System.EventHandler(this.FormExport_Load);
            this.panelFill.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.panelAddress.ResumeLayout(false);
            this.panelAddress.PerformLayout();
            this.panelActions.ResumeLayout(false);
            this.panelExportItems.ResumeLayout(false);
            this.panelExportItems.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel panelAddress;
        private System.Windows.Forms.Panel panelActions;
        private System.Windows.Forms.Panel panelExportItems;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonExport;
        private System.Windows.Forms.CheckBox checkBoxPlaces;
        private System.Windows.Forms.CheckBox checkBoxExpense;
        private System.Windows.Forms.CheckBox checkBoxSales;
        private System.Windows.Forms.CheckBox checkBoxStock;
        private System.Windows.Forms.CheckBox checkBoxCompanies;
        private System.Windows.Forms.CheckBox checkBoxProducts;
        private System.Windows.Forms.CheckBox checkBoxAll;
        private System.Windows.Forms.Label labelHint;
        private System.Windows.Forms.Label labelPortValue;
        private System.Windows.Forms.Label labelPort;
        private System.Windows.Forms.Label labelIPAddressValue;
        private System.Windows.Forms.Label labelIPAddress;
        private System.Windows.Forms.Label labelProcessing;
        private System.Windows.Forms.DateTimePicker dateTimePickerEndTime;
        private System.Windows.Forms.DateTimePicker dateTimePickerStartTime;
        private System.Windows.Forms.Label labelStartTime;
        private System.Windows.Forms.Label labelEndTime;
        private System.Windows.Forms.Button buttonSettings;
        private System.Windows.Forms.Label labelActionSeparator;
        private System.Windows.Forms.Label labelFormSeparator;
        private System.Windows.Forms.CheckBox checkBoxExpenseType;
        private System.Windows.Forms.Label labelSubscription;
        private System.Windows.Forms.ToolTip toolTipExportForm;
    }
}
