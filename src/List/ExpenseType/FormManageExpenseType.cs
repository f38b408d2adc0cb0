#pragma warning disable CS0612,1591

namespace POSApplication.List.ExpenseType
{
    public class FormManageExpenseType : POSApplication.Controls.ParentForms.FormManage
    {
        /// <summary>
        /// The most recently opened edit form. Each Add or Edit overwrites it, so service replies
        /// reach only the latest child, and closing that child does not clear this field.
        /// </summary>
        private FormExpenseType form = null;

        /// <summary>
        /// Create and read this only through ExpenseTypeWCFServiceClient, which builds the client
        /// and attaches its handlers.
        /// </summary>
        private WindnTrees.ICRUDS.WCFServiceClient<IDataAccess.Models.AdapterType.ExpenseType> m_ExpenseTypeWCFServiceClient = null;
        // The record sent for deletion, removed from the grid when its reply arrives.
        private IDataAccess.Models.AdapterType.ExpenseType m_DeletedExpenseType = null;
        /// <summary>
        /// Stays null until the first automatic export calls ExportWCFServiceClient, which is why
        /// OnFormClosing uses a null-conditional close.
        /// </summary>
        private WindnTrees.ICRUDS.WCFServiceClient<WindnTrees.ICRUDS.SearchInput> m_ExportWCFServiceClient = null;

        /// <summary>
        /// The "DataSecurity" app setting must parse as a bool, or bool.Parse throws. True selects
        /// a session client; an authorized client whose Override is true then authenticates with
        /// the Windows user name, and a null Override counts as false. Any other setting uses a
        /// plain TCP client for the same "lists/expensetype" address.
        /// </summary>
        private WindnTrees.ICRUDS.WCFServiceClient<IDataAccess.Models.AdapterType.ExpenseType> ExpenseTypeWCFServiceClient()
        {
            if(m_ExpenseTypeWCFServiceClient == null)
            {
                if (bool.Parse(System.Configuration.ConfigurationManager.AppSettings["DataSecurity"]))
                {
                    m_ExpenseTypeWCFServiceClient = new WindnTrees.ICRUDS.Extension.WCFSessionServiceClient<IDataAccess.Models.AdapterType.ExpenseType>(ChannelsAndBindings<IDataAccess.Models.AdapterType.ExpenseType>.GetTCPSessionChannelFactory(ChannelsAndBindingsUtil.GetServiceAddress("lists/expensetype", false)));

                    if (FormApplication.m_AuthorizedClient != null)
                    {
                        if (FormApplication.m_AuthorizedClient.Override ?? false)
                        {
                            m_ExpenseTypeWCFServiceClient.MethodSearchObject(new WindnTrees.ICRUDS.SearchInput() { key = System.Environment.UserName }, "Authenticate");
                        }
                    }
                }
                else
                {
                    m_ExpenseTypeWCFServiceClient = new WindnTrees.ICRUDS.WCFServiceClient<IDataAccess.Models.AdapterType.ExpenseType>(ChannelsAndBindings<IDataAccess.Models.AdapterType.ExpenseType>.GetTCPChannelFactory(ChannelsAndBindingsUtil.GetServiceAddress("lists/expensetype", false), null));
                }

                // Handlers are attached only when the client is created, so each one fires once
                // per reply.
                m_ExpenseTypeWCFServiceClient.OnMessage += M_ExpenseTypeWCFServiceClient_OnMessage;
                m_ExpenseTypeWCFServiceClient.OnObject += M_ExpenseTypeWCFServiceClient_OnObject;
                m_ExpenseTypeWCFServiceClient.OnContentObject += M_ExpenseTypeWCFServiceClient_OnContentObject;
                m_ExpenseTypeWCFServiceClient.OnContentObjectList += M_ExpenseTypeWCFServiceClient_OnContentObjectList;
            }

            return m_ExpenseTypeWCFServiceClient;
        }

        /// <summary>
        /// Handles untyped replies. On failure, it shows the exception message on the child, if one
        /// is open, and on this form. Otherwise, a MethodSearchObject reply targeted "ListTotal" is
        /// passed to GenerateLists, and the reply then goes to UpdateGridView, which acts only on
        /// Delete.
        /// </summary>
        private void M_ExpenseTypeWCFServiceClient_OnObject(dynamic contentObject, WindnTrees.ICRUDS.MethodEventArgs eventArgs)
        {
            HideProcessing();

            if (eventArgs.Exception)
            {
                if (form != null)
                {
                    form.DisplayStatus(new WindnTrees.ICRUDS.ActionMessage() { Message = string.Format("Failed: {0}", eventArgs.ExceptionMessage), MethodType = eventArgs.MethodType });
                }

                DisplayStatus(new WindnTrees.ICRUDS.ActionMessage() { Message = string.Format("Error occured while saving or processing data. {0}", eventArgs.ExceptionMessage), MethodType = eventArgs.MethodType });
            }
            else
            {
                if (eventArgs.MethodType == WindnTrees.ICRUDS.MethodType.MethodSearchObject)
                {
                    if (eventArgs.MethodInput.Target.Equals("ListTotal"))
                    {
                        GenerateLists(contentObject);
                    }
                }

                UpdateGridView(eventArgs);
            }
        }

        /// <summary>
        /// Status goes to this form, and it is forwarded to the child only while the child is not
        /// disposed.
        /// </summary>
        private void M_ExpenseTypeWCFServiceClient_OnMessage(dynamic message)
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
        /// A null list leaves the grid unchanged; otherwise the items are converted to a List of
        /// dynamic for the base UpdateList.
        /// </summary>
        private void M_ExpenseTypeWCFServiceClient_OnContentObjectList(System.Collections.Generic.List<IDataAccess.Models.AdapterType.ExpenseType> contentObjectList, WindnTrees.ICRUDS.MethodEventArgs eventArgs)
        {
            HideProcessing();

            if (contentObjectList != null)
            {
                UpdateList(System.Linq.Enumerable.ToList<dynamic>(contentObjectList));
            }
        }

        /// <summary>
        /// Handles replies that carry a single entity, reporting failures the same way as the
        /// untyped handler.
        /// </summary>
        private void M_ExpenseTypeWCFServiceClient_OnContentObject(IDataAccess.Models.AdapterType.ExpenseType contentObject, WindnTrees.ICRUDS.MethodEventArgs eventArgs)
        {
            HideProcessing();

            if (eventArgs.Exception)
            {
                if (form != null)
                {
                    form.DisplayStatus(new WindnTrees.ICRUDS.ActionMessage() { Message = string.Format("Failed: {0}", eventArgs.ExceptionMessage), MethodType = eventArgs.MethodType });
                }

                DisplayStatus(new WindnTrees.ICRUDS.ActionMessage() { Message = string.Format("Error occured while saving or processing data. {0}", eventArgs.ExceptionMessage), MethodType = eventArgs.MethodType });
            }
            else
            {
                // The "AutoExport" setting must also parse as a bool; when true, every successful
                // reply here is exported before the grid is updated.
                if (bool.Parse(System.Configuration.ConfigurationManager.AppSettings["AutoExport"]))
                {
                    try
                    {
                        ShowProcessing();

                        // Sends the export request: the key comes from the "Subscription" setting,
                        // it has one keyword field, "ExpenseType", and its source is the entity's
                        // UID as text.
                        var result = ExportWCFServiceClient().BeginMethodSearchObject(new WindnTrees.ICRUDS.SearchInput() { key = System.Configuration.ConfigurationManager.AppSettings["Subscription"], keywords = new System.Collections.Generic.List<WindnTrees.ICRUDS.SearchField>() { new WindnTrees.ICRUDS.SearchField() { field = "ExpenseType" } }, source = contentObject.UID.ToString() }, "Save");

                        SetStatus("Exporting ...");

                        // Polls every 10 ms and pumps UI messages with DoEvents, so the window
                        // keeps painting and other UI events can run while the handler waits for
                        // the export to finish.
                        while (!result.IsCompleted)
                        {
                            System.Windows.Forms.Application.DoEvents();

                            System.Threading.Thread.Sleep(10);
                        }

                        // The reply is cast to int as the count of exported records; a result of
                        // any other type throws and lands in the catch below.
                        var count = (int)ExportWCFServiceClient().EndMethodSearchObject(result);

                        HideProcessing();

                        SetStatus(string.Format("Export Complete. {0} records were exported.", count));
                    }
                    catch (System.Exception exception)
                    {
                        // Export failures only set the status text and hide the processing bar.
                        // The create reset and grid update below still run.
                        HideProcessing();
                        SetStatus(string.Format("Service is not available or busy. {0}", exception.Message));
                    }
                }

                // Only a Create clears the child for the next entry; after an Update its fields
                // stay as they are.
                if (eventArgs.MethodType == WindnTrees.ICRUDS.MethodType.Create)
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
        /// Calling ExpenseTypeWCFServiceClient here builds the client, and may authenticate, if it
        /// was never used. When DataSecurity is true, the cast selects the session client's own
        /// FactoryService to close.
        /// </summary>
        protected override void OnFormClosing()
        {
            if (bool.Parse(System.Configuration.ConfigurationManager.AppSettings["DataSecurity"]))
            {
                ((WindnTrees.ICRUDS.Extension.WCFSessionServiceClient<IDataAccess.Models.AdapterType.ExpenseType>)ExpenseTypeWCFServiceClient()).FactoryService.Close();
            }
            else
            {
                ExpenseTypeWCFServiceClient().FactoryService.Close();
            }
            m_ExportWCFServiceClient?.FactoryServiceAsync.Close();
        }

        /// <summary>
        /// Mirrors ExpenseTypeWCFServiceClient, but with async factories for "export/data". The
        /// Authenticate call is begun and then ended at once, so it completes before the first
        /// export. Only OnMessage is attached, because export results are read through End calls.
        /// </summary>
        private WindnTrees.ICRUDS.WCFServiceClient<WindnTrees.ICRUDS.SearchInput> ExportWCFServiceClient()
        {
            if (m_ExportWCFServiceClient == null)
            {
                if (bool.Parse(System.Configuration.ConfigurationManager.AppSettings["DataSecurity"]))
                {
                    m_ExportWCFServiceClient = new WindnTrees.ICRUDS.Extension.WCFSessionServiceClient<WindnTrees.ICRUDS.SearchInput>(ChannelsAndBindings<WindnTrees.ICRUDS.SearchInput>.GetTCPSessionChannelAsyncFactory(ChannelsAndBindingsUtil.GetServiceAddress("export/data")));

                    if (FormApplication.m_AuthorizedClient != null)
                    {
                        if (FormApplication.m_AuthorizedClient.Override ?? false)
                        {
                            var result = m_ExportWCFServiceClient.BeginMethodSearchObject(new WindnTrees.ICRUDS.SearchInput() { key = System.Environment.UserName }, "Authenticate");

                            m_ExportWCFServiceClient.EndMethodSearchObject(result);
                        }
                    }
                }
                else
                {
                    m_ExportWCFServiceClient = new WindnTrees.ICRUDS.WCFServiceClient<WindnTrees.ICRUDS.SearchInput>(ChannelsAndBindings<WindnTrees.ICRUDS.SearchInput>.GetTCPChannelAsyncFactory(ChannelsAndBindingsUtil.GetServiceAddress("export/data")));
                }

                m_ExportWCFServiceClient.OnMessage += M_ExportWCFServiceClient_OnMessage;
            }

            return m_ExportWCFServiceClient;
        }

        private void M_ExportWCFServiceClient_OnMessage(dynamic message)
        {
            SetStatus(message);
        }

        /// <summary>
        /// Binds a fresh entity in the Create state; the two subscriptions are removed again in
        /// Form_FormClosing.
        /// </summary>
        protected override void Add(dynamic argument = null)
        {
            form = new FormExpenseType("Add Expense Type", POSApplication.Controls.ParentForms.EntityPersistanceState.Create);

            form.BindingSource.DataSource = new IDataAccess.Models.AdapterType.ExpenseType();

            form.OnSave += Form_OnSave;
            form.FormClosing += Form_FormClosing;
            form.Show();
        }

        /// <summary>
        /// Does nothing without a current row. The child is bound to the same ExpenseType instance
        /// the grid holds, not a copy.
        /// </summary>
        protected override void Edit(dynamic argument = null)
        {
            if (dataGridViewExpenseTypes.CurrentRow != null && dataGridViewExpenseTypes.CurrentRow.Index >= 0)
            {
                IDataAccess.Models.AdapterType.ExpenseType expenseType = (IDataAccess.Models.AdapterType.ExpenseType)dataGridViewExpenseTypes.CurrentRow.DataBoundItem;

                form = new FormExpenseType("Edit Expense Type", POSApplication.Controls.ParentForms.EntityPersistanceState.Update);
                form.BindingSource.DataSource = expenseType;
                form.OnSave += Form_OnSave;
                form.FormClosing += Form_FormClosing;
                form.Show();
            }
        }

        /// <summary>
        /// There is no confirmation step. The row's item is kept in m_DeletedExpenseType so
        /// UpdateGridView can remove it when the Delete reply arrives, and a second delete sent
        /// before that reply overwrites it.
        /// </summary>
        protected override void Delete(dynamic argument = null)
        {
            if (dataGridViewExpenseTypes.CurrentRow != null)
            {
                if (dataGridViewExpenseTypes.CurrentRow.Index >= 0)
                {
                    ShowProcessing();

                    ExpenseTypeWCFServiceClient().DeleteAsync(m_DeletedExpenseType = (IDataAccess.Models.AdapterType.ExpenseType)dataGridViewExpenseTypes.CurrentRow.DataBoundItem);
                }
            }
        }

        #region WCF

        /// <summary>
        /// The "ListTotal" target routes the reply through the untyped handler into GenerateLists.
        /// </summary>
        protected override void List(dynamic argument = null)
        {
            ShowProcessing();

            ExpenseTypeWCFServiceClient().MethodSearchObjectAsync(new WindnTrees.ICRUDS.SearchInput() { keyword =textBoxKeyword.Text, page =ListNumber, size =ListSize }, "ListTotal");
        }

        /// <summary>
        /// Replies arrive off the UI thread, so this re-queues itself there; only Delete replies
        /// change the grid.
        /// </summary>
        private void UpdateGridView(dynamic methodEventArgs)
        {
            if (this.InvokeRequired)
            {
                BeginInvoke(new WindnTrees.ICRUDS.ObjectParamDelegate(UpdateGridView), new object[] { methodEventArgs });
            }
            else
            {
                if (methodEventArgs.MethodType == WindnTrees.ICRUDS.MethodType.Delete)
                {
                    // Removes the deleted entity, wherever the selection is now.
                    bindingSourceGridView.Remove(m_DeletedExpenseType);
                }
            }
        }
        #endregion WCF
        /// <summary>
        /// Detaches both handlers so a closed child no longer triggers saves here.
        /// </summary>
        private void Form_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            ((FormExpenseType)sender).OnSave -= Form_OnSave;
            ((System.Windows.Forms.Form)sender).FormClosing -= Form_FormClosing;
        }

        /// <summary>
        /// Both branches stamp UserID with the Windows user name before sending. Any state other
        /// than Create or Update is ignored, and the reply arrives in the single-entity handler.
        /// </summary>
        private void Form_OnSave(object entity, Controls.ParentForms.EntityPersistanceEventArgument eventArgument)
        {
            if (eventArgument.EntityPersistanceState == POSApplication.Controls.ParentForms.EntityPersistanceState.Create)
            {
                ((IDataAccess.Models.AdapterType.ExpenseType)entity).UserID = System.Environment.UserName;

                ShowProcessing();

                ExpenseTypeWCFServiceClient().CreateAsync((IDataAccess.Models.AdapterType.ExpenseType)entity);
            }
            else if (eventArgument.EntityPersistanceState == POSApplication.Controls.ParentForms.EntityPersistanceState.Update)
            {
                ((IDataAccess.Models.AdapterType.ExpenseType)entity).UserID = System.Environment.UserName;

                ShowProcessing();

                ExpenseTypeWCFServiceClient().UpdateAsync((IDataAccess.Models.AdapterType.ExpenseType)entity);
            }
        }

        /// <summary>
        /// A page change requests the new page at the current size through ListAsync, whose reply
        /// goes to the list handler.
        /// </summary>
        protected override void FormManager_OnListChange(dynamic listNumber)
        {
            ShowProcessing();

            ExpenseTypeWCFServiceClient().ListAsync(new WindnTrees.ICRUDS.SearchInput() { keyword =textBoxKeyword.Text, page =(int)listNumber, size =ListSize });
        }

        /// <summary>
        /// Uses the ListSize property rather than the listSize argument, and repeats the
        /// "ListTotal" request so the totals are generated again.
        /// </summary>
        protected override void FormManager_OnSizeChange(dynamic listSize)
        {
            ShowProcessing();

            ExpenseTypeWCFServiceClient().MethodSearchObjectAsync(new WindnTrees.ICRUDS.SearchInput() { keyword =textBoxKeyword.Text, page =ListNumber, size =ListSize }, "ListTotal");
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the grid and its columns inside the base form's panels.
        /// </summary>
        public FormManageExpenseType()
        {
            InitializeComponent();
        }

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            dataGridViewExpenseTypes = new System.Windows.Forms.DataGridView();
            uIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            descriptionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            userIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            rowVersionDataGridViewImageColumn = new System.Windows.Forms.DataGridViewImageColumn();
            panelBottom.SuspendLayout();
            panelFill.SuspendLayout();
            panelFormActions.SuspendLayout();
            panelCriteria.SuspendLayout();
            panelSearchButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)bindingSourceNavigator).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bindingSourceGridView).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataGridViewExpenseTypes).BeginInit();
            SuspendLayout();
            // 
            // panelFill
            // 
            panelFill.Controls.Add(dataGridViewExpenseTypes);
            // 
            // labelFormTitle
            // 
            labelFormTitle.Size = new System.Drawing.Size(263, 31);
            labelFormTitle.Text = "Manage Expense Types";
            // 
            // bindingSourceGridView
            // 
            bindingSourceGridView.DataSource = typeof(IDataAccess.Models.AdapterType.ExpenseType);
            // 
            // dataGridViewExpenseTypes
            // 
            dataGridViewExpenseTypes.AllowUserToAddRows = false;
            dataGridViewExpenseTypes.AllowUserToDeleteRows = false;
            dataGridViewExpenseTypes.AutoGenerateColumns = false;
            dataGridViewExpenseTypes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewExpenseTypes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { uIDDataGridViewTextBoxColumn, nameDataGridViewTextBoxColumn, descriptionDataGridViewTextBoxColumn, userIDDataGridViewTextBoxColumn, rowVersionDataGridViewImageColumn });
            dataGridViewExpenseTypes.DataSource = bindingSourceGridView;
            dataGridViewExpenseTypes.Dock = System.Windows.Forms.DockStyle.Fill;
            dataGridViewExpenseTypes.Location = new System.Drawing.Point(0, 0);
            dataGridViewExpenseTypes.Name = "dataGridViewExpenseTypes";
            dataGridViewExpenseTypes.ReadOnly = true;
            dataGridViewExpenseTypes.RowTemplate.Height = 24;
            dataGridViewExpenseTypes.Size = new System.Drawing.Size(982, 423);
            dataGridViewExpenseTypes.TabIndex = 10;
            // 
            // uIDDataGridViewTextBoxColumn
            // 
            uIDDataGridViewTextBoxColumn.DataPropertyName = "UID";
            uIDDataGridViewTextBoxColumn.HeaderText = "UID";
            uIDDataGridViewTextBoxColumn.Name = "uIDDataGridViewTextBoxColumn";
            uIDDataGridViewTextBoxColumn.ReadOnly = true;
            uIDDataGridViewTextBoxColumn.Visible = false;
            // 
            // nameDataGridViewTextBoxColumn
            // 
            nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            nameDataGridViewTextBoxColumn.FillWeight = 200F;
            nameDataGridViewTextBoxColumn.HeaderText = "Name";
            nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            nameDataGridViewTextBoxColumn.ReadOnly = true;
            nameDataGridViewTextBoxColumn.Width = 200;
            // 
            // descriptionDataGridViewTextBoxColumn
            // 
            descriptionDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            descriptionDataGridViewTextBoxColumn.DataPropertyName = "Description";
            descriptionDataGridViewTextBoxColumn.HeaderText = "Description";
            descriptionDataGridViewTextBoxColumn.Name = "descriptionDataGridViewTextBoxColumn";
            descriptionDataGridViewTextBoxColumn.ReadOnly = true;
            descriptionDataGridViewTextBoxColumn.MinimumWidth = 200;
            // 
            // userIDDataGridViewTextBoxColumn
            // 
            userIDDataGridViewTextBoxColumn.DataPropertyName = "UserID";
            userIDDataGridViewTextBoxColumn.FillWeight = 200F;
            userIDDataGridViewTextBoxColumn.HeaderText = "User";
            userIDDataGridViewTextBoxColumn.Name = "userIDDataGridViewTextBoxColumn";
            userIDDataGridViewTextBoxColumn.ReadOnly = true;
            userIDDataGridViewTextBoxColumn.Width = 200;
            // 
            // rowVersionDataGridViewImageColumn
            // 
            rowVersionDataGridViewImageColumn.DataPropertyName = "RowVersion";
            rowVersionDataGridViewImageColumn.HeaderText = "RowVersion";
            rowVersionDataGridViewImageColumn.Name = "rowVersionDataGridViewImageColumn";
            rowVersionDataGridViewImageColumn.ReadOnly = true;
            rowVersionDataGridViewImageColumn.Visible = false;
            // 
            // FormManageExpenseType
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            ClientSize = new System.Drawing.Size(982, 683);
            ListSize = 10;
            Name = "FormManageExpenseType";
            Text = "Manage Expense Types Form";
            panelBottom.ResumeLayout(false);
            panelFill.ResumeLayout(false);
            panelFormActions.ResumeLayout(false);
            panelCriteria.ResumeLayout(false);
            panelSearchButton.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)bindingSourceNavigator).EndInit();
            ((System.ComponentModel.ISupportInitialize)bindingSourceGridView).EndInit();
            ((System.ComponentModel.ISupportInitialize)dataGridViewExpenseTypes).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridViewExpenseTypes;
        private System.Windows.Forms.DataGridViewTextBoxColumn uIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn userIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewImageColumn rowVersionDataGridViewImageColumn;
    }
}
#pragma warning restore CS0612,1591
