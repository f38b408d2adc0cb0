using POSApplication.Controls;
namespace POSApplication.Purchase
{
    partial class FormStockTransaction
    {
        private System.Windows.Forms.DataGridView dataGridViewStockTransactions;
        private System.Windows.Forms.Panel panelSelectorFill;
        private System.Windows.Forms.DateTimePicker dateTimePickerEndTime;
        private System.Windows.Forms.DateTimePicker dateTimePickerStartTime;
        private System.Windows.Forms.Panel panelSelectorRight;
        private System.Windows.Forms.Panel panelSelectorLeft;
        private System.Windows.Forms.CheckBox checkBoxReturned;
        private System.Windows.Forms.CheckBox checkBoxCredit;
        private System.Windows.Forms.BindingSource bindingSourceTransactions;
        private System.Windows.Forms.DataGridViewTextBoxColumn uIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn refNumberDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn linkTransactionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn transactionTimeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn legalNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn RefName;
        private System.Windows.Forms.DataGridViewTextBoxColumn noteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn addressDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn totalPurchaseDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn discountAmountDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn discountTotalDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn totalPaymentDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn creditDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn activeDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn userIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewImageColumn rowVersionDataGridViewImageColumn;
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

        #region Vertual Studio generated codes

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewStockTransactions = new System.Windows.Forms.DataGridView();
            this.panelSelectorFill = new System.Windows.Forms.Panel();
            this.checkBoxCredit = new System.Windows.Forms.CheckBox();
            this.checkBoxReturned = new System.Windows.Forms.CheckBox();
            this.dateTimePickerEndTime = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerStartTime = new System.Windows.Forms.DateTimePicker();
            this.panelSelectorRight = new System.Windows.Forms.Panel();
            this.panelSelectorLeft = new System.Windows.Forms.Panel();
            this.bindingSourceTransactions = new System.Windows.Forms.BindingSource(this.components);
            this.uIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.refNumberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.linkTransactionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.transactionTimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.legalNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RefName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.noteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.addressDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.totalPurchaseDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.discountAmountDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.discountTotalDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.totalPaymentDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.activeDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.creditDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.userIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rowVersionDataGridViewImageColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.panelBottom.SuspendLayout();
            this.panelFill.SuspendLayout();
            this.panelFormActions.SuspendLayout();
            this.panelFilter.SuspendLayout();
            this.panelCriteria.SuspendLayout();
            this.panelSearchButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceNavigator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStockTransactions)).BeginInit();
            this.panelSelectorFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceTransactions)).BeginInit();
            this.SuspendLayout();
            // 
            // panelFill
            // 
            this.panelFill.Controls.Add(this.dataGridViewStockTransactions);
            // 
            // labelFormTitle
            // 
            this.labelFormTitle.Size = new System.Drawing.Size(218, 31);
            this.labelFormTitle.Text = "Purchases List Form";
            // 
            // panelFilter
            // 
            this.panelFilter.Controls.Add(this.panelSelectorFill);
            this.panelFilter.Controls.Add(this.panelSelectorRight);
            this.panelFilter.Controls.Add(this.panelSelectorLeft);
            // 
            // buttonReport
            // 
            this.buttonReport.Visible = true;
            this.buttonReport.Click += new System.EventHandler(buttonReport_Click);
            // 
            // bindingSourceGridView
            // 
            this.bindingSourceGridView.DataSource = typeof(IDataAccess.Models.AdapterType.StockTransaction);
            // 
            // dataGridViewStockTransactions
            // 
            this.dataGridViewStockTransactions.AllowUserToAddRows = false;
            this.dataGridViewStockTransactions.AllowUserToDeleteRows = false;
            this.dataGridViewStockTransactions.AutoGenerateColumns = false;
            this.dataGridViewStockTransactions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewStockTransactions.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.uIDDataGridViewTextBoxColumn,
            this.refNumberDataGridViewTextBoxColumn,
            this.linkTransactionDataGridViewTextBoxColumn,
            this.transactionTimeDataGridViewTextBoxColumn,
            this.legalNameDataGridViewTextBoxColumn,
            this.RefName,
            this.noteDataGridViewTextBoxColumn,
            this.addressDataGridViewTextBoxColumn,
            this.totalPurchaseDataGridViewTextBoxColumn,
            this.discountAmountDataGridViewTextBoxColumn,
            this.discountTotalDataGridViewTextBoxColumn,
            this.totalPaymentDataGridViewTextBoxColumn,
            this.creditDataGridViewCheckBoxColumn,
            this.activeDataGridViewCheckBoxColumn,
            this.userIDDataGridViewTextBoxColumn,
            this.rowVersionDataGridViewImageColumn});
            this.dataGridViewStockTransactions.DataSource = this.bindingSourceGridView;
            this.dataGridViewStockTransactions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewStockTransactions.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewStockTransactions.Name = "dataGridViewStockTransactions";
            this.dataGridViewStockTransactions.ReadOnly = true;
            this.dataGridViewStockTransactions.RowTemplate.Height = 24;
            this.dataGridViewStockTransactions.Size = new System.Drawing.Size(982, 423);
            this.dataGridViewStockTransactions.TabIndex = 0;
            // 
            // panelSelectorFill
            // 
            this.panelSelectorFill.Controls.Add(this.checkBoxCredit);
            this.panelSelectorFill.Controls.Add(this.checkBoxReturned);
            this.panelSelectorFill.Controls.Add(this.dateTimePickerEndTime);
            this.panelSelectorFill.Controls.Add(this.dateTimePickerStartTime);
            this.panelSelectorFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSelectorFill.Location = new System.Drawing.Point(130, 0);
            this.panelSelectorFill.Name = "panelSelectorFill";
            this.panelSelectorFill.Size = new System.Drawing.Size(722, 50);
            this.panelSelectorFill.TabIndex = 5;
            // 
            // checkBoxCredit
            // 
            this.checkBoxCredit.AutoSize = true;
            this.checkBoxCredit.Location = new System.Drawing.Point(445, 22);
            this.checkBoxCredit.Name = "checkBoxCredit";
            this.checkBoxCredit.Size = new System.Drawing.Size(63, 21);
            this.checkBoxCredit.TabIndex = 4;
            this.checkBoxCredit.Text = "Credit";
            this.checkBoxCredit.UseVisualStyleBackColor = true;
            // 
            // checkBoxReturned
            // 
            this.checkBoxReturned.AutoSize = true;
            this.checkBoxReturned.Location = new System.Drawing.Point(360, 22);
            this.checkBoxReturned.Name = "checkBoxReturned";
            this.checkBoxReturned.Size = new System.Drawing.Size(79, 21);
            this.checkBoxReturned.TabIndex = 3;
            this.checkBoxReturned.Text = "Returned";
            this.checkBoxReturned.UseVisualStyleBackColor = true;
            // 
            // dateTimePickerEndTime
            // 
            this.dateTimePickerEndTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dateTimePickerEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerEndTime.Location = new System.Drawing.Point(183, 20);
            this.dateTimePickerEndTime.Name = "dateTimePickerEndTime";
            this.dateTimePickerEndTime.Size = new System.Drawing.Size(171, 23);
            this.dateTimePickerEndTime.TabIndex = 1;
            // 
            // dateTimePickerStartTime
            // 
            this.dateTimePickerStartTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dateTimePickerStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerStartTime.Location = new System.Drawing.Point(6, 20);
            this.dateTimePickerStartTime.Name = "dateTimePickerStartTime";
            this.dateTimePickerStartTime.Size = new System.Drawing.Size(171, 23);
            this.dateTimePickerStartTime.TabIndex = 0;
            // 
            // panelSelectorRight
            // 
            this.panelSelectorRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelSelectorRight.Location = new System.Drawing.Point(852, 0);
            this.panelSelectorRight.Name = "panelSelectorRight";
            this.panelSelectorRight.Size = new System.Drawing.Size(130, 50);
            this.panelSelectorRight.TabIndex = 4;
            // 
            // panelSelectorLeft
            // 
            this.panelSelectorLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelSelectorLeft.Location = new System.Drawing.Point(0, 0);
            this.panelSelectorLeft.Name = "panelSelectorLeft";
            this.panelSelectorLeft.Size = new System.Drawing.Size(130, 50);
            this.panelSelectorLeft.TabIndex = 3;
            // 
            // bindingSourceTransactions
            // 
            this.bindingSourceTransactions.DataSource = typeof(IDataAccess.Models.AdapterType.StockTransaction);
            // 
            // uIDDataGridViewTextBoxColumn
            // 
            this.uIDDataGridViewTextBoxColumn.DataPropertyName = "UID";
            this.uIDDataGridViewTextBoxColumn.HeaderText = "UID";
            this.uIDDataGridViewTextBoxColumn.Name = "uIDDataGridViewTextBoxColumn";
            this.uIDDataGridViewTextBoxColumn.ReadOnly = true;
            this.uIDDataGridViewTextBoxColumn.Visible = false;
            // 
            // refNumberDataGridViewTextBoxColumn
            // 
            this.refNumberDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.refNumberDataGridViewTextBoxColumn.DataPropertyName = "RefNumber";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.Format = "0";
            this.refNumberDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle7;
            this.refNumberDataGridViewTextBoxColumn.HeaderText = "Number";
            this.refNumberDataGridViewTextBoxColumn.Name = "refNumberDataGridViewTextBoxColumn";
            this.refNumberDataGridViewTextBoxColumn.ReadOnly = true;
            this.refNumberDataGridViewTextBoxColumn.Width = 87;
            // 
            // linkTransactionDataGridViewTextBoxColumn
            // 
            this.linkTransactionDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.linkTransactionDataGridViewTextBoxColumn.DataPropertyName = "LinkTransaction";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.Format = "0";
            this.linkTransactionDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle8;
            this.linkTransactionDataGridViewTextBoxColumn.HeaderText = "Link";
            this.linkTransactionDataGridViewTextBoxColumn.Name = "linkTransactionDataGridViewTextBoxColumn";
            this.linkTransactionDataGridViewTextBoxColumn.ReadOnly = true;
            this.linkTransactionDataGridViewTextBoxColumn.Width = 87;
            // 
            // transactionTimeDataGridViewTextBoxColumn
            // 
            this.transactionTimeDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.transactionTimeDataGridViewTextBoxColumn.DataPropertyName = "TransactionTimeLocal";
            dataGridViewCellStyle13.Format = "yyyy-MM-dd HH:mm:ss";
            this.transactionTimeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle13;
            this.transactionTimeDataGridViewTextBoxColumn.HeaderText = "Time";
            this.transactionTimeDataGridViewTextBoxColumn.Name = "transactionTimeDataGridViewTextBoxColumn";
            this.transactionTimeDataGridViewTextBoxColumn.ReadOnly = true;
            this.transactionTimeDataGridViewTextBoxColumn.Width = 68;
            // 
            // legalNameDataGridViewTextBoxColumn
            // 
            this.legalNameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.legalNameDataGridViewTextBoxColumn.DataPropertyName = "LegalName";
            this.legalNameDataGridViewTextBoxColumn.HeaderText = "Name";
            this.legalNameDataGridViewTextBoxColumn.Name = "legalNameDataGridViewTextBoxColumn";
            this.legalNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.legalNameDataGridViewTextBoxColumn.Width = 74;
            // 
            // RefName
            // 
            this.RefName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.RefName.DataPropertyName = "RefName";
            this.RefName.HeaderText = "Reference";
            this.RefName.Name = "RefName";
            this.RefName.ReadOnly = true;
            this.RefName.Width = 103;
            // 
            // noteDataGridViewTextBoxColumn
            // 
            this.noteDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.noteDataGridViewTextBoxColumn.DataPropertyName = "Note";
            this.noteDataGridViewTextBoxColumn.HeaderText = "Note";
            this.noteDataGridViewTextBoxColumn.Name = "noteDataGridViewTextBoxColumn";
            this.noteDataGridViewTextBoxColumn.ReadOnly = true;
            this.noteDataGridViewTextBoxColumn.Width = 67;
            // 
            // addressDataGridViewTextBoxColumn
            // 
            this.addressDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.addressDataGridViewTextBoxColumn.DataPropertyName = "Address";
            this.addressDataGridViewTextBoxColumn.HeaderText = "Address";
            this.addressDataGridViewTextBoxColumn.Name = "addressDataGridViewTextBoxColumn";
            this.addressDataGridViewTextBoxColumn.ReadOnly = true;
            this.addressDataGridViewTextBoxColumn.Width = 89;
            // 
            // totalPurchaseDataGridViewTextBoxColumn
            // 
            this.totalPurchaseDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "0.00";
            this.totalPurchaseDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle9;
            this.totalPurchaseDataGridViewTextBoxColumn.DataPropertyName = "TotalPurchase";
            this.totalPurchaseDataGridViewTextBoxColumn.HeaderText = "Total";
            this.totalPurchaseDataGridViewTextBoxColumn.Name = "totalPurchaseDataGridViewTextBoxColumn";
            this.totalPurchaseDataGridViewTextBoxColumn.ReadOnly = true;
            this.totalPurchaseDataGridViewTextBoxColumn.Width = 69;
            // 
            // discountAmountDataGridViewTextBoxColumn
            // 
            this.discountAmountDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.discountAmountDataGridViewTextBoxColumn.DataPropertyName = "DiscountAmount";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "0.00";
            this.discountAmountDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle10;
            this.discountAmountDataGridViewTextBoxColumn.HeaderText = "Discount";
            this.discountAmountDataGridViewTextBoxColumn.Name = "discountAmountDataGridViewTextBoxColumn";
            this.discountAmountDataGridViewTextBoxColumn.ReadOnly = true;
            this.discountAmountDataGridViewTextBoxColumn.Width = 69;
            // 
            // discountTotalDataGridViewTextBoxColumn
            // 
            this.discountTotalDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.discountTotalDataGridViewTextBoxColumn.DataPropertyName = "DiscountTotal";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Format = "0.00";
            this.discountTotalDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle11;
            this.discountTotalDataGridViewTextBoxColumn.HeaderText = "Disc. Total";
            this.discountTotalDataGridViewTextBoxColumn.Name = "discountTotalDataGridViewTextBoxColumn";
            this.discountTotalDataGridViewTextBoxColumn.ReadOnly = true;
            this.discountTotalDataGridViewTextBoxColumn.Width = 69;
            // 
            // totalPaymentDataGridViewTextBoxColumn
            // 
            this.totalPaymentDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.Format = "0.00";
            this.totalPaymentDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle12;
            this.totalPaymentDataGridViewTextBoxColumn.DataPropertyName = "TotalPayments";
            this.totalPaymentDataGridViewTextBoxColumn.HeaderText = "Payments";
            this.totalPaymentDataGridViewTextBoxColumn.Name = "totalPaymentDataGridViewTextBoxColumn";
            this.totalPaymentDataGridViewTextBoxColumn.ReadOnly = true;
            this.totalPaymentDataGridViewTextBoxColumn.Width = 69;
            // 
            // creditDataGridViewCheckBoxColumn
            // 
            this.creditDataGridViewCheckBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.creditDataGridViewCheckBoxColumn.DataPropertyName = "Credit";
            this.creditDataGridViewCheckBoxColumn.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.creditDataGridViewCheckBoxColumn.HeaderText = "Credit";
            this.creditDataGridViewCheckBoxColumn.Name = "creditDataGridViewCheckBoxColumn";
            this.creditDataGridViewCheckBoxColumn.ReadOnly = true;
            this.creditDataGridViewCheckBoxColumn.Width = 51;
            // 
            // activeDataGridViewCheckBoxColumn
            // 
            this.activeDataGridViewCheckBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.activeDataGridViewCheckBoxColumn.DataPropertyName = "Active";
            this.activeDataGridViewCheckBoxColumn.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.activeDataGridViewCheckBoxColumn.HeaderText = "Active";
            this.activeDataGridViewCheckBoxColumn.Name = "activeDataGridViewCheckBoxColumn";
            this.activeDataGridViewCheckBoxColumn.ReadOnly = true;
            this.activeDataGridViewCheckBoxColumn.Width = 52;
            // 
            // userIDDataGridViewTextBoxColumn
            // 
            this.userIDDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.userIDDataGridViewTextBoxColumn.DataPropertyName = "UserID";
            this.userIDDataGridViewTextBoxColumn.HeaderText = "User";
            this.userIDDataGridViewTextBoxColumn.Name = "userIDDataGridViewTextBoxColumn";
            this.userIDDataGridViewTextBoxColumn.ReadOnly = true;
            this.userIDDataGridViewTextBoxColumn.Width = 67;
            // 
            // rowVersionDataGridViewImageColumn
            // 
            this.rowVersionDataGridViewImageColumn.DataPropertyName = "RowVersion";
            this.rowVersionDataGridViewImageColumn.HeaderText = "RowVersion";
            this.rowVersionDataGridViewImageColumn.Name = "rowVersionDataGridViewImageColumn";
            this.rowVersionDataGridViewImageColumn.ReadOnly = true;
            this.rowVersionDataGridViewImageColumn.Visible = false;
            // 
            // FormStockTransaction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.ClientSize = new System.Drawing.Size(982, 683);
            this.ListSize = 10;
            this.Name = "FormStockTransaction";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
            this.Text = "Purchases List Form";
            this.Load += new System.EventHandler(this.FormStockTransaction_Load);
            this.panelBottom.ResumeLayout(false);
            this.panelFill.ResumeLayout(false);
            this.panelFormActions.ResumeLayout(false);
            this.panelFilter.ResumeLayout(false);
            this.panelCriteria.ResumeLayout(false);
            this.panelSearchButton.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceNavigator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStockTransactions)).EndInit();
            this.panelSelectorFill.ResumeLayout(false);
            this.panelSelectorFill.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceTransactions)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
