namespace POSApplication.Token {
    partial class FormManageStationToken {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewStationToken = new System.Windows.Forms.DataGridView();
            this.panelLists = new System.Windows.Forms.Panel();
            this.tableLayoutPanelLists = new System.Windows.Forms.TableLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBoxOffices = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.dateTimePickerTokenDate = new System.Windows.Forms.DateTimePicker();
            this.uIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stationIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tokenDateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tokenNoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stationTitleDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stationDescriptionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.feeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tokenReferenceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.attendantDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.legalIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contactNumberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.addressDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descriptionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.measurement1DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.measurement2DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.measurement3DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.measurement4DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cancelledDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            ((System.ComponentModel.ISupportInitialize)this.bindingSourceNavigator).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStationToken)).BeginInit();
            this.panelLists.SuspendLayout();
            this.tableLayoutPanelLists.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelFill
            // 
            this.panelFill.Controls.Add(this.dataGridViewStationToken);
            // 
            // labelFormTitle
            // 
            this.labelFormTitle.Size = new System.Drawing.Size(202, 25);
            this.labelFormTitle.Text = "Manage Office Tokens";
            // 
            // panelFilter
            // 
            this.panelFilter.Controls.Add(this.panelLists);
            // 
            // buttonReport
            // 
            this.buttonReport.Visible = true;
            this.buttonReport.Click += new System.EventHandler(this.buttonReport_Click);
            // 
            // bindingSourceGridView
            // 
            this.bindingSourceGridView.DataSource = typeof(IDataAccess.Models.StationToken);
            // 
            // dataGridViewStationToken
            // 
            this.dataGridViewStationToken.AllowUserToAddRows = false;
            this.dataGridViewStationToken.AllowUserToDeleteRows = false;
            this.dataGridViewStationToken.AutoGenerateColumns = false;
            this.dataGridViewStationToken.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewStationToken.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.uIDDataGridViewTextBoxColumn,
            this.stationIDDataGridViewTextBoxColumn,
            this.tokenDateDataGridViewTextBoxColumn,
            this.tokenNoDataGridViewTextBoxColumn,
            this.stationTitleDataGridViewTextBoxColumn,
            this.stationDescriptionDataGridViewTextBoxColumn,
            this.feeDataGridViewTextBoxColumn,
            this.tokenReferenceDataGridViewTextBoxColumn,
            this.attendantDataGridViewTextBoxColumn,
            this.legalIDDataGridViewTextBoxColumn,
            this.contactNumberDataGridViewTextBoxColumn,
            this.addressDataGridViewTextBoxColumn,
            this.descriptionDataGridViewTextBoxColumn,
            this.measurement1DataGridViewTextBoxColumn,
            this.measurement2DataGridViewTextBoxColumn,
            this.measurement3DataGridViewTextBoxColumn,
            this.measurement4DataGridViewTextBoxColumn,
            this.cancelledDataGridViewTextBoxColumn,
            this.userIDDataGridViewTextBoxColumn,
            this.rowVersionDataGridViewImageColumn});
            this.dataGridViewStationToken.DataSource = this.bindingSourceGridView;
            this.dataGridViewStationToken.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewStationToken.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewStationToken.Name = "dataGridViewStationToken";
            this.dataGridViewStationToken.ReadOnly = true;
            this.dataGridViewStationToken.Size = new System.Drawing.Size(736, 338);
            this.dataGridViewStationToken.TabIndex = 0;
            // 
            // panelLists
            // 
            this.panelLists.Controls.Add(this.tableLayoutPanelLists);
            this.panelLists.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLists.Location = new System.Drawing.Point(0, 0);
            this.panelLists.Name = "panelLists";
            this.panelLists.Size = new System.Drawing.Size(736, 41);
            this.panelLists.TabIndex = 0;
            // 
            // tableLayoutPanelLists
            // 
            this.tableLayoutPanelLists.ColumnCount = 6;
            this.tableLayoutPanelLists.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14F));
            this.tableLayoutPanelLists.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14F));
            this.tableLayoutPanelLists.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22F));
            this.tableLayoutPanelLists.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14F));
            this.tableLayoutPanelLists.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22F));
            this.tableLayoutPanelLists.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14F));
            this.tableLayoutPanelLists.Controls.Add(this.label4, 1, 0);
            this.tableLayoutPanelLists.Controls.Add(this.comboBoxOffices, 2, 0);
            this.tableLayoutPanelLists.Controls.Add(this.label5, 3, 0);
            this.tableLayoutPanelLists.Controls.Add(this.dateTimePickerTokenDate, 4, 0);
            this.tableLayoutPanelLists.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelLists.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelLists.Name = "tableLayoutPanelLists";
            this.tableLayoutPanelLists.RowCount = 1;
            this.tableLayoutPanelLists.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelLists.Size = new System.Drawing.Size(736, 41);
            this.tableLayoutPanelLists.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(106, 13);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(66, 15);
            this.label4.TabIndex = 0;
            this.label4.Text = "Select Office:";
            // 
            // comboBoxOffices
            // 
            this.comboBoxOffices.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxOffices.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOffices.FormattingEnabled = true;
            this.comboBoxOffices.Location = new System.Drawing.Point(209, 9);
            this.comboBoxOffices.Name = "comboBoxOffices";
            this.comboBoxOffices.Size = new System.Drawing.Size(155, 23);
            this.comboBoxOffices.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(370, 13);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 15);
            this.label5.TabIndex = 2;
            this.label5.Text = "Token Date:";
            // 
            // dateTimePickerTokenDate
            // 
            this.dateTimePickerTokenDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.dateTimePickerTokenDate.CustomFormat = "dd-MMM-yyyy";
            this.dateTimePickerTokenDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerTokenDate.Location = new System.Drawing.Point(473, 10);
            this.dateTimePickerTokenDate.Name = "dateTimePickerTokenDate";
            this.dateTimePickerTokenDate.Size = new System.Drawing.Size(155, 20);
            this.dateTimePickerTokenDate.TabIndex = 3;
            // 
            // uIDDataGridViewTextBoxColumn
            // 
            this.uIDDataGridViewTextBoxColumn.DataPropertyName = "UID";
            this.uIDDataGridViewTextBoxColumn.HeaderText = "UID";
            this.uIDDataGridViewTextBoxColumn.Name = "uIDDataGridViewTextBoxColumn";
            this.uIDDataGridViewTextBoxColumn.ReadOnly = true;
            this.uIDDataGridViewTextBoxColumn.Visible = false;
            // 
            // stationIDDataGridViewTextBoxColumn
            // 
            this.stationIDDataGridViewTextBoxColumn.DataPropertyName = "StationID";
            this.stationIDDataGridViewTextBoxColumn.HeaderText = "StationID";
            this.stationIDDataGridViewTextBoxColumn.Name = "stationIDDataGridViewTextBoxColumn";
            this.stationIDDataGridViewTextBoxColumn.ReadOnly = true;
            this.stationIDDataGridViewTextBoxColumn.Visible = false;
            // 
            // tokenDateDataGridViewTextBoxColumn
            // 
            this.tokenDateDataGridViewTextBoxColumn.DataPropertyName = "TokenDate";
            dataGridViewCellStyle4.Format = "dd-MMM-yyyy";
            this.tokenDateDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.tokenDateDataGridViewTextBoxColumn.HeaderText = "Date";
            this.tokenDateDataGridViewTextBoxColumn.Name = "tokenDateDataGridViewTextBoxColumn";
            this.tokenDateDataGridViewTextBoxColumn.ReadOnly = true;
            this.tokenDateDataGridViewTextBoxColumn.ToolTipText = "Date";
            this.tokenDateDataGridViewTextBoxColumn.Width = 140;
            // 
            // tokenNoDataGridViewTextBoxColumn
            // 
            this.tokenNoDataGridViewTextBoxColumn.DataPropertyName = "TokenNo";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N0";
            dataGridViewCellStyle5.NullValue = null;
            this.tokenNoDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.tokenNoDataGridViewTextBoxColumn.HeaderText = "Token";
            this.tokenNoDataGridViewTextBoxColumn.Name = "tokenNoDataGridViewTextBoxColumn";
            this.tokenNoDataGridViewTextBoxColumn.ReadOnly = true;
            this.tokenNoDataGridViewTextBoxColumn.ToolTipText = "Token";
            // 
            // stationTitleDataGridViewTextBoxColumn
            // 
            this.stationTitleDataGridViewTextBoxColumn.DataPropertyName = "StationTitle";
            this.stationTitleDataGridViewTextBoxColumn.HeaderText = "Title";
            this.stationTitleDataGridViewTextBoxColumn.Name = "stationTitleDataGridViewTextBoxColumn";
            this.stationTitleDataGridViewTextBoxColumn.ReadOnly = true;
            this.stationTitleDataGridViewTextBoxColumn.ToolTipText = "Title";
            this.stationTitleDataGridViewTextBoxColumn.Width = 160;
            // 
            // stationDescriptionDataGridViewTextBoxColumn
            // 
            this.stationDescriptionDataGridViewTextBoxColumn.DataPropertyName = "StationDescription";
            this.stationDescriptionDataGridViewTextBoxColumn.HeaderText = "Note";
            this.stationDescriptionDataGridViewTextBoxColumn.Name = "stationDescriptionDataGridViewTextBoxColumn";
            this.stationDescriptionDataGridViewTextBoxColumn.ReadOnly = true;
            this.stationDescriptionDataGridViewTextBoxColumn.ToolTipText = "Note";
            this.stationDescriptionDataGridViewTextBoxColumn.Width = 160;
            // 
            // feeDataGridViewTextBoxColumn
            // 
            this.feeDataGridViewTextBoxColumn.DataPropertyName = "Fee";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "C2";
            dataGridViewCellStyle6.NullValue = null;
            this.feeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.feeDataGridViewTextBoxColumn.HeaderText = "Fee";
            this.feeDataGridViewTextBoxColumn.Name = "feeDataGridViewTextBoxColumn";
            this.feeDataGridViewTextBoxColumn.ReadOnly = true;
            this.feeDataGridViewTextBoxColumn.ToolTipText = "Fee";
            // 
            // tokenReferenceDataGridViewTextBoxColumn
            // 
            this.tokenReferenceDataGridViewTextBoxColumn.DataPropertyName = "TokenReference";
            this.tokenReferenceDataGridViewTextBoxColumn.HeaderText = "Reference";
            this.tokenReferenceDataGridViewTextBoxColumn.Name = "tokenReferenceDataGridViewTextBoxColumn";
            this.tokenReferenceDataGridViewTextBoxColumn.ReadOnly = true;
            this.tokenReferenceDataGridViewTextBoxColumn.ToolTipText = "Reference";
            this.tokenReferenceDataGridViewTextBoxColumn.Width = 160;
            // 
            // attendantDataGridViewTextBoxColumn
            // 
            this.attendantDataGridViewTextBoxColumn.DataPropertyName = "Attendant";
            this.attendantDataGridViewTextBoxColumn.HeaderText = "Attendant";
            this.attendantDataGridViewTextBoxColumn.Name = "attendantDataGridViewTextBoxColumn";
            this.attendantDataGridViewTextBoxColumn.ReadOnly = true;
            this.attendantDataGridViewTextBoxColumn.ToolTipText = "Attendant";
            this.attendantDataGridViewTextBoxColumn.Width = 160;
            // 
            // legalIDDataGridViewTextBoxColumn
            // 
            this.legalIDDataGridViewTextBoxColumn.DataPropertyName = "LegalID";
            this.legalIDDataGridViewTextBoxColumn.HeaderText = "Legal ID";
            this.legalIDDataGridViewTextBoxColumn.Name = "legalIDDataGridViewTextBoxColumn";
            this.legalIDDataGridViewTextBoxColumn.ReadOnly = true;
            this.legalIDDataGridViewTextBoxColumn.ToolTipText = "Legal ID";
            this.legalIDDataGridViewTextBoxColumn.Width = 160;
            // 
            // contactNumberDataGridViewTextBoxColumn
            // 
            this.contactNumberDataGridViewTextBoxColumn.DataPropertyName = "ContactNumber";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.contactNumberDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle7;
            this.contactNumberDataGridViewTextBoxColumn.HeaderText = "Contact";
            this.contactNumberDataGridViewTextBoxColumn.Name = "contactNumberDataGridViewTextBoxColumn";
            this.contactNumberDataGridViewTextBoxColumn.ReadOnly = true;
            this.contactNumberDataGridViewTextBoxColumn.ToolTipText = "Contact";
            this.contactNumberDataGridViewTextBoxColumn.Width = 120;
            // 
            // addressDataGridViewTextBoxColumn
            // 
            this.addressDataGridViewTextBoxColumn.DataPropertyName = "Address";
            this.addressDataGridViewTextBoxColumn.HeaderText = "Address";
            this.addressDataGridViewTextBoxColumn.Name = "addressDataGridViewTextBoxColumn";
            this.addressDataGridViewTextBoxColumn.ReadOnly = true;
            this.addressDataGridViewTextBoxColumn.ToolTipText = "Address";
            this.addressDataGridViewTextBoxColumn.Width = 200;
            // 
            // descriptionDataGridViewTextBoxColumn
            // 
            this.descriptionDataGridViewTextBoxColumn.DataPropertyName = "Description";
            this.descriptionDataGridViewTextBoxColumn.HeaderText = "Description";
            this.descriptionDataGridViewTextBoxColumn.Name = "descriptionDataGridViewTextBoxColumn";
            this.descriptionDataGridViewTextBoxColumn.ReadOnly = true;
            this.descriptionDataGridViewTextBoxColumn.ToolTipText = "Description";
            this.descriptionDataGridViewTextBoxColumn.Width = 200;
            // 
            // measurement1DataGridViewTextBoxColumn
            // 
            this.measurement1DataGridViewTextBoxColumn.DataPropertyName = "Measurement1";
            this.measurement1DataGridViewTextBoxColumn.HeaderText = "Measurement 1";
            this.measurement1DataGridViewTextBoxColumn.Name = "measurement1DataGridViewTextBoxColumn";
            this.measurement1DataGridViewTextBoxColumn.ReadOnly = true;
            this.measurement1DataGridViewTextBoxColumn.ToolTipText = "Measurement 1";
            this.measurement1DataGridViewTextBoxColumn.Width = 140;
            // 
            // measurement2DataGridViewTextBoxColumn
            // 
            this.measurement2DataGridViewTextBoxColumn.DataPropertyName = "Measurement2";
            this.measurement2DataGridViewTextBoxColumn.HeaderText = "Measurement 2";
            this.measurement2DataGridViewTextBoxColumn.Name = "measurement2DataGridViewTextBoxColumn";
            this.measurement2DataGridViewTextBoxColumn.ReadOnly = true;
            this.measurement2DataGridViewTextBoxColumn.ToolTipText = "Measurement 2";
            this.measurement2DataGridViewTextBoxColumn.Width = 140;
            // 
            // measurement3DataGridViewTextBoxColumn
            // 
            this.measurement3DataGridViewTextBoxColumn.DataPropertyName = "Measurement3";
            this.measurement3DataGridViewTextBoxColumn.HeaderText = "Measurement 3";
            this.measurement3DataGridViewTextBoxColumn.Name = "measurement3DataGridViewTextBoxColumn";
            this.measurement3DataGridViewTextBoxColumn.ReadOnly = true;
            this.measurement3DataGridViewTextBoxColumn.ToolTipText = "Measurement 3";
            this.measurement3DataGridViewTextBoxColumn.Width = 140;
            // 
            // measurement4DataGridViewTextBoxColumn
            // 
            this.measurement4DataGridViewTextBoxColumn.DataPropertyName = "Measurement4";
            this.measurement4DataGridViewTextBoxColumn.HeaderText = "Measurement 4";
            this.measurement4DataGridViewTextBoxColumn.Name = "measurement4DataGridViewTextBoxColumn";
            this.measurement4DataGridViewTextBoxColumn.ReadOnly = true;
            this.measurement4DataGridViewTextBoxColumn.ToolTipText = "Measurement 4";
            this.measurement4DataGridViewTextBoxColumn.Width = 140;
            // 
            // cancelledDataGridViewTextBoxColumn
            // 
            this.cancelledDataGridViewTextBoxColumn.DataPropertyName = "Cancelled";
            this.cancelledDataGridViewTextBoxColumn.HeaderText = "Cancelled";
            this.cancelledDataGridViewTextBoxColumn.Name = "cancelledDataGridViewTextBoxColumn";
            this.cancelledDataGridViewTextBoxColumn.ReadOnly = true;
            this.cancelledDataGridViewTextBoxColumn.ToolTipText = "Cancelled";
            // 
            // userIDDataGridViewTextBoxColumn
            // 
            this.userIDDataGridViewTextBoxColumn.DataPropertyName = "UserID";
            this.userIDDataGridViewTextBoxColumn.HeaderText = "UserID";
            this.userIDDataGridViewTextBoxColumn.Name = "userIDDataGridViewTextBoxColumn";
            this.userIDDataGridViewTextBoxColumn.ReadOnly = true;
            this.userIDDataGridViewTextBoxColumn.Visible = false;
            // 
            // rowVersionDataGridViewImageColumn
            // 
            this.rowVersionDataGridViewImageColumn.DataPropertyName = "RowVersion";
            this.rowVersionDataGridViewImageColumn.HeaderText = "RowVersion";
            this.rowVersionDataGridViewImageColumn.Name = "rowVersionDataGridViewImageColumn";
            this.rowVersionDataGridViewImageColumn.ReadOnly = true;
            this.rowVersionDataGridViewImageColumn.Visible = false;
            // 
            // FormManageStationToken
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(736, 555);
            this.ListSize = 10;
            this.Name = "FormManageStationToken";
            this.Text = "Office Token Management Form";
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
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStationToken)).EndInit();
            this.panelLists.ResumeLayout(false);
            this.tableLayoutPanelLists.ResumeLayout(false);
            this.tableLayoutPanelLists.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridViewStationToken;
        private System.Windows.Forms.Panel panelLists;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelLists;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBoxOffices;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DateTimePicker dateTimePickerTokenDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn uIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn stationIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn tokenDateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn tokenNoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn stationTitleDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn stationDescriptionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn feeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn tokenReferenceDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn attendantDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn legalIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn contactNumberDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn addressDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn measurement1DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn measurement2DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn measurement3DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn measurement4DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cancelledDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn userIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewImageColumn rowVersionDataGridViewImageColumn;
    }
}
