/*
 * Lists companies in a paged, read-only grid and lets the user add, edit and delete them, or pick
 * one when opened in selection mode. Each action sends an asynchronous call through a lazily built
 * company service client, and its reply events hide the processing indicator, report status and
 * refresh the grid on the UI thread. Add and Edit open a FormCompany bound to a company object.
 * Its save event comes back to Form_OnSave, which sends a create or update. A city list is loaded
 * once on Load and shared as the city combo source of every company form. A successful create can
 * also trigger a blocking export call through a third client.
 */
using IDataAccess.Models;
using IDataAccess.Models.AdapterType;
using POSApplication.Controls.ParentForms;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using WindnTrees.ICRUDS;
using WindnTrees.ICRUDS.Extension;

namespace POSApplication.List.Company
{
    /// <summary>
    /// Works with FormManage, which supplies the grid binding source, paging values (ListNumber,
    /// ListSize), keyword box, status methods and the Add/Edit/Delete/List hooks overridden here.
    /// </summary>
    public class FormManageCompanies : FormManage
    {
        #region Designer Variables
        private System.ComponentModel.IContainer components = null;
        private DataGridView dataGridViewCompany;
        private DataGridViewTextBoxColumn uIDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn legalNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn legalCodeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn secretaryDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn cellDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn phoneDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn emailDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn nTNDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sTRNDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn addressDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn cityDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn stateDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn countryDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn postalCodeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn userIDDataGridViewTextBoxColumn;
        private DataGridViewImageColumn rowVersionDataGridViewImageColumn;
        #endregion
        #region Instance Variables
        /// <summary>
        /// Holds only the most recently opened company form, so status messages from replies reach
        /// that one form even if several are open.
        /// </summary>
        private FormCompany form = null;
        /// <summary>
        /// When true, edit, delete and report buttons are hidden on Load and Enter or a row-header
        /// double-click reports the chosen company.
        /// </summary>
        private bool SelectionForm = false;

        /// <summary>
        /// Created on first use by CompanyWCFServiceClient(); read it through that accessor, not
        /// directly, so the reply handlers are attached.
        /// </summary>
        private WCFServiceClient<IDataAccess.Models.AdapterType.Company> m_CompanyWCFServiceClient = null;
        // The record sent for deletion, removed from the grid when its reply arrives.
        private IDataAccess.Models.AdapterType.Company m_DeletedCompany = null;
        #endregion
        #region Additional Variables
        /// <summary>
        /// Filled by city list replies and handed by reference to each company form's combo box;
        /// replies append and never clear it.
        /// </summary>
        private List<City> cities = new List<City>();
        private WCFServiceClient<City> m_CityWCFServiceClient = null;
        #endregion
        #region Additional Service
        /// <summary>
        /// Built from the async channel factories, so it is called with Begin/End pairs and closed
        /// through FactoryServiceAsync.
        /// </summary>
        private WCFServiceClient<SearchInput> m_ExportWCFServiceClient = null;
        #endregion

        /// <summary>
        /// Row that had focus when a key went down in the grid; -1 until the first key press.
        /// </summary>
        protected int m_DataGridKeyDownRowIndex = -1;

        /// <summary>
        /// A call with no arguments binds to this overload rather than the optional-parameter one,
        /// so SelectionForm stays false.
        /// </summary>
        public FormManageCompanies()
        {
            InitializeComponent();
        }

        public FormManageCompanies(bool selectionForm = false)
        {
            SelectionForm = selectionForm;
            InitializeComponent();
            if (selectionForm)
            {
                Text = "Company Selection Form";
                labelFormTitle.Text = "Select Company";
            }
        }

        private WCFServiceClient<IDataAccess.Models.AdapterType.Company> CompanyWCFServiceClient()
        {
            if (m_CompanyWCFServiceClient == null)
            {
                // The DataSecurity setting must be present and parse as true or false, or
                // bool.Parse throws and no client is built.
                if (bool.Parse(ConfigurationManager.AppSettings["DataSecurity"]))
                {
                    m_CompanyWCFServiceClient = new WCFSessionServiceClient<IDataAccess.Models.AdapterType.Company>(ChannelsAndBindings<IDataAccess.Models.AdapterType.Company>.GetTCPSessionChannelFactory(ChannelsAndBindingsUtil.GetServiceAddress("inventory/company")));
                    // Authentication runs only when an authorized client exists and its Override
                    // is set; a null Override counts as false.
                    if (FormApplication.m_AuthorizedClient != null)
                        if (FormApplication.m_AuthorizedClient.Override.HasValue ? FormApplication.m_AuthorizedClient.Override.Value : false)
                        {
                            m_CompanyWCFServiceClient.MethodSearchObject(new SearchInput { key = Environment.UserName}, "Authenticate");
                        }
                }
                else
                    m_CompanyWCFServiceClient = new WCFServiceClient<IDataAccess.Models.AdapterType.Company>(ChannelsAndBindings<IDataAccess.Models.AdapterType.Company>.GetTCPChannelFactory(ChannelsAndBindingsUtil.GetServiceAddress("inventory/company")));
                // Handlers are attached once because this block runs only while the field is null.
                m_CompanyWCFServiceClient.OnMessage += M_CompanyWCFServiceClient_OnMessage;
                m_CompanyWCFServiceClient.OnObject += M_CompanyWCFServiceClient_OnObject;
                m_CompanyWCFServiceClient.OnContentObject += M_CompanyWCFServiceClient_OnContentObject;
                m_CompanyWCFServiceClient.OnContentObjectList += M_CompanyWCFServiceClient_OnContentObjectList;
            }
            return m_CompanyWCFServiceClient;
        }

        /// <summary>
        /// Handles untyped object replies. On failure both this form and the open company form show
        /// the exception text. On success a search aimed at "ListTotal" hands its content to
        /// GenerateLists, and the reply then goes to UpdateGridView, which acts only on deletes.
        /// </summary>
        private void M_CompanyWCFServiceClient_OnObject(object contentObject, MethodEventArgs eventArgs)
        {
            this.HideProcessing();
            if (eventArgs.Exception)
            {
                if (form != null)
                {
                    form.DisplayStatus(new ActionMessage { Message = $"Failed: {eventArgs.ExceptionMessage}", MethodType = eventArgs.MethodType });
                }
                DisplayStatus(new ActionMessage { Message = $"Error occured while saving or processing data. {eventArgs.ExceptionMessage}", MethodType = eventArgs.MethodType });
            }
            else
            {
                if(eventArgs.MethodType.Equals(MethodType.MethodSearchObject))
                {
                    if (eventArgs.MethodInput.Target.Equals("ListTotal"))
                    {
                        this.GenerateLists(contentObject);
                    }
                }
                this.UpdateGridView(eventArgs);
            }
        }

        /// <summary>
        /// Messages are shown here and, while the company form is still alive, on that form too; a
        /// disposed form is skipped.
        /// </summary>
        private void M_CompanyWCFServiceClient_OnMessage(object message)
        {
            this.DisplayStatus(message);
            if (form != null)
            {
                if (!form.IsDisposed)
                {
                    form.DisplayStatus(message);
                }
            }
        }

        /// <summary>
        /// A null list is ignored, leaving the grid as it was; otherwise the companies are passed
        /// to UpdateList as plain objects.
        /// </summary>
        private void M_CompanyWCFServiceClient_OnContentObjectList(List<IDataAccess.Models.AdapterType.Company> contentObjectList, MethodEventArgs eventArgs)
        {
            this.HideProcessing();
            if (contentObjectList != null)
            {
                UpdateList(contentObjectList.ToList<object>());
            }
        }

        /// <summary>
        /// Handles replies that carry a single company. Errors add a reminder about unique cell
        /// numbers. After a successful create, an export may run and the company form is reset for
        /// another entry. Every successful reply then reaches UpdateGridView.
        /// </summary>
        private void M_CompanyWCFServiceClient_OnContentObject(IDataAccess.Models.AdapterType.Company contentObject, MethodEventArgs eventArgs)
        {
            this.HideProcessing();
            if (eventArgs.Exception)
            {
                if (form != null)
                {
                    form.DisplayStatus(new ActionMessage { Message = $"Failed: Make sure cell number is unique. {eventArgs.ExceptionMessage}", MethodType = eventArgs.MethodType });
                }
                DisplayStatus(new ActionMessage { Message = $"Error occured while saving or processing data. Make sure cell number is unique. {eventArgs.ExceptionMessage}", MethodType = eventArgs.MethodType });
            }
            else
            {
                if (eventArgs.MethodType.Equals(MethodType.Create))
                {
                    // AutoExport must also be a valid boolean setting; when true, the new
                    // company's UID is sent as the source of a "Save" export under the
                    // Subscription key.
                    if (bool.Parse(ConfigurationManager.AppSettings["AutoExport"]))
                    {
                        try
                        {
                            this.ShowProcessing();
                            var result = ExportWCFServiceClient().BeginMethodSearchObject(
                                new SearchInput
                                {
                                    key = ConfigurationManager.AppSettings["Subscription"],
                                    keywords = new List<SearchField> { new SearchField { field = "Company" } },
                                    source = contentObject.UID.ToString()
                                },
                                "Save", null, null);
                            this.SetStatus("Exporting ...");
                            // The export is waited on here, in the event handler, and not by
                            // callback. Application.DoEvents keeps the window painting, and a 10
                            // ms sleep between checks keeps the loop from spinning.
                            while (!result.IsCompleted)
                            {
                                Application.DoEvents();
                                Thread.Sleep(10);
                            }
                            // The export's result is cast to int, so any other result type lands
                            // in the catch block and is reported as the service being unavailable.
                            var count = (int)ExportWCFServiceClient().EndMethodSearchObject(result);
                            this.HideProcessing();
                            this.SetStatus($"Export Complete. {count} records were exported.");
                        }
                        catch (Exception ex)
                        {
                            this.HideProcessing();
                            this.SetStatus($"Service is not available or busy. {ex.Message}");
                        }
                    }
                    // Reset runs only after a create; after an update the form keeps its values.
                    if (form != null)
                    {
                        form.Reset();
                    }
                }
                this.UpdateGridView(eventArgs);
            }
        }

        /// <summary>
        /// The cast in the secure branch holds because the accessor builds a
        /// WCFSessionServiceClient under the same DataSecurity value. City and export clients are
        /// closed only if they were ever created.
        /// </summary>
        protected override void OnFormClosing()
        {
            if (bool.Parse(ConfigurationManager.AppSettings["DataSecurity"]))
            {
                ((WCFSessionServiceClient<IDataAccess.Models.AdapterType.Company>)CompanyWCFServiceClient()).FactoryService.Close();
            }
            else
                CompanyWCFServiceClient().FactoryService.Close();
            m_CityWCFServiceClient?.FactoryService.Close();
            m_ExportWCFServiceClient?.FactoryServiceAsync.Close();
        }

        /// <summary>
        /// Replies may arrive off the UI thread, so the call re-posts itself with BeginInvoke
        /// before touching the binding source.
        /// </summary>
        protected override void UpdateList(List<object> contentObjectList)
        {
            if (this.InvokeRequired)
                this.BeginInvoke(new ListParamDelegate(UpdateList), new object[] { contentObjectList });
            else
            {
                if (contentObjectList != null)
                {
                    // Clearing the source first makes the grid rebind fully to the new list
                    // instead of keeping the old binding.
                    bindingSourceGridView.DataSource = null;
                    bindingSourceGridView.DataSource = contentObjectList;
                    dataGridViewCompany.Focus();
                }
            }
        }

        /// <summary>
        /// Same lazy pattern as the company client, pointed at the city service, with only message
        /// and list handlers attached.
        /// </summary>
        private WCFServiceClient<IDataAccess.Models.City> CityWCFServiceClient()
        {
            if (m_CityWCFServiceClient == null)
            {
                if (bool.Parse(ConfigurationManager.AppSettings["DataSecurity"]))
                {
                    m_CityWCFServiceClient = new WCFSessionServiceClient<IDataAccess.Models.City>(ChannelsAndBindings<IDataAccess.Models.City>.GetTCPSessionChannelFactory(ChannelsAndBindingsUtil.GetServiceAddress("lists/city")));
                    if (FormApplication.m_AuthorizedClient != null)
                        if (FormApplication.m_AuthorizedClient.Override.HasValue ? FormApplication.m_AuthorizedClient.Override.Value : false)
                        {
                            m_CityWCFServiceClient.MethodSearchObject(new SearchInput { key = Environment.UserName}, "Authenticate");
                        }
                }
                else
                    m_CityWCFServiceClient = new WCFServiceClient<IDataAccess.Models.City>(ChannelsAndBindings<IDataAccess.Models.City>.GetTCPChannelFactory(ChannelsAndBindingsUtil.GetServiceAddress("lists/city")));
                m_CityWCFServiceClient.OnMessage += M_CityWCFServiceClient_OnMessage;
                m_CityWCFServiceClient.OnContentObjectList += M_CityWCFServiceClient_OnContentObjectList;
            }
            return m_CityWCFServiceClient;
        }

        /// <summary>
        /// Each reply's cities are added to the shared list, so a second load would add duplicates.
        /// </summary>
        private void M_CityWCFServiceClient_OnContentObjectList(List<City> contentObjectList, MethodEventArgs eventArgs)
        {
            this.HideProcessing();
            if (contentObjectList != null)
            {
                foreach (var item in contentObjectList)
                {
                    cities.Add(item);
                }
            }
        }

        private void M_CityWCFServiceClient_OnMessage(object message)
        {
            this.DisplayStatus(message);
        }

        /// <summary>
        /// In secure mode with an override, authentication waits on the Begin/End pair before the
        /// client is returned. A failure there throws to the caller, for example into the export
        /// catch block.
        /// </summary>
        private WCFServiceClient<SearchInput> ExportWCFServiceClient()
        {
            if (m_ExportWCFServiceClient == null)
            {
                if (bool.Parse(ConfigurationManager.AppSettings["DataSecurity"]))
                {
                    m_ExportWCFServiceClient = new WCFSessionServiceClient<SearchInput>(ChannelsAndBindings<SearchInput>.GetTCPSessionChannelAsyncFactory(ChannelsAndBindingsUtil.GetServiceAddress("export/data")));
                    if (FormApplication.m_AuthorizedClient != null)
                        if (FormApplication.m_AuthorizedClient.Override.HasValue ? FormApplication.m_AuthorizedClient.Override.Value : false)
                        {
                            var result = m_ExportWCFServiceClient.BeginMethodSearchObject(new SearchInput { key = Environment.UserName }, "Authenticate", null, null);
                            m_ExportWCFServiceClient.EndMethodSearchObject(result);
                        }
                }
                else
                    m_ExportWCFServiceClient = new WCFServiceClient<SearchInput>(ChannelsAndBindings<SearchInput>.GetTCPChannelAsyncFactory(ChannelsAndBindingsUtil.GetServiceAddress("export/data")));
                m_ExportWCFServiceClient.OnMessage += M_ExportWCFServiceClient_OnMessage;
            }
            return m_ExportWCFServiceClient;
        }

        private void M_ExportWCFServiceClient_OnMessage(object message)
        {
            this.SetStatus(message);
        }

        /// <summary>
        /// A fresh, empty company is bound, and the form's save and close events are wired to this
        /// manager. Form_FormClosing removes those handlers again.
        /// </summary>
        protected override void Add(object argument = null)
        {
            form = new FormCompany("Add Company", EntityPersistanceState.Create);
            form.BindingSource.DataSource = new IDataAccess.Models.AdapterType.Company();
            form.comboBoxCity.DataSource = cities;
            form.comboBoxCity.DisplayMember = "Name";
            
            form.OnSave += Form_OnSave;
            form.FormClosing += Form_FormClosing;
            form.Show();
        }

        /// <summary>
        /// The grid's own bound object is given to the form, so edits made through the form's
        /// binding change that same object, and the grid row shows them.
        /// </summary>
        protected override void Edit(object argument = null)
        {
            // No current row, or a negative index, means nothing is selected, so no form opens.
            if (dataGridViewCompany.CurrentRow == null)
                return;
            if (dataGridViewCompany.CurrentRow.Index < 0)
                return;
            var item = (IDataAccess.Models.AdapterType.Company)dataGridViewCompany.CurrentRow.DataBoundItem;
            form = new FormCompany("Edit Company", EntityPersistanceState.Update);
            form.BindingSource.DataSource = item;
            form.comboBoxCity.DataSource = cities;
            form.comboBoxCity.DisplayMember = "Name";
            
            form.OnSave += Form_OnSave;
            form.FormClosing += Form_FormClosing;
            form.Show();
        }

        /// <summary>
        /// Same selection guard as Edit; nothing is sent without a current row.
        /// </summary>
        protected override void Delete(object argument = null)
        {
            if (dataGridViewCompany.CurrentRow == null)
                return;
            if (dataGridViewCompany.CurrentRow.Index < 0)
                return;

            this.ShowProcessing();
            // The item is stored in m_DeletedCompany as it is sent, so UpdateGridView can remove
            // that exact object when the delete reply arrives.
            CompanyWCFServiceClient().DeleteAsync(m_DeletedCompany = (IDataAccess.Models.AdapterType.Company)dataGridViewCompany.CurrentRow.DataBoundItem);
        }

        /// <summary>
        /// The "ListTotal" target is what the object reply handler checks before calling
        /// GenerateLists; page and size come from the base form's current values.
        /// </summary>
        protected override void List(object argument = null)
        {
            this.ShowProcessing();
            CompanyWCFServiceClient().MethodSearchObjectAsync(new SearchInput { keyword = textBoxKeyword.Text, page = ListNumber, size = ListSize }, "ListTotal");
        }

        /// <summary>
        /// Only deletes change the grid here. The deleted company's row is removed, and the list
        /// is not reloaded.
        /// </summary>
        private void UpdateGridView(object methodEventArgs)
        {
            if (this.InvokeRequired)
                this.BeginInvoke(new ObjectParamDelegate(UpdateGridView), new object[] { methodEventArgs });
            else
            {
                if (((MethodEventArgs)methodEventArgs).MethodType == MethodType.Delete)
                {
                    bindingSourceGridView.Remove(m_DeletedCompany);
                }
            }
        }

        /// <summary>
        /// Both handlers added in Add or Edit are removed when the form closes, so a closed form
        /// stops calling back into this manager.
        /// </summary>
        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            ((FormCompany)sender).OnSave -= Form_OnSave;
            ((Form)sender).FormClosing -= Form_FormClosing;
        }

        /// <summary>
        /// The form's combo box has no ValueMember, so SelectedValue is the City item itself. Only
        /// its Name is stored on the company, taken from the form that saves it; with no city
        /// chosen it stays empty. UserID is overwritten with the local Windows user on both create
        /// and update.
        /// </summary>
        private void Form_OnSave(object entity, EntityPersistanceEventArgument eventArgument)
        {
            // The saving form is found among open forms by its bound entity, not via the form
            // field, because several company forms can be open. First throws if no open form is
            // bound to this entity.
            FormCompany savingForm = Application.OpenForms.OfType<FormCompany>().First(f => f.BindingSource.Current == entity);
            // Create and update prepare the entity the same way and differ only in the service
            // call sent.
            if (eventArgument.EntityPersistanceState == EntityPersistanceState.Create)
            {
                ((IDataAccess.Models.AdapterType.Company)entity).City = (savingForm.comboBoxCity.SelectedValue as City)?.Name;
                ((IDataAccess.Models.AdapterType.Company)entity).UserID = Environment.UserName;
                this.ShowProcessing();
                CompanyWCFServiceClient().CreateAsync((IDataAccess.Models.AdapterType.Company)entity);
            }
            else if (eventArgument.EntityPersistanceState == EntityPersistanceState.Update)
            {
                ((IDataAccess.Models.AdapterType.Company)entity).City = (savingForm.comboBoxCity.SelectedValue as City)?.Name;
                ((IDataAccess.Models.AdapterType.Company)entity).UserID = Environment.UserName;
                this.ShowProcessing();
                CompanyWCFServiceClient().UpdateAsync((IDataAccess.Models.AdapterType.Company)entity);
            }
        }

        /// <summary>
        /// Uses the requested page number with a plain ListAsync, so the reply arrives as a list
        /// and goes to UpdateList, not through the "ListTotal" path.
        /// </summary>
        protected override void FormManager_OnListChange(object listNumber)
        {
            this.ShowProcessing();
            CompanyWCFServiceClient().ListAsync(new SearchInput { keyword = textBoxKeyword.Text, page = (int)listNumber, size = ListSize });
        }

        /// <summary>
        /// The listSize argument is not read; the request uses the ListSize property and asks again
        /// for "ListTotal".
        /// </summary>
        protected override void FormManager_OnSizeChange(object listSize)
        {
            this.ShowProcessing();
            CompanyWCFServiceClient().MethodSearchObjectAsync(new SearchInput { keyword = textBoxKeyword.Text, page = ListNumber, size = ListSize }, "ListTotal");
            
        }

        /// <summary>
        /// In selection mode the editing buttons are hidden and Enter selection is wired. In every
        /// mode the city list is requested with an empty search so company forms have their combo
        /// data.
        /// </summary>
        private void FormManageCompanies_Load(object sender, EventArgs e)
        {
            if (SelectionForm)
            {
                this.buttonEdit.Visible = false;
                this.buttonDelete.Visible = false;
                this.buttonReport.Visible = false;

                dataGridViewCompany.KeyUp += DataGridViewCompany_KeyUp;
                dataGridViewCompany.KeyDown += DataGridViewCompany_KeyDown;
            }
            this.ShowProcessing();
            CityWCFServiceClient().ListAsync(new SearchInput { });
        }

        /// <summary>
        /// The row is saved on key down because pressing Enter in a DataGridView moves the current
        /// row down before KeyUp runs.
        /// </summary>
        private void DataGridViewCompany_KeyDown(object sender, KeyEventArgs e)
        {
            if (dataGridViewCompany.CurrentRow == null)
                return;
            m_DataGridKeyDownRowIndex = dataGridViewCompany.CurrentRow.Index;
        }

        private void DataGridViewCompany_KeyUp(object sender, KeyEventArgs e)
        {
            if (dataGridViewCompany.CurrentRow == null)
                return;
            if (dataGridViewCompany.CurrentRow.Index < 0)
                return;

            // Example: Enter pressed on row 3 moves focus to row 4, but the stored index 3 is the
            // row reported. Setting DialogResult closes the form when it was shown modally.
            if (e.KeyCode == Keys.Return)
            {
                if (m_DataGridKeyDownRowIndex < 0)
                    return;
                NotifySelection(dataGridViewCompany.Rows[m_DataGridKeyDownRowIndex].DataBoundItem);
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Wired in InitializeComponent, so a row-header double-click reports a selection in any
        /// mode. Header clicks with a negative row index are ignored.
        /// </summary>
        private void DataGridViewCompany_RowHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            NotifySelection(dataGridViewCompany.Rows[e.RowIndex].DataBoundItem);
        }

        /// <summary>
        /// Releases designer components before the base form's own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Columns are bound by DataPropertyName with AutoGenerateColumns off, so only these
        /// columns appear. UID and RowVersion stay hidden, the grid is read-only, and ListSize
        /// starts at 10 rows per page. The panels and binding source set up here belong to
        /// FormManage.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            this.dataGridViewCompany = new DataGridView();
            this.uIDDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.legalNameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.legalCodeDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.secretaryDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.cellDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.phoneDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.emailDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.nTNDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.sTRNDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.descriptionDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.addressDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.cityDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.stateDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.countryDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.postalCodeDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.userIDDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.rowVersionDataGridViewImageColumn = new DataGridViewImageColumn();
            this.panelBottom.SuspendLayout();
            this.panelFill.SuspendLayout();
            this.panelFormActions.SuspendLayout();
            this.panelCriteria.SuspendLayout();
            this.panelSearchButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceNavigator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCompany)).BeginInit();
            this.SuspendLayout();
            // 
            // panelFill
            // 
            this.panelFill.Controls.Add(this.dataGridViewCompany);
            // 
            // labelFormTitle
            // 
            this.labelFormTitle.Size = new System.Drawing.Size(222, 31);
            this.labelFormTitle.Text = "Manage Companies";
            // 
            // bindingSourceGridView
            // 
            this.bindingSourceGridView.DataSource = typeof(IDataAccess.Models.AdapterType.Company);
            // 
            // dataGridViewCompany
            // 
            this.dataGridViewCompany.AllowUserToAddRows = false;
            this.dataGridViewCompany.AllowUserToDeleteRows = false;
            this.dataGridViewCompany.AutoGenerateColumns = false;
            this.dataGridViewCompany.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewCompany.Columns.AddRange(new DataGridViewColumn[] {
            this.uIDDataGridViewTextBoxColumn,
            this.legalNameDataGridViewTextBoxColumn,
            this.legalCodeDataGridViewTextBoxColumn,
            this.secretaryDataGridViewTextBoxColumn,
            this.cellDataGridViewTextBoxColumn,
            this.phoneDataGridViewTextBoxColumn,
            this.emailDataGridViewTextBoxColumn,
            this.nTNDataGridViewTextBoxColumn,
            this.sTRNDataGridViewTextBoxColumn,
            this.descriptionDataGridViewTextBoxColumn,
            this.addressDataGridViewTextBoxColumn,
            this.cityDataGridViewTextBoxColumn,
            this.stateDataGridViewTextBoxColumn,
            this.countryDataGridViewTextBoxColumn,
            this.postalCodeDataGridViewTextBoxColumn,
            this.userIDDataGridViewTextBoxColumn,
            this.rowVersionDataGridViewImageColumn});
            this.dataGridViewCompany.DataSource = this.bindingSourceGridView;
            this.dataGridViewCompany.Dock = DockStyle.Fill;
            this.dataGridViewCompany.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewCompany.Name = "dataGridViewCompany";
            this.dataGridViewCompany.ReadOnly = true;
            this.dataGridViewCompany.RowTemplate.Height = 24;
            this.dataGridViewCompany.Size = new System.Drawing.Size(982, 423);
            this.dataGridViewCompany.TabIndex = 0;
            this.dataGridViewCompany.RowHeaderMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.DataGridViewCompany_RowHeaderMouseDoubleClick);
            // 
            // uIDDataGridViewTextBoxColumn
            // 
            this.uIDDataGridViewTextBoxColumn.DataPropertyName = "UID";
            this.uIDDataGridViewTextBoxColumn.HeaderText = "UID";
            this.uIDDataGridViewTextBoxColumn.Name = "uIDDataGridViewTextBoxColumn";
            this.uIDDataGridViewTextBoxColumn.ReadOnly = true;
            this.uIDDataGridViewTextBoxColumn.Visible = false;
            // 
            // legalNameDataGridViewTextBoxColumn
            // 
            this.legalNameDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.legalNameDataGridViewTextBoxColumn.DataPropertyName = "LegalName";
            this.legalNameDataGridViewTextBoxColumn.HeaderText = "Name";
            this.legalNameDataGridViewTextBoxColumn.Name = "legalNameDataGridViewTextBoxColumn";
            this.legalNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.legalNameDataGridViewTextBoxColumn.Width = 74;
            // 
            // legalCodeDataGridViewTextBoxColumn
            // 
            this.legalCodeDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.legalCodeDataGridViewTextBoxColumn.DataPropertyName = "LegalCode";
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.legalCodeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.legalCodeDataGridViewTextBoxColumn.HeaderText = "Code";
            this.legalCodeDataGridViewTextBoxColumn.Name = "legalCodeDataGridViewTextBoxColumn";
            this.legalCodeDataGridViewTextBoxColumn.ReadOnly = true;
            this.legalCodeDataGridViewTextBoxColumn.Width = 70;
            // 
            // secretaryDataGridViewTextBoxColumn
            // 
            this.secretaryDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.secretaryDataGridViewTextBoxColumn.DataPropertyName = "Secretary";
            this.secretaryDataGridViewTextBoxColumn.HeaderText = "Secretary";
            this.secretaryDataGridViewTextBoxColumn.Name = "secretaryDataGridViewTextBoxColumn";
            this.secretaryDataGridViewTextBoxColumn.ReadOnly = true;
            this.secretaryDataGridViewTextBoxColumn.Width = 98;
            // 
            // cellDataGridViewTextBoxColumn
            // 
            this.cellDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.cellDataGridViewTextBoxColumn.DataPropertyName = "Cell";
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.cellDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.cellDataGridViewTextBoxColumn.HeaderText = "Cell";
            this.cellDataGridViewTextBoxColumn.Name = "cellDataGridViewTextBoxColumn";
            this.cellDataGridViewTextBoxColumn.ReadOnly = true;
            this.cellDataGridViewTextBoxColumn.Width = 60;
            // 
            // phoneDataGridViewTextBoxColumn
            // 
            this.phoneDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.phoneDataGridViewTextBoxColumn.DataPropertyName = "Phone";
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.phoneDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.phoneDataGridViewTextBoxColumn.HeaderText = "Phone";
            this.phoneDataGridViewTextBoxColumn.Name = "phoneDataGridViewTextBoxColumn";
            this.phoneDataGridViewTextBoxColumn.ReadOnly = true;
            this.phoneDataGridViewTextBoxColumn.Width = 78;
            // 
            // emailDataGridViewTextBoxColumn
            // 
            this.emailDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.emailDataGridViewTextBoxColumn.DataPropertyName = "Email";
            this.emailDataGridViewTextBoxColumn.HeaderText = "Email";
            this.emailDataGridViewTextBoxColumn.Name = "emailDataGridViewTextBoxColumn";
            this.emailDataGridViewTextBoxColumn.ReadOnly = true;
            this.emailDataGridViewTextBoxColumn.Width = 71;
            // 
            // nTNDataGridViewTextBoxColumn
            // 
            this.nTNDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.nTNDataGridViewTextBoxColumn.DataPropertyName = "NTN";
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.nTNDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.nTNDataGridViewTextBoxColumn.HeaderText = "NTN";
            this.nTNDataGridViewTextBoxColumn.Name = "nTNDataGridViewTextBoxColumn";
            this.nTNDataGridViewTextBoxColumn.ReadOnly = true;
            this.nTNDataGridViewTextBoxColumn.Width = 66;
            // 
            // sTRNDataGridViewTextBoxColumn
            // 
            this.sTRNDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.sTRNDataGridViewTextBoxColumn.DataPropertyName = "STRN";
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.sTRNDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.sTRNDataGridViewTextBoxColumn.HeaderText = "STRN";
            this.sTRNDataGridViewTextBoxColumn.Name = "sTRNDataGridViewTextBoxColumn";
            this.sTRNDataGridViewTextBoxColumn.ReadOnly = true;
            this.sTRNDataGridViewTextBoxColumn.Width = 75;
            // 
            // descriptionDataGridViewTextBoxColumn
            // 
            this.descriptionDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.descriptionDataGridViewTextBoxColumn.DataPropertyName = "Description";
            this.descriptionDataGridViewTextBoxColumn.HeaderText = "Description";
            this.descriptionDataGridViewTextBoxColumn.Name = "descriptionDataGridViewTextBoxColumn";
            this.descriptionDataGridViewTextBoxColumn.ReadOnly = true;
            this.descriptionDataGridViewTextBoxColumn.Width = 108;
            // 
            // addressDataGridViewTextBoxColumn
            // 
            this.addressDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.addressDataGridViewTextBoxColumn.DataPropertyName = "Address";
            this.addressDataGridViewTextBoxColumn.HeaderText = "Address";
            this.addressDataGridViewTextBoxColumn.Name = "addressDataGridViewTextBoxColumn";
            this.addressDataGridViewTextBoxColumn.ReadOnly = true;
            this.addressDataGridViewTextBoxColumn.Width = 89;
            // 
            // cityDataGridViewTextBoxColumn
            // 
            this.cityDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.cityDataGridViewTextBoxColumn.DataPropertyName = "City";
            this.cityDataGridViewTextBoxColumn.HeaderText = "City";
            this.cityDataGridViewTextBoxColumn.Name = "cityDataGridViewTextBoxColumn";
            this.cityDataGridViewTextBoxColumn.ReadOnly = true;
            this.cityDataGridViewTextBoxColumn.Width = 60;
            // 
            // stateDataGridViewTextBoxColumn
            // 
            this.stateDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.stateDataGridViewTextBoxColumn.DataPropertyName = "State";
            this.stateDataGridViewTextBoxColumn.HeaderText = "State";
            this.stateDataGridViewTextBoxColumn.Name = "stateDataGridViewTextBoxColumn";
            this.stateDataGridViewTextBoxColumn.ReadOnly = true;
            this.stateDataGridViewTextBoxColumn.Width = 70;
            // 
            // countryDataGridViewTextBoxColumn
            // 
            this.countryDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.countryDataGridViewTextBoxColumn.DataPropertyName = "Country";
            this.countryDataGridViewTextBoxColumn.HeaderText = "Country";
            this.countryDataGridViewTextBoxColumn.Name = "countryDataGridViewTextBoxColumn";
            this.countryDataGridViewTextBoxColumn.ReadOnly = true;
            this.countryDataGridViewTextBoxColumn.Width = 86;
            // 
            // postalCodeDataGridViewTextBoxColumn
            // 
            this.postalCodeDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.postalCodeDataGridViewTextBoxColumn.DataPropertyName = "PostalCode";
            this.postalCodeDataGridViewTextBoxColumn.HeaderText = "Postal Code";
            this.postalCodeDataGridViewTextBoxColumn.Name = "postalCodeDataGridViewTextBoxColumn";
            this.postalCodeDataGridViewTextBoxColumn.ReadOnly = true;
            this.postalCodeDataGridViewTextBoxColumn.Width = 86;
            // 
            // userIDDataGridViewTextBoxColumn
            // 
            this.userIDDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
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
            // FormManageCompanies
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.ClientSize = new System.Drawing.Size(982, 683);
            this.ListSize = 10;
            this.Name = "FormManageCompanies";
            this.Text = "Manage Companies Form";
            this.Load += new EventHandler(this.FormManageCompanies_Load);
            this.panelBottom.ResumeLayout(false);
            this.panelFill.ResumeLayout(false);
            this.panelFormActions.ResumeLayout(false);
            this.panelCriteria.ResumeLayout(false);
            this.panelSearchButton.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceNavigator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCompany)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
