namespace POSApplication.Sale
{
    partial class FormSalesTransaction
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewSalesTransactions = new System.Windows.Forms.DataGridView();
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
            this.refNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.noteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.addressDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.totalSalesDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.discountAmountDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.discountTotalDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.totalPaymentsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.creditDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.activeDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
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
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSalesTransactions)).BeginInit();
            this.panelSelectorFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceTransactions)).BeginInit();
            this.SuspendLayout();
            // 
            // panelFill
            // 
            this.panelFill.Controls.Add(this.dataGridViewSalesTransactions);
            // 
            // labelFormTitle
            // 
            this.labelFormTitle.Size = new System.Drawing.Size(215, 31);
            this.labelFormTitle.Text = "Sales List Form";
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
            this.buttonReport.Click += new System.EventHandler(this.buttonReport_Click);
            // 
            // bindingSourceGridView
            // 
            this.bindingSourceGridView.DataSource = typeof(IDataAccess.Models.AdapterType.SalesTransaction);
            // 
            // dataGridViewSalesTransactions
            // 
            this.dataGridViewSalesTransactions.AllowUserToAddRows = false;
            this.dataGridViewSalesTransactions.AllowUserToDeleteRows = false;
            this.dataGridViewSalesTransactions.AutoGenerateColumns = false;
            this.dataGridViewSalesTransactions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSalesTransactions.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.uIDDataGridViewTextBoxColumn,
            this.refNumberDataGridViewTextBoxColumn,
            this.linkTransactionDataGridViewTextBoxColumn,
            this.transactionTimeDataGridViewTextBoxColumn,
            this.legalNameDataGridViewTextBoxColumn,
            this.refNameDataGridViewTextBoxColumn,
            this.noteDataGridViewTextBoxColumn,
            this.addressDataGridViewTextBoxColumn,
            this.totalSalesDataGridViewTextBoxColumn,
            this.discountAmountDataGridViewTextBoxColumn,
            this.discountTotalDataGridViewTextBoxColumn,
            this.totalPaymentsDataGridViewTextBoxColumn,
            this.creditDataGridViewCheckBoxColumn,
            this.activeDataGridViewCheckBoxColumn,
            this.userIDDataGridViewTextBoxColumn,
            this.rowVersionDataGridViewImageColumn});
            this.dataGridViewSalesTransactions.DataSource = this.bindingSourceGridView;
            this.dataGridViewSalesTransactions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewSalesTransactions.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewSalesTransactions.Name = "dataGridViewSalesTransactions";
            this.dataGridViewSalesTransactions.ReadOnly = true;
            this.dataGridViewSalesTransactions.RowTemplate.Height = 24;
            this.dataGridViewSalesTransactions.Size = new System.Drawing.Size(982, 423);
            this.dataGridViewSalesTransactions.TabIndex = 0;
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
            this.panelSelectorFill.TabIndex = 8;
            // 
            // checkBoxCredit
            // 
            this.checkBoxCredit.AutoSize = true;
            this.checkBoxCredit.Location = new System.Drawing.Point(445, 22);
            this.checkBoxCredit.Name = "checkBoxCredit";
            this.checkBoxCredit.Size = new System.Drawing.Size(63, 21);
            this.checkBoxCredit.TabIndex = 5;
            this.checkBoxCredit.Text = "Credit";
            this.checkBoxCredit.UseVisualStyleBackColor = true;
            // 
            // checkBoxReturned
            // 
            this.checkBoxReturned.AutoSize = true;
            this.checkBoxReturned.Location = new System.Drawing.Point(360, 22);
            this.checkBoxReturned.Name = "checkBoxReturned";
            this.checkBoxReturned.Size = new System.Drawing.Size(79, 21);
            this.checkBoxReturned.TabIndex = 2;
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
            this.panelSelectorRight.TabIndex = 7;
            // 
            // panelSelectorLeft
            // 
            this.panelSelectorLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelSelectorLeft.Location = new System.Drawing.Point(0, 0);
            this.panelSelectorLeft.Name = "panelSelectorLeft";
            this.panelSelectorLeft.Size = new System.Drawing.Size(130, 50);
            this.panelSelectorLeft.TabIndex = 6;
            // 
            // bindingSourceTransactions
            // 
            this.bindingSourceTransactions.DataSource = typeof(IDataAccess.Models.AdapterType.SalesReport);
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
            dataGridViewCellStyle1.Format = "0";
            this.refNumberDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.refNumberDataGridViewTextBoxColumn.HeaderText = "Number";
            this.refNumberDataGridViewTextBoxColumn.Name = "refNumberDataGridViewTextBoxColumn";
            this.refNumberDataGridViewTextBoxColumn.ReadOnly = true;
            this.refNumberDataGridViewTextBoxColumn.Width = 87;
            // 
            // linkTransactionDataGridViewTextBoxColumn
            // 
            this.linkTransactionDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.linkTransactionDataGridViewTextBoxColumn.DataPropertyName = "LinkTransaction";
            dataGridViewCellStyle7.Format = "0";
            this.linkTransactionDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle7;
            this.linkTransactionDataGridViewTextBoxColumn.HeaderText = "Link";
            this.linkTransactionDataGridViewTextBoxColumn.Name = "linkTransactionDataGridViewTextBoxColumn";
            this.linkTransactionDataGridViewTextBoxColumn.ReadOnly = true;
            this.linkTransactionDataGridViewTextBoxColumn.Width = 87;
            // 
            // transactionTimeDataGridViewTextBoxColumn
            // 
            this.transactionTimeDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.transactionTimeDataGridViewTextBoxColumn.DataPropertyName = "TransactionTimeLocal";
            dataGridViewCellStyle2.Format = "yyyy-MM-dd HH:mm:ss";
            this.transactionTimeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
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
            // refNameDataGridViewTextBoxColumn
            // 
            this.refNameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.refNameDataGridViewTextBoxColumn.DataPropertyName = "RefName";
            this.refNameDataGridViewTextBoxColumn.HeaderText = "Reference";
            this.refNameDataGridViewTextBoxColumn.Name = "refNameDataGridViewTextBoxColumn";
            this.refNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.refNameDataGridViewTextBoxColumn.Width = 103;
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
            // totalSalesDataGridViewTextBoxColumn
            // 
            this.totalSalesDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.totalSalesDataGridViewTextBoxColumn.DataPropertyName = "TotalSales";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "0.00";
            this.totalSalesDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.totalSalesDataGridViewTextBoxColumn.HeaderText = "Total";
            this.totalSalesDataGridViewTextBoxColumn.Name = "totalSalesDataGridViewTextBoxColumn";
            this.totalSalesDataGridViewTextBoxColumn.ReadOnly = true;
            this.totalSalesDataGridViewTextBoxColumn.Width = 69;
            // 
            // discountAmountDataGridViewTextBoxColumn
            // 
            this.discountAmountDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.discountAmountDataGridViewTextBoxColumn.DataPropertyName = "DiscountAmount";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "0.00";
            this.discountAmountDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.discountAmountDataGridViewTextBoxColumn.HeaderText = "Discount";
            this.discountAmountDataGridViewTextBoxColumn.Name = "discountAmountDataGridViewTextBoxColumn";
            this.discountAmountDataGridViewTextBoxColumn.ReadOnly = true;
            this.discountAmountDataGridViewTextBoxColumn.Width = 69;
            // 
            // discountTotalDataGridViewTextBoxColumn
            // 
            this.discountTotalDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.discountTotalDataGridViewTextBoxColumn.DataPropertyName = "DiscountTotal";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "0.00";
            this.discountTotalDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.discountTotalDataGridViewTextBoxColumn.HeaderText = "Disc. Total";
            this.discountTotalDataGridViewTextBoxColumn.Name = "discountTotalDataGridViewTextBoxColumn";
            this.discountTotalDataGridViewTextBoxColumn.ReadOnly = true;
            this.discountTotalDataGridViewTextBoxColumn.Width = 69;
            // 
            // totalPaymentsDataGridViewTextBoxColumn
            // 
            this.totalPaymentsDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.totalPaymentsDataGridViewTextBoxColumn.DataPropertyName = "TotalPayments";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "0.00";
            this.totalPaymentsDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.totalPaymentsDataGridViewTextBoxColumn.HeaderText = "Payments";
            this.totalPaymentsDataGridViewTextBoxColumn.Name = "totalPaymentsDataGridViewTextBoxColumn";
            this.totalPaymentsDataGridViewTextBoxColumn.ReadOnly = true;
            this.totalPaymentsDataGridViewTextBoxColumn.Width = 69;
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
            // FormSalesTransaction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.ClientSize = new System.Drawing.Size(982, 683);
            this.ListSize = 10;
            this.Name = "FormSalesTransaction";
            this.Text = "Sales List Form";
            this.Load += new System.EventHandler(this.FormSalesTransaction_Load);
            this.panelBottom.ResumeLayout(false);
            this.panelFill.ResumeLayout(false);
            this.panelFormActions.ResumeLayout(false);
            this.panelFilter.ResumeLayout(false);
            this.panelCriteria.ResumeLayout(false);
            this.panelSearchButton.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceNavigator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSalesTransactions)).EndInit();
            this.panelSelectorFill.ResumeLayout(false);
            this.panelSelectorFill.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceTransactions)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridViewSalesTransactions;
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
        private System.Windows.Forms.DataGridViewTextBoxColumn refNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn noteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn addressDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn totalSalesDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn discountTotalDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn discountAmountDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn totalPaymentsDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn creditDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn activeDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn userIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewImageColumn rowVersionDataGridViewImageColumn;
    }
}
