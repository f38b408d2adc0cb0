/*
 * Shows counter station records in a read-only grid and sends create, update, delete and paged
 * list requests through one WCF client that is built on first use. Each request is sent
 * asynchronously and shows a processing indicator. The client's events handle the replies: they
 * hide the indicator, report status here and on the open edit dialog, and change the grid. A
 * single dialog field holds the latest Add or Edit dialog, and that dialog's save event decides
 * between create and update. The DataSecurity app setting picks a session channel or a plain TCP
 * channel, both when the client is built and when it is closed.
 */
using IDataAccess.Models;
using POSApplication.Controls.ParentForms;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using WindnTrees.ICRUDS;
using WindnTrees.ICRUDS.Extension;

namespace POSApplication.List.CounterStation
{
    public class FormManageCounterStation : FormManage
    {
        /// <summary>
        /// The dialog opened last by Add or Edit. Each open replaces it, so only the newest dialog
        /// gets status messages and the reset after a create.
        /// </summary>
        private FormCounterStation form = null;

        public FormManageCounterStation()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Cached client shared by every request on this form. It is only assigned inside
        /// CounterStationWCFServiceClient.
        /// </summary>
        WCFServiceClient<IDataAccess.Models.CounterStation> m_CounterStationWCFServiceClient = null;
        // The record sent for deletion, removed from the grid when its reply arrives.
        IDataAccess.Models.CounterStation m_DeletedCounterStation = null;
        /// <summary>
        /// Builds the client on the first call and returns the cached one afterwards, so the
        /// channel is chosen and the handlers are attached once. bool.Parse throws if the
        /// DataSecurity setting is missing or is not "true" or "false".
        /// </summary>
        private WCFServiceClient<IDataAccess.Models.CounterStation> CounterStationWCFServiceClient()
        {
            if (m_CounterStationWCFServiceClient == null)
            {
                if (bool.Parse(ConfigurationManager.AppSettings["DataSecurity"]))
                { 
                m_CounterStationWCFServiceClient = new WCFSessionServiceClient<IDataAccess.Models.CounterStation>(
                    ChannelsAndBindings<IDataAccess.Models.CounterStation>.GetTCPSessionChannelFactory(ChannelsAndBindingsUtil.GetServiceAddress("lists/counterstation")), null,"");                    

                
                    // The Authenticate search with the Windows user name runs only on the session
                    // channel, and only when an authorized client exists with Override set. It is
                    // sent before the event handlers below are attached.
                    if (FormApplication.m_AuthorizedClient != null)
                    {
                        // A null Override counts as false.
                        if (FormApplication.m_AuthorizedClient.Override == null ? false : FormApplication.m_AuthorizedClient.Override.Value)
                        {
                            m_CounterStationWCFServiceClient.MethodSearchObject(new SearchInput { key = System.Environment.UserName }, "Authenticate");
                        }
                    }
                }
                else
                {
                    m_CounterStationWCFServiceClient =
                    new WCFServiceClient<IDataAccess.Models.CounterStation>(ChannelsAndBindings<IDataAccess.Models.CounterStation>.GetTCPChannelFactory(ChannelsAndBindingsUtil.GetServiceAddress("lists/counterstation"),null), "");
                }

                // These handlers are attached once, when the client is built, so each reply
                // reaches each handler once.
                m_CounterStationWCFServiceClient.OnMessage += M_CounterStationWCFServiceClient_OnMessage;
                m_CounterStationWCFServiceClient.OnObject += M_CounterStationWCFServiceClient_OnObject;
                m_CounterStationWCFServiceClient.OnContentObject += M_CounterStationWCFServiceClient_OnContentObject;
                m_CounterStationWCFServiceClient.OnContentObjectList += M_CounterStationWCFServiceClient_OnContentObjectList;

            }
            return m_CounterStationWCFServiceClient;
        }

        /// <summary>
        /// Handles object replies. On an exception it reports the message to the dialog and to this
        /// form. On success, a "ListTotal" search result goes to GenerateLists, and the reply then
        /// goes to UpdateGridView, which only changes the grid for deletes.
        /// </summary>
        private void M_CounterStationWCFServiceClient_OnObject(object contentObject, MethodEventArgs eventArgs)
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
                if (eventArgs.MethodType == MethodType.MethodSearchObject)
                {
                    // "ListTotal" is the target that List and FormManager_OnSizeChange send.
                    if (eventArgs.MethodInput.Target.Equals("ListTotal"))
                    {
                        this.GenerateLists(contentObject);
                    }
                }
                UpdateGridView(eventArgs);
            }
        }

        /// <summary>
        /// Status goes to this form every time, and to the dialog only while it exists and is not
        /// disposed.
        /// </summary>
        private void M_CounterStationWCFServiceClient_OnMessage(object message)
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
        /// A null list leaves the grid as it is. Otherwise the records are passed to UpdateList as
        /// a List of object.
        /// </summary>
        private void M_CounterStationWCFServiceClient_OnContentObjectList(List<IDataAccess.Models.CounterStation> contentObjectList, MethodEventArgs eventArgs)
        {
            HideProcessing();
            if (contentObjectList != null)
            {
                this.UpdateList(contentObjectList.ToList<object>());
            }
        }

        /// <summary>
        /// Handles single-record replies from create and update, and possibly others. It follows
        /// the same error path as the object handler.
        /// </summary>
        private void M_CounterStationWCFServiceClient_OnContentObject(IDataAccess.Models.CounterStation contentObject, MethodEventArgs eventArgs)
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
                // Only a successful create resets the dialog for the next entry; an edit leaves it
                // as it is.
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
        /// Closes the client's channel factory. The accessor builds a client first if none exists,
        /// so closing can itself open the factory setup. Under DataSecurity the client is cast to
        /// the session type before FactoryService is read.
        /// </summary>
        protected override void OnFormClosing()
        {
            if(bool.Parse(ConfigurationManager.AppSettings["DataSecurity"]))
            {
                (CounterStationWCFServiceClient() as WCFSessionServiceClient<IDataAccess.Models.CounterStation>).FactoryService.Close();
            }
            else
            {
                CounterStationWCFServiceClient().FactoryService.Close();
            }
        }
        /// <summary>
        /// Opens a Create dialog bound to a new empty record, and hooks its save and closing events
        /// to this form.
        /// </summary>
        protected override void Add(object argument = null)
        {
            this.form = new FormCounterStation("Add CounterStation", POSApplication.Controls.ParentForms.EntityPersistanceState.Create);
            this.form.BindingSource.DataSource = new IDataAccess.Models.CounterStation();
            this.form.OnSave += this.Form_OnSave;
            this.form.FormClosing += this.Form_FormClosing;
            this.form.Show();
        }

        /// <summary>
        /// Binds the grid's current row object itself to the dialog, not a copy. Changes made in
        /// the dialog therefore act on the instance the grid shows. It does nothing when no row is
        /// selected.
        /// </summary>
        protected override void Edit(object argument = null)
        {
            if (dataGridViewCounterStation.CurrentRow != null && dataGridViewCounterStation.CurrentRow.Index >= 0)
            {
                IDataAccess.Models.CounterStation entity = (IDataAccess.Models.CounterStation)dataGridViewCounterStation.CurrentRow.DataBoundItem;
                this.form = new FormCounterStation("Edit CounterStation", POSApplication.Controls.ParentForms.EntityPersistanceState.Update);
                this.form.BindingSource.DataSource = entity;
                this.form.OnSave += this.Form_OnSave;
                this.form.FormClosing += this.Form_FormClosing;
                this.form.Show();
            }
        }

        protected override void Delete(object argument = null)
        {
            if (dataGridViewCounterStation.CurrentRow != null)
            {
                if (dataGridViewCounterStation.CurrentRow.Index >= 0)
                {
                    this.ShowProcessing();
                    // The record is stored in the same expression that sends it, so the delete
                    // reply removes that exact object. A second delete before the first reply
                    // replaces the stored record.
                    CounterStationWCFServiceClient().DeleteAsync(m_DeletedCounterStation = (IDataAccess.Models.CounterStation)dataGridViewCounterStation.CurrentRow.DataBoundItem);
                }
            }
        }

        protected override void List(object argument = null)
        {
            this.ShowProcessing();
            // Asks for page ListNumber of size ListSize that matches the keyword. The "ListTotal"
            // target routes the result to GenerateLists in the object handler.
            CounterStationWCFServiceClient().MethodSearchObjectAsync(new WindnTrees.ICRUDS.SearchInput { keyword = this.textBoxKeyword.Text, page = ListNumber, size = ListSize }, "ListTotal");
        }

        /// <summary>
        /// Reply events can be raised off the UI thread. In that case this method queues itself on
        /// the UI thread with BeginInvoke and returns. Only Delete replies change the grid here;
        /// create and update replies leave it alone.
        /// </summary>
        private void UpdateGridView(object methodEventArgs)
        {
            if (this.InvokeRequired)
            {
                BeginInvoke(new ObjectParamDelegate(UpdateGridView), new object[] { methodEventArgs });
            }
            else
            {
                // The cast assumes the argument is a MethodEventArgs, as every caller in this form
                // passes.
                if (((WindnTrees.ICRUDS.MethodEventArgs)methodEventArgs).MethodType == MethodType.Delete)
                {
                    // The row removed is the entity the delete was sent for, wherever the
                    // selection is now.
                    this.bindingSourceGridView.Remove(m_DeletedCounterStation);
                }
            }
        }

        /// <summary>
        /// Unhooks both events when the dialog closes, so a closed dialog no longer saves through
        /// this form and is not held by it.
        /// </summary>
        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            ((FormCounterStation)sender).OnSave -= this.Form_OnSave;
            ((FormCounterStation)sender).FormClosing -= this.Form_FormClosing;
        }

        /// <summary>
        /// Stamps UserID with the Windows user name and then sends a create or an update according
        /// to the dialog's state. Any other state is ignored and no processing indicator is shown.
        /// </summary>
        private void Form_OnSave(object entity, EntityPersistanceEventArgument eventArgument)
        {
            if (eventArgument.EntityPersistanceState == POSApplication.Controls.ParentForms.EntityPersistanceState.Create)
            {
                ((IDataAccess.Models.CounterStation)entity).UserID = System.Environment.UserName;
                this.ShowProcessing();
                CounterStationWCFServiceClient().CreateAsync((IDataAccess.Models.CounterStation)entity);
            }
            else if (eventArgument.EntityPersistanceState == POSApplication.Controls.ParentForms.EntityPersistanceState.Update)
            {
                ((IDataAccess.Models.CounterStation)entity).UserID = System.Environment.UserName;
                this.ShowProcessing();
                CounterStationWCFServiceClient().UpdateAsync((IDataAccess.Models.CounterStation)entity);
            }
        }

        /// <summary>
        /// A page change calls ListAsync with the page it was given and the current ListSize,
        /// rather than the "ListTotal" search.
        /// </summary>
        protected override void FormManager_OnListChange(object listNumber)
        {
            this.ShowProcessing();
            CounterStationWCFServiceClient().ListAsync(new WindnTrees.ICRUDS.SearchInput { keyword = this.textBoxKeyword.Text, page = (int)listNumber, size = this.ListSize});
        }

        /// <summary>
        /// The listSize argument is not read. The request uses this.ListSize and this.ListNumber
        /// and sends the same "ListTotal" search as List.
        /// </summary>
        protected override void FormManager_OnSizeChange(object listSize)
        {
            this.ShowProcessing();
            CounterStationWCFServiceClient().MethodSearchObjectAsync(new WindnTrees.ICRUDS.SearchInput { keyword = this.textBoxKeyword.Text, page = this.ListNumber, size = this.ListSize }, "ListTotal");                                
        }

        #region Windows Form Designer generated code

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
            // Disposes the designer container only on an explicit dispose, then lets the base form
            // release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewCounterStation = new System.Windows.Forms.DataGridView();
            this.uIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.titleDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.counterTitleDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descriptionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.feeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tokenLimitDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tokenLimitNoteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.measurement1TitleDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.measurement1UnitDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.measurement2TitleDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.measurement2UnitDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.measurement3TitleDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.measurement3UnitDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.measurement4TitleDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.measurement4UnitDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.enableMeasurementsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.userIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rowVersionDataGridViewImageColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.panelBottom.SuspendLayout();
            this.panelFill.SuspendLayout();
            this.panelFormActions.SuspendLayout();
            this.panelCriteria.SuspendLayout();
            this.panelSearchButton.SuspendLayout();
            this.panelKeyword.SuspendLayout();
            this.panelNew.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceNavigator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCounterStation)).BeginInit();
            this.SuspendLayout();
            // 
            // panelFill
            // 
            this.panelFill.Controls.Add(this.dataGridViewCounterStation);
            // 
            // labelFormTitle
            // 
            this.labelFormTitle.Size = new System.Drawing.Size(209, 25);
            this.labelFormTitle.Text = "Manage Office Stations";
            // 
            // bindingSourceGridView
            // 
            this.bindingSourceGridView.DataSource = typeof(IDataAccess.Models.CounterStation);
            // 
            // dataGridViewCounterStation
            // 
            this.dataGridViewCounterStation.AllowUserToAddRows = false;
            this.dataGridViewCounterStation.AllowUserToDeleteRows = false;
            this.dataGridViewCounterStation.AutoGenerateColumns = false;
            this.dataGridViewCounterStation.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewCounterStation.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.uIDDataGridViewTextBoxColumn,
            this.titleDataGridViewTextBoxColumn,
            this.counterTitleDataGridViewTextBoxColumn,
            this.descriptionDataGridViewTextBoxColumn,
            this.feeDataGridViewTextBoxColumn,
            this.tokenLimitDataGridViewTextBoxColumn,
            this.tokenLimitNoteDataGridViewTextBoxColumn,
            this.measurement1TitleDataGridViewTextBoxColumn,
            this.measurement1UnitDataGridViewTextBoxColumn,
            this.measurement2TitleDataGridViewTextBoxColumn,
            this.measurement2UnitDataGridViewTextBoxColumn,
            this.measurement3TitleDataGridViewTextBoxColumn,
            this.measurement3UnitDataGridViewTextBoxColumn,
            this.measurement4TitleDataGridViewTextBoxColumn,
            this.measurement4UnitDataGridViewTextBoxColumn,
            this.enableMeasurementsDataGridViewTextBoxColumn,
            this.userIDDataGridViewTextBoxColumn,
            this.rowVersionDataGridViewImageColumn});
            this.dataGridViewCounterStation.DataSource = this.bindingSourceGridView;
            this.dataGridViewCounterStation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewCounterStation.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewCounterStation.Name = "dataGridViewCounterStation";
            this.dataGridViewCounterStation.ReadOnly = true;
            this.dataGridViewCounterStation.Size = new System.Drawing.Size(736, 338);
            this.dataGridViewCounterStation.TabIndex = 0;
            // 
            // uIDDataGridViewTextBoxColumn
            // 
            this.uIDDataGridViewTextBoxColumn.DataPropertyName = "UID";
            this.uIDDataGridViewTextBoxColumn.HeaderText = "UID";
            this.uIDDataGridViewTextBoxColumn.Name = "uIDDataGridViewTextBoxColumn";
            this.uIDDataGridViewTextBoxColumn.ReadOnly = true;
            this.uIDDataGridViewTextBoxColumn.Visible = false;
            // 
            // titleDataGridViewTextBoxColumn
            // 
            this.titleDataGridViewTextBoxColumn.DataPropertyName = "Title";
            this.titleDataGridViewTextBoxColumn.HeaderText = "Title";
            this.titleDataGridViewTextBoxColumn.Name = "titleDataGridViewTextBoxColumn";
            this.titleDataGridViewTextBoxColumn.ReadOnly = true;
            this.titleDataGridViewTextBoxColumn.ToolTipText = "Title";
            this.titleDataGridViewTextBoxColumn.Width = 200;
            // 
            // counterTitleDataGridViewTextBoxColumn
            // 
            this.counterTitleDataGridViewTextBoxColumn.DataPropertyName = "CounterTitle";
            this.counterTitleDataGridViewTextBoxColumn.HeaderText = "Office";
            this.counterTitleDataGridViewTextBoxColumn.Name = "counterTitleDataGridViewTextBoxColumn";
            this.counterTitleDataGridViewTextBoxColumn.ReadOnly = true;
            this.counterTitleDataGridViewTextBoxColumn.ToolTipText = "Office Title";
            this.counterTitleDataGridViewTextBoxColumn.Width = 200;
            // 
            // descriptionDataGridViewTextBoxColumn
            // 
            this.descriptionDataGridViewTextBoxColumn.DataPropertyName = "Description";
            this.descriptionDataGridViewTextBoxColumn.HeaderText = "Description";
            this.descriptionDataGridViewTextBoxColumn.Name = "descriptionDataGridViewTextBoxColumn";
            this.descriptionDataGridViewTextBoxColumn.ReadOnly = true;
            this.descriptionDataGridViewTextBoxColumn.ToolTipText = "Description";
            this.descriptionDataGridViewTextBoxColumn.Width = 300;
            // 
            // feeDataGridViewTextBoxColumn
            // 
            this.feeDataGridViewTextBoxColumn.DataPropertyName = "Fee";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "C2";
            dataGridViewCellStyle1.NullValue = null;
            this.feeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.feeDataGridViewTextBoxColumn.HeaderText = "Fee";
            this.feeDataGridViewTextBoxColumn.Name = "feeDataGridViewTextBoxColumn";
            this.feeDataGridViewTextBoxColumn.ReadOnly = true;
            this.feeDataGridViewTextBoxColumn.ToolTipText = "Fee";
            // 
            // tokenLimitDataGridViewTextBoxColumn
            // 
            this.tokenLimitDataGridViewTextBoxColumn.DataPropertyName = "TokenLimit";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N0";
            dataGridViewCellStyle2.NullValue = null;
            this.tokenLimitDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.tokenLimitDataGridViewTextBoxColumn.HeaderText = "Limit";
            this.tokenLimitDataGridViewTextBoxColumn.Name = "tokenLimitDataGridViewTextBoxColumn";
            this.tokenLimitDataGridViewTextBoxColumn.ReadOnly = true;
            this.tokenLimitDataGridViewTextBoxColumn.ToolTipText = "Token Limit";
            // 
            // tokenLimitNoteDataGridViewTextBoxColumn
            // 
            this.tokenLimitNoteDataGridViewTextBoxColumn.DataPropertyName = "TokenLimitNote";
            this.tokenLimitNoteDataGridViewTextBoxColumn.HeaderText = "Note";
            this.tokenLimitNoteDataGridViewTextBoxColumn.Name = "tokenLimitNoteDataGridViewTextBoxColumn";
            this.tokenLimitNoteDataGridViewTextBoxColumn.ReadOnly = true;
            this.tokenLimitNoteDataGridViewTextBoxColumn.ToolTipText = "Token Limit Note";
            this.tokenLimitNoteDataGridViewTextBoxColumn.Width = 200;
            // 
            // measurement1TitleDataGridViewTextBoxColumn
            // 
            this.measurement1TitleDataGridViewTextBoxColumn.DataPropertyName = "Measurement1Title";
            this.measurement1TitleDataGridViewTextBoxColumn.HeaderText = "Measure. 1";
            this.measurement1TitleDataGridViewTextBoxColumn.Name = "measurement1TitleDataGridViewTextBoxColumn";
            this.measurement1TitleDataGridViewTextBoxColumn.ReadOnly = true;
            this.measurement1TitleDataGridViewTextBoxColumn.ToolTipText = "Measurement 1";
            // 
            // measurement1UnitDataGridViewTextBoxColumn
            // 
            this.measurement1UnitDataGridViewTextBoxColumn.DataPropertyName = "Measurement1Unit";
            this.measurement1UnitDataGridViewTextBoxColumn.HeaderText = "Unit 1";
            this.measurement1UnitDataGridViewTextBoxColumn.Name = "measurement1UnitDataGridViewTextBoxColumn";
            this.measurement1UnitDataGridViewTextBoxColumn.ReadOnly = true;
            this.measurement1UnitDataGridViewTextBoxColumn.ToolTipText = "Unit 1";
            // 
            // measurement2TitleDataGridViewTextBoxColumn
            // 
            this.measurement2TitleDataGridViewTextBoxColumn.DataPropertyName = "Measurement2Title";
            this.measurement2TitleDataGridViewTextBoxColumn.HeaderText = "Measure. 2";
            this.measurement2TitleDataGridViewTextBoxColumn.Name = "measurement2TitleDataGridViewTextBoxColumn";
            this.measurement2TitleDataGridViewTextBoxColumn.ReadOnly = true;
            this.measurement2TitleDataGridViewTextBoxColumn.ToolTipText = "Measurement 2";
            // 
            // measurement2UnitDataGridViewTextBoxColumn
            // 
            this.measurement2UnitDataGridViewTextBoxColumn.DataPropertyName = "Measurement2Unit";
            this.measurement2UnitDataGridViewTextBoxColumn.HeaderText = "Unit 2";
            this.measurement2UnitDataGridViewTextBoxColumn.Name = "measurement2UnitDataGridViewTextBoxColumn";
            this.measurement2UnitDataGridViewTextBoxColumn.ReadOnly = true;
            this.measurement2UnitDataGridViewTextBoxColumn.ToolTipText = "Unit 2";
            // 
            // measurement3TitleDataGridViewTextBoxColumn
            // 
            this.measurement3TitleDataGridViewTextBoxColumn.DataPropertyName = "Measurement3Title";
            this.measurement3TitleDataGridViewTextBoxColumn.HeaderText = "Measure. 3";
            this.measurement3TitleDataGridViewTextBoxColumn.Name = "measurement3TitleDataGridViewTextBoxColumn";
            this.measurement3TitleDataGridViewTextBoxColumn.ReadOnly = true;
            this.measurement3TitleDataGridViewTextBoxColumn.ToolTipText = "Measurement 3";
            // 
            // measurement3UnitDataGridViewTextBoxColumn
            // 
            this.measurement3UnitDataGridViewTextBoxColumn.DataPropertyName = "Measurement3Unit";
            this.measurement3UnitDataGridViewTextBoxColumn.HeaderText = "Unit 3";
            this.measurement3UnitDataGridViewTextBoxColumn.Name = "measurement3UnitDataGridViewTextBoxColumn";
            this.measurement3UnitDataGridViewTextBoxColumn.ReadOnly = true;
            this.measurement3UnitDataGridViewTextBoxColumn.ToolTipText = "Unit 3";
            // 
            // measurement4TitleDataGridViewTextBoxColumn
            // 
            this.measurement4TitleDataGridViewTextBoxColumn.DataPropertyName = "Measurement4Title";
            this.measurement4TitleDataGridViewTextBoxColumn.HeaderText = "Measure. 4";
            this.measurement4TitleDataGridViewTextBoxColumn.Name = "measurement4TitleDataGridViewTextBoxColumn";
            this.measurement4TitleDataGridViewTextBoxColumn.ReadOnly = true;
            this.measurement4TitleDataGridViewTextBoxColumn.ToolTipText = "Measurement 4";
            // 
            // measurement4UnitDataGridViewTextBoxColumn
            // 
            this.measurement4UnitDataGridViewTextBoxColumn.DataPropertyName = "Measurement4Unit";
            this.measurement4UnitDataGridViewTextBoxColumn.HeaderText = "Unit 4";
            this.measurement4UnitDataGridViewTextBoxColumn.Name = "measurement4UnitDataGridViewTextBoxColumn";
            this.measurement4UnitDataGridViewTextBoxColumn.ReadOnly = true;
            this.measurement4UnitDataGridViewTextBoxColumn.ToolTipText = "Unit 4";
            // 
            // enableMeasurementsDataGridViewTextBoxColumn
            // 
            this.enableMeasurementsDataGridViewTextBoxColumn.DataPropertyName = "EnableMeasurements";
            this.enableMeasurementsDataGridViewTextBoxColumn.HeaderText = "Enable";
            this.enableMeasurementsDataGridViewTextBoxColumn.Name = "enableMeasurementsDataGridViewTextBoxColumn";
            this.enableMeasurementsDataGridViewTextBoxColumn.ReadOnly = true;
            this.enableMeasurementsDataGridViewTextBoxColumn.ToolTipText = "Enable Measurements";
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
            // FormManageCounterStation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(736, 555);
            this.ListSize = 10;
            this.Name = "FormManageCounterStation";
            this.Text = "Office Stations Management Form";
            this.panelBottom.ResumeLayout(false);
            this.panelFill.ResumeLayout(false);
            this.panelFormActions.ResumeLayout(false);
            this.panelCriteria.ResumeLayout(false);
            this.panelSearchButton.ResumeLayout(false);
            this.panelKeyword.ResumeLayout(false);
            this.panelKeyword.PerformLayout();
            this.panelNew.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceNavigator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCounterStation)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// The grid is bound to bindingSourceGridView, read-only, and uses fixed columns. UID,
        /// UserID and RowVersion are bound but hidden, and Fee shows as currency and TokenLimit as
        /// a whole number.
        /// </summary>
        private DataGridView dataGridViewCounterStation;
        private DataGridViewTextBoxColumn uIDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn titleDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn counterTitleDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn feeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn tokenLimitDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn tokenLimitNoteDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn measurement1TitleDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn measurement1UnitDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn measurement2TitleDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn measurement2UnitDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn measurement3TitleDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn measurement3UnitDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn measurement4TitleDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn measurement4UnitDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn enableMeasurementsDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn userIDDataGridViewTextBoxColumn;
        private DataGridViewImageColumn rowVersionDataGridViewImageColumn;
    }
}
