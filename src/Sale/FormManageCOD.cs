/*
 * Manages cash-on-delivery sale records: a read-only grid lists them, FormCOD editors add or edit
 * one at a time, and a report can be printed for one row or for the whole grid. Every call to the
 * sale service goes through one lazily built client, and every reply comes back through its event
 * handlers. Each handler hides the processing indicator and then either shows an error or passes
 * the reply on to GenerateLists, UpdateList or UpdateGridView. A second client loads cities once
 * when the form loads, into a list that every editor's city combo box shares.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using WindnTrees.ICRUDS;
using WindnTrees.ICRUDS.Extension;
using POSApplication;
using POSApplication.Controls.ParentForms;
using POSApplication.Controls;
using IDataAccess.Models;

namespace POSApplication.Sale
{
	/// <summary>
	/// A FormManage subclass; the base class calls Add, Edit, Delete and List and raises the
	/// list-change and size-change hooks overridden here.
	/// </summary>
	public class FormManageCOD : FormManage
	{

		#region members declaration
		/// <summary>
		/// Only the most recently opened editor; each Add or Edit replaces it, so status messages
		/// and the reset after a create reach only that editor.
		/// </summary>
		FormCOD form = null;
		WCFServiceClient<CODSale> m_CODSaleWCFServiceClient = null;
		// The record sent for deletion, removed from the grid when its reply arrives.
		CODSale m_DeletedCODSale = null;
		/// <summary>
		/// Filled by the city list reply and never cleared; every editor binds its combo box to
		/// this same instance.
		/// </summary>
		List<City> cities = new List<City>();
		WCFServiceClient<City> m_CityWCFServiceClient = null;

		/// <summary>
		/// Builds the client on first use and reuses it afterwards; the DataSecurity setting picks
		/// a session channel or a plain TCP channel to the same "mnp/codsale" address.
		/// </summary>
		private WCFServiceClient<CODSale> CODSaleWCFServiceClient()
		{
			if (m_CODSaleWCFServiceClient == null)
			{
				// bool.Parse throws if the DataSecurity setting is missing or is not "true" or
				// "false", so this setting must be present.
				if (bool.Parse(ConfigurationManager.AppSettings["DataSecurity"]))
				{
					m_CODSaleWCFServiceClient = new WCFSessionServiceClient<CODSale>(ChannelsAndBindings<CODSale>.GetTCPSessionChannelFactory(ChannelsAndBindingsUtil.GetServiceAddress("mnp/codsale")));
					if (FormApplication.m_AuthorizedClient != null)
					{
						if (FormApplication.m_AuthorizedClient.Override ?? false)
						{
							// The event handlers are attached only after this call returns.
							m_CODSaleWCFServiceClient.MethodSearchObject(new SearchInput { key = Environment.UserName }, "Authenticate");
						}
					}
				}
				else
					m_CODSaleWCFServiceClient = new WCFServiceClient<CODSale>(ChannelsAndBindings<CODSale>.GetTCPChannelFactory(ChannelsAndBindingsUtil.GetServiceAddress("mnp/codsale")));
				// Handlers are attached once, inside the null check, so each reply raises each
				// handler only once.
				m_CODSaleWCFServiceClient.OnMessage += M_CODSaleWCFServiceClient_OnMessage;
				m_CODSaleWCFServiceClient.OnObject += M_CODSaleWCFServiceClient_OnObject;
				m_CODSaleWCFServiceClient.OnContentObject += M_CODSaleWCFServiceClient_OnContentObject;
				m_CODSaleWCFServiceClient.OnContentObjectList += M_CODSaleWCFServiceClient_OnContentObjectList;

			}
			return m_CODSaleWCFServiceClient;
		}

		/// <summary>
		/// Handles untyped replies such as the "ListTotal" search sent by List and
		/// FormManager_OnSizeChange.
		/// </summary>
		private void M_CODSaleWCFServiceClient_OnObject(object contentObject, MethodEventArgs eventArgs)
		{
			HideProcessing();
			if (eventArgs.Exception)
			{
				DisplayStatus(new ActionMessage { Message = string.Format("Error occured while saving or processing data. {0}", eventArgs.ExceptionMessage), MethodType = eventArgs.MethodType });
			}
			else
			{
				if (eventArgs.MethodType == MethodType.MethodSearchObject)
				{
					// Only "ListTotal" replies reach GenerateLists; other MethodSearchObject replies go
					// straight to UpdateGridView.
					if (eventArgs.MethodInput.Target.Equals("ListTotal"))
					{
						GenerateLists(contentObject);
					}
				}
				// UpdateGridView acts only on Delete replies, so it does nothing for a search
				// reply.
				UpdateGridView(eventArgs);
			}
		}

		/// <summary>
		/// Sends status text to this form and also to the current editor while that editor is still
		/// open.
		/// </summary>
		private void M_CODSaleWCFServiceClient_OnMessage(object message)
		{
			DisplayStatus(message);
			if (form != null)
			{
				if (!form.IsDisposed)
				{
					form.DisplayStatus(message);
				}
			}
		}

		/// <summary>
		/// Receives the page of records requested by FormManager_OnListChange through ListAsync; a
		/// null list leaves the grid unchanged.
		/// </summary>
		private void M_CODSaleWCFServiceClient_OnContentObjectList(List<CODSale> contentObjectList, MethodEventArgs eventArgs)
		{
			HideProcessing();
			if (contentObjectList != null)
			{
				UpdateList(contentObjectList.ToList<object>());
			}
		}

		/// <summary>
		/// Handles replies to create, update and delete; on a failure both the editor and this form
		/// show the error.
		/// </summary>
		private void M_CODSaleWCFServiceClient_OnContentObject(CODSale contentObject, MethodEventArgs eventArgs)
		{
			HideProcessing();
			if (eventArgs.Exception)
			{
				if (form != null)
				{
					form.DisplayStatus(new ActionMessage { Message = string.Format("Failed: {0}", eventArgs.ExceptionMessage), MethodType = eventArgs.MethodType });
				}
				DisplayStatus(new ActionMessage { Message = string.Format("Error occured while saving or processing data. {0}", eventArgs.ExceptionMessage), MethodType = eventArgs.MethodType });
			}
			else
			{
				// After a successful create the editor is reset so that another sale can be
				// entered in it; after an update the editor stays as it is.
				if (eventArgs.MethodType == MethodType.Create)
				{
					if (form != null)
					{
						form.Reset();
					}
				}
				UpdateGridView(eventArgs);
			}
		}

		/// <summary>
		/// Closes the service channels when the form closes. If no sale client exists yet, the
		/// getter builds one here just to close it, while the city client is closed only if it was
		/// created.
		/// </summary>
		protected override void OnFormClosing()
		{
			if (bool.Parse(ConfigurationManager.AppSettings["DataSecurity"]))
			{
				((WCFSessionServiceClient<CODSale>)CODSaleWCFServiceClient()).FactoryService.Close();
			}
			else
				CODSaleWCFServiceClient().FactoryService.Close();
			m_CityWCFServiceClient?.FactoryService.Close();
		}
		#endregion


		#region city lookup
		/// <summary>
		/// Works the same way as CODSaleWCFServiceClient, against the "lists/city" address, with
		/// handlers only for messages and lists.
		/// </summary>
		private WCFServiceClient<City> CityWCFServiceClient()
		{
			if (m_CityWCFServiceClient == null)
			{
				if (bool.Parse(ConfigurationManager.AppSettings["DataSecurity"]))
				{
					m_CityWCFServiceClient = new WCFSessionServiceClient<City>(ChannelsAndBindings<City>.GetTCPSessionChannelFactory(ChannelsAndBindingsUtil.GetServiceAddress("lists/city")));
					if (FormApplication.m_AuthorizedClient != null)
					{
						if (FormApplication.m_AuthorizedClient.Override ?? false)
						{
							m_CityWCFServiceClient.MethodSearchObject(new SearchInput { key = Environment.UserName }, "Authenticate");
						}
					}
				}
				else
					m_CityWCFServiceClient = new WCFServiceClient<City>(ChannelsAndBindings<City>.GetTCPChannelFactory(ChannelsAndBindingsUtil.GetServiceAddress("lists/city")));
				m_CityWCFServiceClient.OnMessage += M_CityWCFServiceClient_OnMessage;
				m_CityWCFServiceClient.OnContentObjectList += M_CityWCFServiceClient_OnContentObjectList;
			}
			return m_CityWCFServiceClient;
		}

		/// <summary>
		/// Adds to the existing list rather than replacing it, so any editor already bound to the
		/// list keeps the same instance.
		/// </summary>
		private void M_CityWCFServiceClient_OnContentObjectList(List<City> contentObjectList, MethodEventArgs eventArgs)
		{
			HideProcessing();
			if (contentObjectList != null)
			{
				foreach(var city in contentObjectList)
				{
					cities.Add(city);
				}
			}
		}

		private void M_CityWCFServiceClient_OnMessage(object message)
		{
			DisplayStatus(message);
		}

		#endregion

		public FormManageCOD()
		{
			InitializeComponent();
		}


		#region CRUDS methods
		/// <summary>
		/// Opens a non-modal editor bound to a new, empty CODSale in Create state; saving goes
		/// through Form_OnSave.
		/// </summary>
		protected override void Add(object argument = null)
		{
			form = new FormCOD("Add COD Sale", EntityPersistanceState.Create);
			form.BindingSource.DataSource = new CODSale();
			form.OnSave += Form_OnSave;
			form.FormClosing += Form_FormClosing;
			form.comboBoxCity.DataSource = cities;
			form.comboBoxCity.DisplayMember = "Name";
			form.Show();
		}

		/// <summary>
		/// Exits when no row is selected; otherwise the editor is bound directly to the grid's own
		/// CODSale object, so any edit changes that row's item in place.
		/// </summary>
		protected override void Edit(object argument = null)
		{
			if (dataGridViewCODSale.CurrentRow == null)
				return;
			if (dataGridViewCODSale.CurrentRow.Index < 0)
				return;
			CODSale codSale = (CODSale)dataGridViewCODSale.CurrentRow.DataBoundItem;
			form = new FormCOD("Edit COD Sale", EntityPersistanceState.Update);
			form.BindingSource.DataSource = codSale;
			form.OnSave += Form_OnSave;
			form.FormClosing += Form_FormClosing;
			form.comboBoxCity.DataSource = cities;
			form.comboBoxCity.DisplayMember = "Name";
			form.Show();
		}

		/// <summary>
		/// Only Yes proceeds; No and Cancel both leave the record in place.
		/// </summary>
		protected override void Delete(object argument = null)
		{
			if (dataGridViewCODSale.CurrentRow == null)
				return;
			if (dataGridViewCODSale.CurrentRow.Index < 0)
				return;
			if(MessageBox.Show("Are you sure to delete this record?", "Confirm Deletion", MessageBoxButtons.YesNoCancel) == DialogResult.Yes)
			{
				ShowProcessing();			
				// The assignment inside the argument stores the record so that UpdateGridView can
				// remove that same object from the grid when the Delete reply arrives.
				CODSaleWCFServiceClient().DeleteAsync(m_DeletedCODSale = (CODSale)dataGridViewCODSale.CurrentRow.DataBoundItem);
			}
		}

		/// <summary>
		/// Uses the "ListTotal" target so that the reply goes through OnObject to GenerateLists,
		/// unlike page changes, which use ListAsync.
		/// </summary>
		protected override void List(object argument = null)
		{
			ShowProcessing();			
			CODSaleWCFServiceClient().MethodSearchObjectAsync(new SearchInput { keyword = textBoxKeyword.Text, page = this.ListNumber, size = this.ListSize }, "ListTotal");
		}


		#endregion

		#region local methods
		/// <summary>
		/// Replies can arrive off the UI thread, so the call is posted back through BeginInvoke
		/// before the binding source is touched.
		/// </summary>
		private void UpdateGridView(object methodEventArgs)
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new ObjectParamDelegate(UpdateGridView), new object[] { methodEventArgs });
			}
			else
			{
				switch(((MethodEventArgs)methodEventArgs).MethodType)
				{
					case MethodType.Delete:
						// Removes the object stored by Delete; this runs only when the reply had
						// no exception, because OnObject and OnContentObject return early on
						// errors.
						bindingSourceGridView.Remove(m_DeletedCODSale);
						break;
				}
			}
		}

		/// <summary>
		/// Detaches both handlers when an editor closes, so a closed editor no longer raises events
		/// into this form.
		/// </summary>
		private void Form_FormClosing(object sender, FormClosingEventArgs e)
		{
			((FormCOD)sender).OnSave -= Form_OnSave;
			((Form)sender).FormClosing -= Form_FormClosing;
		}

		/// <summary>
		/// The city comes from the editor that saves, and stays empty when none is chosen.
		/// </summary>
		private void Form_OnSave(object entity, EntityPersistanceEventArgument eventArgument)
		{
			// Finds the editor whose current item is this exact object; First throws if no open
			// FormCOD matches it.
			FormCOD savingForm = Application.OpenForms.OfType<FormCOD>().First(f => f.BindingSource.Current == entity);
			// Create and Update stamp the same fields and differ only in the service call. The
			// combo box has no ValueMember, so SelectedValue is the City item itself and City is
			// set to its Name, or null if no city is chosen.
			if (eventArgument.EntityPersistanceState == EntityPersistanceState.Create)
			{
				((CODSale)entity).City = (savingForm.comboBoxCity.SelectedValue as City)?.Name;
				((CODSale)entity).UserID = Environment.UserName;
				ShowProcessing();
				CODSaleWCFServiceClient().CreateAsync((CODSale)entity);
			}
			else if (eventArgument.EntityPersistanceState == EntityPersistanceState.Update)
			{
				((CODSale)entity).City = (savingForm.comboBoxCity.SelectedValue as City)?.Name;
				((CODSale)entity).UserID = Environment.UserName;
				ShowProcessing();
				CODSaleWCFServiceClient().UpdateAsync((CODSale)entity);
			}

		}

		/// <summary>
		/// Requests the page number that the base class passes in, with the current keyword and
		/// page size.
		/// </summary>
		protected override void FormManager_OnListChange(object listNumber)
		{
			ShowProcessing();
			CODSaleWCFServiceClient().ListAsync(new SearchInput { keyword = textBoxKeyword.Text, page = (int)listNumber, size = ListSize });
		}

		/// <summary>
		/// Uses the current ListNumber and ListSize rather than the value passed in.
		/// </summary>
		protected override void FormManager_OnSizeChange(object listSize)
		{
			ShowProcessing();
			CODSaleWCFServiceClient().MethodSearchObjectAsync(new SearchInput { keyword = textBoxKeyword.Text, page = this.ListNumber, size = this.ListSize }, "ListTotal");
		}
		#endregion



		/// <summary>
		/// Starts the one city load; an editor opened before its reply arrives shows an empty combo
		/// box.
		/// </summary>
		private void FormManageCOD_Load(object sender, EventArgs e)
		{
			ShowProcessing();
			CityWCFServiceClient().ListAsync(new SearchInput { keyword = null });
		}

		/// <summary>
		/// Posts itself to the UI thread if needed, then opens the report viewer over
		/// bindingSourceReport, which buttonReport_Click fills.
		/// </summary>
		protected void Print()
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new NoParamDelegate(Print));
			}
			else
			{
				try
				{
					ReportDataSource[] reportDataSources = new[]
					{
						new ReportDataSource(
						"DataSetCODSale",
						bindingSourceReport)
					};
					// Header values come straight from the app settings, one parameter per key.
					ReportParameter[] reportParameters = new[]
					{
						new ReportParameter("ReportParameterBusinessName", ConfigurationManager.AppSettings["BusinessName"]),
						new ReportParameter("ReportParameterAddress", ConfigurationManager.AppSettings["Address"]),
						new ReportParameter("ReportParameterCity", ConfigurationManager.AppSettings["City"]),
						new ReportParameter("ReportParameterMobile", ConfigurationManager.AppSettings["Mobile"]),
						new ReportParameter("ReportParameterEmail", ConfigurationManager.AppSettings["Email"])
					};
					FormReport formReport = new FormReport(null, @"POSApplication.Sale.ReportCODSale.rdlc", reportDataSources, reportParameters);
					formReport.BringToFront();
					formReport.Show(this);
				}
				catch (Exception exc)
				{
					// Two message boxes: first a general notice, then the exception text.
					MessageBox.Show("Error occured while loading form.", StandardMessages.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
					MessageBox.Show(exc.Message, StandardMessages.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		private void buttonReport_Click(object sender, EventArgs e)
		{
			// Yes selects a single record, No the all-sales report, and Cancel shows none.
			DialogResult answer = MessageBox.Show(this, "Click, Yes to display selected COD report? No to display COD report of all sales.",
				StandardMessages.DefaultMsgBoxCaption, MessageBoxButtons.YesNoCancel);
			if (answer == DialogResult.Cancel)
				return;
			if (answer == DialogResult.Yes)
			{
				// With Yes and no selected row, bindingSourceReport keeps its previous source, and
				// the report still opens.
				if (dataGridViewCODSale.CurrentRow != null && dataGridViewCODSale.CurrentRow.Index >= 0)
				{
					bindingSourceReport.DataSource = dataGridViewCODSale.CurrentRow.DataBoundItem;
				}
			}
			else
			{
				// No shares the grid's data source, so the report covers the rows loaded on the
				// current page, not every stored record.
				bindingSourceReport.DataSource = bindingSourceGridView.DataSource;
			}
			Print();
		}

		/// <summary>
		/// Frees the designer components and then lets the base class dispose the rest.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		#region windows form designer generated code
		/// <summary>
		/// Sets the page size to 10 and builds a read-only grid with fixed columns: UID and
		/// RowVersion are hidden, and Time shows CODTimeLocal formatted as year-month-day and
		/// 24-hour time.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
			this.dataGridViewCODSale = new System.Windows.Forms.DataGridView();
			this.bindingSourceReport = new System.Windows.Forms.BindingSource(this.components);
			this.uIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cODTimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.consigneeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.referenceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.productDetailDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.piecesDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.amountDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.weightDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.specialHandlingDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.serviceTypeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.addressDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cityDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.mobileDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.emailDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.remarksDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.userIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.rowVersionDataGridViewImageColumn = new System.Windows.Forms.DataGridViewImageColumn();
			this.panelBottom.SuspendLayout();
			this.panelFill.SuspendLayout();
			this.panelFormActions.SuspendLayout();
			this.panelCriteria.SuspendLayout();
			this.panelSearchButton.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bindingSourceNavigator)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSourceGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewCODSale)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSourceReport)).BeginInit();
			this.SuspendLayout();
			// 
			// panelFill
			// 
			this.panelFill.Controls.Add(this.dataGridViewCODSale);
			// 
			// labelFormTitle
			// 
			this.labelFormTitle.Size = new System.Drawing.Size(214, 31);
			this.labelFormTitle.Text = "COD Sales List Form";
			// 
			// buttonReport
			// 
			this.buttonReport.Visible = true;
			this.buttonReport.Click += new System.EventHandler(this.buttonReport_Click);
			// 
			// bindingSourceGridView
			// 
			this.bindingSourceGridView.DataSource = typeof(IDataAccess.Models.CODSale);
			// 
			// dataGridViewCODSale
			// 
			this.dataGridViewCODSale.AllowUserToAddRows = false;
			this.dataGridViewCODSale.AllowUserToDeleteRows = false;
			this.dataGridViewCODSale.AutoGenerateColumns = false;
			this.dataGridViewCODSale.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewCODSale.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.uIDDataGridViewTextBoxColumn,
            this.cODTimeDataGridViewTextBoxColumn,
            this.consigneeDataGridViewTextBoxColumn,
            this.referenceDataGridViewTextBoxColumn,
            this.productDetailDataGridViewTextBoxColumn,
            this.piecesDataGridViewTextBoxColumn,
            this.amountDataGridViewTextBoxColumn,
            this.weightDataGridViewTextBoxColumn,
            this.specialHandlingDataGridViewTextBoxColumn,
            this.serviceTypeDataGridViewTextBoxColumn,
            this.addressDataGridViewTextBoxColumn,
            this.cityDataGridViewTextBoxColumn,
            this.mobileDataGridViewTextBoxColumn,
            this.emailDataGridViewTextBoxColumn,
            this.remarksDataGridViewTextBoxColumn,
            this.userIDDataGridViewTextBoxColumn,
            this.rowVersionDataGridViewImageColumn});
			this.dataGridViewCODSale.DataSource = this.bindingSourceGridView;
			this.dataGridViewCODSale.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridViewCODSale.Location = new System.Drawing.Point(0, 0);
			this.dataGridViewCODSale.Name = "dataGridViewCODSale";
			this.dataGridViewCODSale.ReadOnly = true;
			this.dataGridViewCODSale.RowTemplate.Height = 24;
			this.dataGridViewCODSale.Size = new System.Drawing.Size(982, 423);
			this.dataGridViewCODSale.TabIndex = 0;
			// 
			// bindingSourceReport
			// 
			this.bindingSourceReport.DataSource = typeof(IDataAccess.Models.CODSale);
			// 
			// uIDDataGridViewTextBoxColumn
			// 
			this.uIDDataGridViewTextBoxColumn.DataPropertyName = "UID";
			this.uIDDataGridViewTextBoxColumn.HeaderText = "UID";
			this.uIDDataGridViewTextBoxColumn.Name = "uIDDataGridViewTextBoxColumn";
			this.uIDDataGridViewTextBoxColumn.ReadOnly = true;
			this.uIDDataGridViewTextBoxColumn.Visible = false;
			// 
			// cODTimeDataGridViewTextBoxColumn
			// 
			this.cODTimeDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.cODTimeDataGridViewTextBoxColumn.DataPropertyName = "CODTimeLocal";
			dataGridViewCellStyle7.Format = "yyyy-MM-dd HH:mm:ss";
			this.cODTimeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle7;
			this.cODTimeDataGridViewTextBoxColumn.HeaderText = "Time";
			this.cODTimeDataGridViewTextBoxColumn.Name = "cODTimeDataGridViewTextBoxColumn";
			this.cODTimeDataGridViewTextBoxColumn.ReadOnly = true;
			this.cODTimeDataGridViewTextBoxColumn.Width = 68;
			// 
			// consigneeDataGridViewTextBoxColumn
			// 
			this.consigneeDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.consigneeDataGridViewTextBoxColumn.DataPropertyName = "Consignee";
			this.consigneeDataGridViewTextBoxColumn.HeaderText = "Consignee";
			this.consigneeDataGridViewTextBoxColumn.Name = "consigneeDataGridViewTextBoxColumn";
			this.consigneeDataGridViewTextBoxColumn.ReadOnly = true;
			this.consigneeDataGridViewTextBoxColumn.Width = 104;
			// 
			// referenceDataGridViewTextBoxColumn
			// 
			this.referenceDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.referenceDataGridViewTextBoxColumn.DataPropertyName = "Reference";
			this.referenceDataGridViewTextBoxColumn.HeaderText = "Reference";
			this.referenceDataGridViewTextBoxColumn.Name = "referenceDataGridViewTextBoxColumn";
			this.referenceDataGridViewTextBoxColumn.ReadOnly = true;
			this.referenceDataGridViewTextBoxColumn.Width = 103;
			// 
			// productDetailDataGridViewTextBoxColumn
			// 
			this.productDetailDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.productDetailDataGridViewTextBoxColumn.DataPropertyName = "ProductDetail";
			this.productDetailDataGridViewTextBoxColumn.HeaderText = "Product";
			this.productDetailDataGridViewTextBoxColumn.Name = "productDetailDataGridViewTextBoxColumn";
			this.productDetailDataGridViewTextBoxColumn.ReadOnly = true;
			this.productDetailDataGridViewTextBoxColumn.Width = 86;
			// 
			// piecesDataGridViewTextBoxColumn
			// 
			this.piecesDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.piecesDataGridViewTextBoxColumn.DataPropertyName = "Pieces";
			dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle8.Format = "0.00";
			this.piecesDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle8;
			this.piecesDataGridViewTextBoxColumn.HeaderText = "Pieces";
			this.piecesDataGridViewTextBoxColumn.Name = "piecesDataGridViewTextBoxColumn";
			this.piecesDataGridViewTextBoxColumn.ReadOnly = true;
			this.piecesDataGridViewTextBoxColumn.Width = 79;
			// 
			// amountDataGridViewTextBoxColumn
			// 
			this.amountDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.amountDataGridViewTextBoxColumn.DataPropertyName = "Amount";
			dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle9.Format = "0.00";
			this.amountDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle9;
			this.amountDataGridViewTextBoxColumn.HeaderText = "Amount";
			this.amountDataGridViewTextBoxColumn.Name = "amountDataGridViewTextBoxColumn";
			this.amountDataGridViewTextBoxColumn.ReadOnly = true;
			this.amountDataGridViewTextBoxColumn.Width = 85;
			// 
			// weightDataGridViewTextBoxColumn
			// 
			this.weightDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.weightDataGridViewTextBoxColumn.DataPropertyName = "Weight";
			dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle10.Format = "0.00";
			this.weightDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle10;
			this.weightDataGridViewTextBoxColumn.HeaderText = "Weight";
			this.weightDataGridViewTextBoxColumn.Name = "weightDataGridViewTextBoxColumn";
			this.weightDataGridViewTextBoxColumn.ReadOnly = true;
			this.weightDataGridViewTextBoxColumn.Width = 81;
			// 
			// specialHandlingDataGridViewTextBoxColumn
			// 
			this.specialHandlingDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.specialHandlingDataGridViewTextBoxColumn.DataPropertyName = "SpecialHandling";
			this.specialHandlingDataGridViewTextBoxColumn.HeaderText = "Special";
			this.specialHandlingDataGridViewTextBoxColumn.Name = "specialHandlingDataGridViewTextBoxColumn";
			this.specialHandlingDataGridViewTextBoxColumn.ReadOnly = true;
			this.specialHandlingDataGridViewTextBoxColumn.Width = 83;
			// 
			// serviceTypeDataGridViewTextBoxColumn
			// 
			this.serviceTypeDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.serviceTypeDataGridViewTextBoxColumn.DataPropertyName = "ServiceType";
			this.serviceTypeDataGridViewTextBoxColumn.HeaderText = "Service";
			this.serviceTypeDataGridViewTextBoxColumn.Name = "serviceTypeDataGridViewTextBoxColumn";
			this.serviceTypeDataGridViewTextBoxColumn.ReadOnly = true;
			this.serviceTypeDataGridViewTextBoxColumn.Width = 84;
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
			// cityDataGridViewTextBoxColumn
			// 
			this.cityDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.cityDataGridViewTextBoxColumn.DataPropertyName = "City";
			this.cityDataGridViewTextBoxColumn.HeaderText = "City";
			this.cityDataGridViewTextBoxColumn.Name = "cityDataGridViewTextBoxColumn";
			this.cityDataGridViewTextBoxColumn.ReadOnly = true;
			this.cityDataGridViewTextBoxColumn.Width = 60;
			// 
			// mobileDataGridViewTextBoxColumn
			// 
			this.mobileDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.mobileDataGridViewTextBoxColumn.DataPropertyName = "Mobile";
			this.mobileDataGridViewTextBoxColumn.HeaderText = "Mobile";
			this.mobileDataGridViewTextBoxColumn.Name = "mobileDataGridViewTextBoxColumn";
			this.mobileDataGridViewTextBoxColumn.ReadOnly = true;
			this.mobileDataGridViewTextBoxColumn.Width = 78;
			// 
			// emailDataGridViewTextBoxColumn
			// 
			this.emailDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.emailDataGridViewTextBoxColumn.DataPropertyName = "Email";
			this.emailDataGridViewTextBoxColumn.HeaderText = "Email";
			this.emailDataGridViewTextBoxColumn.Name = "emailDataGridViewTextBoxColumn";
			this.emailDataGridViewTextBoxColumn.ReadOnly = true;
			this.emailDataGridViewTextBoxColumn.Width = 71;
			// 
			// remarksDataGridViewTextBoxColumn
			// 
			this.remarksDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.remarksDataGridViewTextBoxColumn.DataPropertyName = "Remarks";
			this.remarksDataGridViewTextBoxColumn.HeaderText = "Remarks";
			this.remarksDataGridViewTextBoxColumn.Name = "remarksDataGridViewTextBoxColumn";
			this.remarksDataGridViewTextBoxColumn.ReadOnly = true;
			this.remarksDataGridViewTextBoxColumn.Width = 93;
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
			// FormManageCOD
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.ClientSize = new System.Drawing.Size(982, 683);
			this.ListSize = 10;
			this.Name = "FormManageCOD";
			this.Text = "COD Sales List Form";
			this.Load += new System.EventHandler(this.FormManageCOD_Load);
			this.panelBottom.ResumeLayout(false);
			this.panelFill.ResumeLayout(false);
			this.panelFormActions.ResumeLayout(false);
			this.panelCriteria.ResumeLayout(false);
			this.panelSearchButton.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.bindingSourceNavigator)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSourceGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewCODSale)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSourceReport)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
        #endregion

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.DataGridView dataGridViewCODSale;
		/// <summary>
		/// Source for the printed report, kept apart from the grid's binding source so that a
		/// single row can be printed without changing the grid.
		/// </summary>
		private System.Windows.Forms.BindingSource bindingSourceReport;
		private System.Windows.Forms.DataGridViewTextBoxColumn uIDDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn cODTimeDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn consigneeDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn referenceDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn productDetailDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn piecesDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn amountDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn weightDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn specialHandlingDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn serviceTypeDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn addressDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn cityDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn mobileDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn emailDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn remarksDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn userIDDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewImageColumn rowVersionDataGridViewImageColumn;

    }
}
