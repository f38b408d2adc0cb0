#region

using POSApplication.Controls.ParentForms;

#endregion

namespace POSApplication.StockBatch
{
    partial class FormManageStockBatch
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewProductBatches = new System.Windows.Forms.DataGridView();
            this.panelListOptions = new System.Windows.Forms.Panel();
            this.checkBoxExpiredStock = new System.Windows.Forms.CheckBox();
            this.checkBoxAlert = new System.Windows.Forms.CheckBox();
            this.uIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.productIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.batchCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stockCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.productCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.productNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.batchStartDateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.batchEndDateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.batchAlertMessageDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.batchAlertReportedDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewProductBatches)).BeginInit();
            this.panelListOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelFill
            // 
            this.panelFill.Controls.Add(this.dataGridViewProductBatches);
            // 
            // labelFormTitle
            // 
            this.labelFormTitle.Size = new System.Drawing.Size(219, 25);
            this.labelFormTitle.Text = "Product Batch List Form";
            // 
            // panelFilter
            // 
            this.panelFilter.Controls.Add(this.panelListOptions);
            // 
            // buttonReport
            // 
            this.buttonReport.Visible = true;
            this.buttonReport.Click += new System.EventHandler(this.ButtonReport_Click);
            // 
            // bindingSourceGridView
            // 
            this.bindingSourceGridView.DataSource = typeof(IDataAccess.Models.StockBatch);
            // 
            // dataGridViewProductBatches
            // 
            this.dataGridViewProductBatches.AllowUserToAddRows = false;
            this.dataGridViewProductBatches.AutoGenerateColumns = false;
            this.dataGridViewProductBatches.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewProductBatches.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {            this.uIDDataGridViewTextBoxColumn,
            this.productIDDataGridViewTextBoxColumn,
            this.batchCodeDataGridViewTextBoxColumn,
            this.stockCodeDataGridViewTextBoxColumn,
            this.productCodeDataGridViewTextBoxColumn,
            this.productNameDataGridViewTextBoxColumn,
            this.batchStartDateDataGridViewTextBoxColumn,
            this.batchEndDateDataGridViewTextBoxColumn,
            this.batchAlertMessageDataGridViewTextBoxColumn,
            this.batchAlertReportedDataGridViewTextBoxColumn,
            this.rowVersionDataGridViewImageColumn});
            this.dataGridViewProductBatches.DataSource = this.bindingSourceGridView;
            this.dataGridViewProductBatches.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewProductBatches.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewProductBatches.Name = "dataGridViewProductBatches";
            this.dataGridViewProductBatches.Size = new System.Drawing.Size(736, 338);
            this.dataGridViewProductBatches.TabIndex = 0;
            // 
            // panelListOptions
            // 
            this.panelListOptions.Controls.Add(this.checkBoxAlert);
            this.panelListOptions.Controls.Add(this.checkBoxExpiredStock);
            this.panelListOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelListOptions.Location = new System.Drawing.Point(0, 0);
            this.panelListOptions.Name = "panelListOptions";
            this.panelListOptions.Size = new System.Drawing.Size(736, 41);
            this.panelListOptions.TabIndex = 0;
            // 
            // checkBoxExpiredStock
            // 
            this.checkBoxExpiredStock.AutoSize = true;
            this.checkBoxExpiredStock.Location = new System.Drawing.Point(102, 16);
            this.checkBoxExpiredStock.Name = "checkBoxExpiredStock";
            this.checkBoxExpiredStock.Size = new System.Drawing.Size(129, 19);
            this.checkBoxExpiredStock.TabIndex = 0;
            this.checkBoxExpiredStock.TabStop = false;
            this.checkBoxExpiredStock.Text = "E&xpired Stock (Alt + X)";
            this.checkBoxExpiredStock.UseVisualStyleBackColor = true;
            // 
            // checkBoxAlert
            // 
            this.checkBoxAlert.AutoSize = true;
            this.checkBoxAlert.Location = new System.Drawing.Point(237, 16);
            this.checkBoxAlert.Name = "checkBoxAlert";
            this.checkBoxAlert.Size = new System.Drawing.Size(87, 19);
            this.checkBoxAlert.TabIndex = 1;
            this.checkBoxAlert.TabStop = false;
            this.checkBoxAlert.Text = "A&lert (Alt + L)";
            this.checkBoxAlert.UseVisualStyleBackColor = true;
            // 
            // uIDDataGridViewTextBoxColumn
            // 
            this.uIDDataGridViewTextBoxColumn.DataPropertyName = "UID";
            this.uIDDataGridViewTextBoxColumn.HeaderText = "UID";
            this.uIDDataGridViewTextBoxColumn.Name = "uIDDataGridViewTextBoxColumn";
            this.uIDDataGridViewTextBoxColumn.Visible = false;
            // 
            // productIDDataGridViewTextBoxColumn
            // 
            this.productIDDataGridViewTextBoxColumn.DataPropertyName = "ProductID";
            this.productIDDataGridViewTextBoxColumn.HeaderText = "ProductID";
            this.productIDDataGridViewTextBoxColumn.Name = "productIDDataGridViewTextBoxColumn";
            this.productIDDataGridViewTextBoxColumn.Visible = false;
            // 
            // batchCodeDataGridViewTextBoxColumn
            // 
            this.batchCodeDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.batchCodeDataGridViewTextBoxColumn.DataPropertyName = "BatchCode";
            this.batchCodeDataGridViewTextBoxColumn.HeaderText = "Batch";
            this.batchCodeDataGridViewTextBoxColumn.Name = "batchCodeDataGridViewTextBoxColumn";
            this.batchCodeDataGridViewTextBoxColumn.ToolTipText = "Batch Code";
            this.batchCodeDataGridViewTextBoxColumn.Width = 60;
            // 
            // stockCodeDataGridViewTextBoxColumn
            // 
            this.stockCodeDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.stockCodeDataGridViewTextBoxColumn.DataPropertyName = "StockCode";
            this.stockCodeDataGridViewTextBoxColumn.HeaderText = "Stock";
            this.stockCodeDataGridViewTextBoxColumn.Name = "stockCodeDataGridViewTextBoxColumn";
            this.stockCodeDataGridViewTextBoxColumn.ToolTipText = "Stock Code";
            this.stockCodeDataGridViewTextBoxColumn.Width = 60;
            // 
            // productCodeDataGridViewTextBoxColumn
            // 
            this.productCodeDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.productCodeDataGridViewTextBoxColumn.DataPropertyName = "ProductCode";
            this.productCodeDataGridViewTextBoxColumn.HeaderText = "Code";
            this.productCodeDataGridViewTextBoxColumn.Name = "productCodeDataGridViewTextBoxColumn";
            this.productCodeDataGridViewTextBoxColumn.ToolTipText = "Product Code";
            this.productCodeDataGridViewTextBoxColumn.Width = 57;
            // 
            // productNameDataGridViewTextBoxColumn
            // 
            this.productNameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.productNameDataGridViewTextBoxColumn.DataPropertyName = "ProductName";
            this.productNameDataGridViewTextBoxColumn.HeaderText = "Product";
            this.productNameDataGridViewTextBoxColumn.Name = "productNameDataGridViewTextBoxColumn";
            this.productNameDataGridViewTextBoxColumn.ToolTipText = "Product Name";
            // 
            // batchStartDateDataGridViewTextBoxColumn
            // 
            this.batchStartDateDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.batchStartDateDataGridViewTextBoxColumn.DataPropertyName = "BatchStartDate";
            dataGridViewCellStyle1.Format = "yyyy-MMM-dd";
            this.batchStartDateDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.batchStartDateDataGridViewTextBoxColumn.HeaderText = "Batch Date";
            this.batchStartDateDataGridViewTextBoxColumn.Name = "batchStartDateDataGridViewTextBoxColumn";
            this.batchStartDateDataGridViewTextBoxColumn.ToolTipText = "Batch Date";
            this.batchStartDateDataGridViewTextBoxColumn.Width = 86;
            // 
            // batchEndDateDataGridViewTextBoxColumn
            // 
            this.batchEndDateDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.batchEndDateDataGridViewTextBoxColumn.DataPropertyName = "BatchEndDate";
            dataGridViewCellStyle2.Format = "yyyy-MMM-dd";
            this.batchEndDateDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.batchEndDateDataGridViewTextBoxColumn.HeaderText = "Expiry Date";
            this.batchEndDateDataGridViewTextBoxColumn.Name = "batchEndDateDataGridViewTextBoxColumn";
            this.batchEndDateDataGridViewTextBoxColumn.ToolTipText = "Expiry Date";
            this.batchEndDateDataGridViewTextBoxColumn.Width = 86;
            // 
            // batchAlertMessageDataGridViewTextBoxColumn
            // 
            this.batchAlertMessageDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.batchAlertMessageDataGridViewTextBoxColumn.DataPropertyName = "BatchAlertMessage";
            this.batchAlertMessageDataGridViewTextBoxColumn.HeaderText = "Alert";
            this.batchAlertMessageDataGridViewTextBoxColumn.Name = "batchAlertMessageDataGridViewTextBoxColumn";
            this.batchAlertMessageDataGridViewTextBoxColumn.ToolTipText = "Alert Message";
            this.batchAlertMessageDataGridViewTextBoxColumn.Width = 53;
            // 
            // batchAlertReportedDataGridViewTextBoxColumn
            // 
            this.batchAlertReportedDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.batchAlertReportedDataGridViewTextBoxColumn.DataPropertyName = "BatchAlertReported";
            this.batchAlertReportedDataGridViewTextBoxColumn.HeaderText = "Reported";
            this.batchAlertReportedDataGridViewTextBoxColumn.Name = "batchAlertReportedDataGridViewTextBoxColumn";
            this.batchAlertReportedDataGridViewTextBoxColumn.ToolTipText = "Alert Reported";
            this.batchAlertReportedDataGridViewTextBoxColumn.Width = 76;
            // 
            // rowVersionDataGridViewImageColumn
            // 
            this.rowVersionDataGridViewImageColumn.DataPropertyName = "RowVersion";
            this.rowVersionDataGridViewImageColumn.HeaderText = "RowVersion";
            this.rowVersionDataGridViewImageColumn.Name = "rowVersionDataGridViewImageColumn";
            this.rowVersionDataGridViewImageColumn.Visible = false;
            // 
            // FormManageStockBatch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(736, 555);
            this.ListSize = 10;
            this.Name = "FormManageStockBatch";
            this.Text = "Product Batches List Form";
            this.Load += new System.EventHandler(this.FormManageStockBatch_Load);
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
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewProductBatches)).EndInit();
            this.panelListOptions.ResumeLayout(false);
            this.panelListOptions.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridViewTextBoxColumn uIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn productIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn batchCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn stockCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn productCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn productNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn batchStartDateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn batchEndDateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn batchAlertMessageDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn batchAlertReportedDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewImageColumn rowVersionDataGridViewImageColumn;
    }
}
