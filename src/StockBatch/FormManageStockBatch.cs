/*
 * Shows stock batches from a WCF service in a paged grid, filtered by the expired-stock and alert
 * check boxes, and opens a FormStockBatch window to add or edit a batch, sending its save events
 * on to the service. Every request goes out asynchronously through one client created on first
 * use, and replies come back through its four events; each handler hides the processing indicator
 * and, on error, reports it both here and on the open child form. Search requests tagged
 * "ListTotal" return through OnObject to GenerateLists, while list replies reach UpdateList
 * through OnContentObjectList. The report button copies the grid rows into a report data source.
 */
#region

using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using IDataAccess.Models;
using Microsoft.Reporting.WinForms;
using POSApplication.Controls;
using POSApplication.Controls.ParentForms;
using WindnTrees.ICRUDS;
using WindnTrees.ICRUDS.Extension;

#endregion

namespace POSApplication.StockBatch
{
    public partial class FormManageStockBatch : FormManage
    {
        /// <summary>
        /// The most recently opened add or edit window; opening another replaces it, so status
        /// messages and resets go only to the newest window.
        /// </summary>
        private FormStockBatch form;

        /// <summary>
        /// Created lazily by StockBatchWCFServiceClient; read it through that method, never
        /// directly, because it stays null until the first request.
        /// </summary>
        private WCFServiceClient<IDataAccess.Models.StockBatch> m_StockBatchWCFServiceClient;
        // The record sent for deletion, removed from the grid when its reply arrives.
        private IDataAccess.Models.StockBatch m_DeletedStockBatch = null;

        /// <summary>
        /// Bound to bindingSourceGridView; Edit, Delete and Print read their rows from it.
        /// </summary>
        private DataGridView dataGridViewProductBatches;

        /// <summary>
        /// Hosts the two filter check boxes that List, FormManager_OnListChange and
        /// FormManager_OnSizeChange turn into search fields.
        /// </summary>
        private Panel panelListOptions;
        private CheckBox checkBoxExpiredStock;
        private CheckBox checkBoxAlert;

        /// <summary>
        /// WCF client that accesses service side methods that provides a service for the stock batch data manipulation
        /// </summary>
        private WCFServiceClient<IDataAccess.Models.StockBatch> StockBatchWCFServiceClient()
        {
            if (m_StockBatchWCFServiceClient == null)
            {
                // A missing or non-boolean DataSecurity setting makes bool.Parse throw here, so no
                // client is created and the calling request fails.
                if (bool.Parse(ConfigurationManager.AppSettings["DataSecurity"]))
                {
                    m_StockBatchWCFServiceClient = new WCFSessionServiceClient<IDataAccess.Models.StockBatch>(
                        ChannelsAndBindings<IDataAccess.Models.StockBatch>.GetTCPSessionChannelFactory(
                            ChannelsAndBindingsUtil.GetServiceAddress("inventory/stockbatch", false)));
                    // Authentication is a blocking call made once, only when the authorized
                    // client's Override is set and true; a null Override counts as false.
                    if (FormApplication.m_AuthorizedClient != null)
                        if (FormApplication.m_AuthorizedClient.Override.HasValue &&
                            FormApplication.m_AuthorizedClient.Override.Value)
                            m_StockBatchWCFServiceClient.MethodSearchObject(new SearchInput { key = Environment.UserName },
                                "Authenticate");
                }
                else
                {
                    m_StockBatchWCFServiceClient =
                        new WCFServiceClient<IDataAccess.Models.StockBatch>(ChannelsAndBindings<IDataAccess.Models.StockBatch>.GetTCPChannelFactory(
                            ChannelsAndBindingsUtil.GetServiceAddress("inventory/stockbatch", false)));
                }

                // Handlers are attached only inside the null check, so each reply event is handled
                // once however often the client is requested.
                m_StockBatchWCFServiceClient.OnMessage += M_StockBatchWCFServiceClient_OnMessage;

                m_StockBatchWCFServiceClient.OnObject += M_StockBatchWCFServiceClient_OnObject;

                m_StockBatchWCFServiceClient.OnContentObject += M_StockBatchWCFServiceClient_OnContentObject;

                m_StockBatchWCFServiceClient.OnContentObjectList += M_StockBatchWCFServiceClient_OnContentObjectList;
            }
            return m_StockBatchWCFServiceClient;
        }

        /// <summary>
        /// Handles replies that carry an untyped object, which include the "ListTotal" searches
        /// sent by List and FormManager_OnSizeChange.
        /// </summary>
        private void M_StockBatchWCFServiceClient_OnObject(object contentObject, MethodEventArgs eventArgs)
        {
            HideProcessing();
            if (eventArgs.Exception)
            {
                if (form != null)
                    form.DisplayStatus(new ActionMessage
                    {
                        Message = $"Failed: {eventArgs.ExceptionMessage}",
                        MethodType = eventArgs.MethodType
                    });
                DisplayStatus(new ActionMessage
                {
                    Message = $"Error occured while saving or processing data. {eventArgs.ExceptionMessage}",
                    MethodType = eventArgs.MethodType
                });
            }
            else
            {
                // Only a search tagged "ListTotal" goes to GenerateLists; any other successful
                // reply just goes on to UpdateGridView.
                if (eventArgs.MethodType == MethodType.MethodSearchObject)
                    if (eventArgs.MethodInput.Target.Equals("ListTotal"))
                        GenerateLists(contentObject);
                UpdateGridView(eventArgs);
            }
        }

        /// <summary>
        /// Handles replies carrying a single batch, from create, update and delete requests.
        /// </summary>
        private void M_StockBatchWCFServiceClient_OnContentObject(IDataAccess.Models.StockBatch contentObject,
            MethodEventArgs eventArgs)
        {
            HideProcessing();

            if (eventArgs.Exception)
            {
                if (form != null)
                    form.DisplayStatus(new ActionMessage
                    {
                        Message = $"Failed: {eventArgs.ExceptionMessage}",
                        MethodType = eventArgs.MethodType
                    });
                DisplayStatus(new ActionMessage
                {
                    Message = $"Error occured while saving or processing data. {eventArgs.ExceptionMessage}",
                    MethodType = eventArgs.MethodType
                });
            }
            else
            {
                // Create and Delete clear the child form, while Update leaves the edited values on
                // it.
                if (eventArgs.MethodType == MethodType.Create)
                    if (form != null)
                        form.Reset();
                if (eventArgs.MethodType == MethodType.Delete)
                    if (form != null)
                        form.Reset();
                // This success message goes to the child form for deletes as well.
                if (form != null)
                    form.DisplayStatus(new ActionMessage
                    {
                        Message = "Saved successfully.",
                        MethodType = eventArgs.MethodType
                    });
                UpdateGridView(eventArgs);
            }
        }

        private void M_StockBatchWCFServiceClient_OnContentObjectList(List<IDataAccess.Models.StockBatch> contentObjectList,
            MethodEventArgs eventArgs)
        {
            HideProcessing();
            // A null list is ignored; the conversion to List<object> gives the element type that
            // Print's cast on the grid data source expects.
            if (contentObjectList != null)
                UpdateList(contentObjectList.ToList<object>());
        }

        private void M_StockBatchWCFServiceClient_OnMessage(object message)
        {
            DisplayStatus(message);
        }

        /// <summary>
        /// A new batch starts with empty strings rather than nulls and an expiry seven days after
        /// now, for example a batch opened on the 1st expires on the 8th.
        /// </summary>
        protected override void Add(object argument = null)
        {
            form = new FormStockBatch("Add Batch", EntityPersistanceState.Create);
            form.BindingSource.DataSource = new IDataAccess.Models.StockBatch
            {
                ProductName = "",
                ProductCode = "",
                StockCode = "",
                BatchCode = "",
                BatchStartDate = DateTime.Now,
                BatchEndDate = DateTime.Now.AddDays(7),
                BatchAlertMessage = "",
                BatchAlertReported = false
            };
            // Saving is handled by Form_OnSave; the handlers are detached again in
            // Form_FormClosing.
            form.OnSave += Form_OnSave;
            form.FormClosing += Form_FormClosing;
            form.Show();
        }

        protected override void Edit(object argument = null)
        {
            // With no current row, or a row index below zero, there is nothing to edit and the
            // method returns quietly.
            if (dataGridViewProductBatches.CurrentRow == null)
                return;

            if (dataGridViewProductBatches.CurrentRow.Index < 0)
                return;

            var stockBatch = (IDataAccess.Models.StockBatch) dataGridViewProductBatches.CurrentRow.DataBoundItem;

            form = new FormStockBatch("Edit Batch", EntityPersistanceState.Update);
            form.OnSave += Form_OnSave;
            form.FormClosing += Form_FormClosing;
            // The child form binds the grid row's own object, not a copy, so edits change the
            // instance the grid shows.
            form.BindingSource.DataSource = stockBatch;
            form.Show();
        }

        protected override void Delete(object argument = null)
        {
            if (dataGridViewProductBatches.CurrentRow == null)
                return;

            if (dataGridViewProductBatches.CurrentRow.Index < 0)
                return;

            ShowProcessing();

            // The batch is stored in m_DeletedStockBatch before the request is sent, so
            // UpdateGridView knows which row to remove when the reply arrives.
            StockBatchWCFServiceClient().DeleteAsync(m_DeletedStockBatch = (IDataAccess.Models.StockBatch)dataGridViewProductBatches.CurrentRow.DataBoundItem);
        }

        protected override void List(object argument = null)
        {
            var searchFields = new List<SearchField>();

            // Expired Stock asks for ExpiredStock "Yes"; Alert asks for ReportedStock "No",
            // meaning batches whose alert is not yet reported. Unchecked boxes add no field.
            if (checkBoxExpiredStock.Checked)
                searchFields.Add(new SearchField { field = "ExpiredStock", value = "Yes" });

            if (checkBoxAlert.Checked)
                searchFields.Add(new SearchField { field = "ReportedStock", value = "No" });

            ShowProcessing();

            // The "ListTotal" tag routes the reply to OnObject and from there to GenerateLists.
            StockBatchWCFServiceClient().MethodSearchObjectAsync(
                new SearchInput
                {
                    keys = searchFields,
                    keyword = textBoxKeyword.Text,
                    page = ListNumber,
                    size = ListSize
                },
                "ListTotal");
        }

        /// <summary>
        /// May be called from a reply thread; BeginInvoke posts the call back to the UI thread and
        /// returns, and the posted call does the work.
        /// </summary>
        private void UpdateGridView(object methodEventArgs)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new ObjectParamDelegate(UpdateGridView), methodEventArgs);
                return;
            }

            // Only deletes change the grid here. The row removed is the batch the delete was sent
            // for, wherever the selection is when the reply arrives.
            if (((MethodEventArgs) methodEventArgs).MethodType == MethodType.Delete)
                bindingSourceGridView.Remove(m_DeletedStockBatch);
        }

        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            ((FormStockBatch) sender).OnSave -= Form_OnSave;
            ((Form) sender).FormClosing -= Form_FormClosing;
        }

        /// <summary>
        /// Any persistence state other than Create or Update is ignored without a request.
        /// </summary>
        private void Form_OnSave(object entity, EntityPersistanceEventArgument eventArgument)
        {
            if (eventArgument.EntityPersistanceState == EntityPersistanceState.Create)
            {
                ShowProcessing();
                StockBatchWCFServiceClient().CreateAsync((IDataAccess.Models.StockBatch) entity);
            }
            else if (eventArgument.EntityPersistanceState == EntityPersistanceState.Update)
            {
                ShowProcessing();
                StockBatchWCFServiceClient().UpdateAsync((IDataAccess.Models.StockBatch) entity);
            }
        }

        /// <summary>
        /// Requests the page given in the argument, which is cast to int, so a non-int argument
        /// throws InvalidCastException; the filters are rebuilt as in List.
        /// </summary>
        protected override void FormManager_OnListChange(object listNumber)
        {
            var searchFields = new List<SearchField>();

            if (checkBoxExpiredStock.Checked)
                searchFields.Add(new SearchField { field = "ExpiredStock", value = "Yes" });

            if (checkBoxAlert.Checked)
                searchFields.Add(new SearchField { field = "ReportedStock", value = "No" });

            ShowProcessing();
            StockBatchWCFServiceClient().ListAsync(new SearchInput
            {
                keys = searchFields,
                keyword = textBoxKeyword.Text,
                page = (int) listNumber,
                size = ListSize
            });
        }

        /// <summary>
        /// The listSize argument is not read: the request uses the ListSize property and the
        /// current ListNumber, and is tagged "ListTotal" like List.
        /// </summary>
        protected override void FormManager_OnSizeChange(object listSize)
        {
            var searchFields = new List<SearchField>();

            if (checkBoxExpiredStock.Checked)
                searchFields.Add(new SearchField { field = "ExpiredStock", value = "Yes" });

            if (checkBoxAlert.Checked)
                searchFields.Add(new SearchField { field = "ReportedStock", value = "No" });

            ShowProcessing();

            StockBatchWCFServiceClient().MethodSearchObjectAsync(
                new SearchInput
                {
                    keys = searchFields,
                    keyword = textBoxKeyword.Text,
                    page = ListNumber,
                    size = ListSize
                },
                "ListTotal");
        }

        private void FormManageStockBatch_Load(object sender, EventArgs e)
        {
            // Both filters start checked, and the search fields below are built directly to match
            // them, for the first page.
            checkBoxExpiredStock.Checked = true;
            checkBoxAlert.Checked = true;

            ShowProcessing();

            var searchFields = new List<SearchField>();
            searchFields.Add(new SearchField { field = "ExpiredStock", value = "Yes" });
            searchFields.Add(new SearchField { field = "ReportedStock", value = "No" });

            // The first request at load creates the WCF client, so a bad DataSecurity setting
            // surfaces here.
            StockBatchWCFServiceClient().ListAsync(new SearchInput
            {
                keys = searchFields,
                keyword = textBoxKeyword.Text,
                page = 1,
                size = ListSize
            });
        }

        public FormManageStockBatch()
        {
            // Wires the Load handler and the report button's Click handler set up in the designer.
            InitializeComponent();
        }

        private void Print()
        {
            // Marshals to the UI thread before touching the grid's data source or showing the
            // report form.
            if (InvokeRequired)
            {
                BeginInvoke(new NoParamDelegate(Print));
                return;
            }

            try
            {
                var bindingSource = new BindingSource();

                var collectedItems = new List<IDataAccess.Models.StockBatch>();

                // The data source must be a List<object> of StockBatch items; if it is null, the
                // foreach throws and the catch below shows the error. An empty list gives a report
                // with no rows.
                foreach (IDataAccess.Models.StockBatch stockBatch in (List<object>) bindingSourceGridView.DataSource)
                {
                    // Each row is copied field by field into a new batch, so the report gets its
                    // own list, separate from the grid's binding source.
                    var collectedItem = new IDataAccess.Models.StockBatch
                    {
                        UID = stockBatch.UID,
                        ProductID = stockBatch.ProductID,
                        ProductName = stockBatch.ProductName,
                        ProductCode = stockBatch.ProductCode,
                        StockCode = stockBatch.StockCode,
                        BatchCode = stockBatch.BatchCode,
                        BatchStartDate = stockBatch.BatchStartDate,
                        BatchEndDate = stockBatch.BatchEndDate,
                        BatchAlertMessage = stockBatch.BatchAlertMessage,
                        BatchAlertReported = stockBatch.BatchAlertReported,
                        RowVersion = stockBatch.RowVersion
                    };
                    collectedItems.Add(collectedItem);
                }

                bindingSource.DataSource = collectedItems;

                // The report receives "Expired" when the expired filter is checked and an empty
                // string otherwise.
                var reportParameters = new[]
                {
                    new ReportParameter("ReportParameterExpiredStock",
                        checkBoxExpiredStock.Checked ? "Expired" : "")
                };

                var reportDataSources = new[]
                {
                    new ReportDataSource("DataSetStockBatch", bindingSource)
                };

                // The report definition is named by its resource path,
                // "POSApplication.StockBatch.ReportStockBatch.rdlc", with no owner passed.
                var printForm = new FormReport(null,
                    "POSApplication.StockBatch.ReportStockBatch.rdlc",
                    reportDataSources,
                    reportParameters);

                printForm.BringToFront();
                // Shown modeless with this form as owner, so the list stays usable while the
                // report is open.
                printForm.Show(this);
            }
            catch (Exception ex)
            {
                // Any failure while building or showing the report gives two message boxes: a
                // general one, then the exception text.
                MessageBox.Show("Error occured while loading form.", StandardMessages.DefaultMsgBoxCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                MessageBox.Show(ex.Message, StandardMessages.DefaultMsgBoxCaption, MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        private void ButtonReport_Click(object sender, EventArgs e)
        {
            Print();
        }
    }
}
