/*
 * Lists stock purchase transactions from a remote service and drives deletes, exports and two
 * printed reports from them. List and FormManager_OnSizeChange first ask for a record count
 * ("GetStockTransactionCount"); that reply reaches M_StockTransactionWCFServiceClient_OnObject,
 * which hands it to GenerateLists. FormManager_OnListChange fetches one page with
 * "GetStockTransactions", and the rows come back through
 * M_StockTransactionWCFServiceClient_OnContentObjectList to UpdateList. The
 * ReportTransactionsWithItems flag is shared state: while it is set, list replies are flattened
 * into StocksReport rows for the detailed report, and page and size events send no requests. A
 * delete keeps the sent record in m_DeletedStockTransaction until its reply removes that record
 * from the grid.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using WindnTrees.ICRUDS;
using WindnTrees.ICRUDS.Extension;
using POSApplication.Controls;
using POSApplication.Controls.ParentForms;
using IDataAccess.Models.AdapterType;
using System.ServiceModel;

using POSApplication.Util;
using System.Threading;
using Microsoft.Reporting.WinForms;

namespace POSApplication.Purchase
{
    public partial class FormStockTransaction : FormManage
    {
        public FormStockTransaction()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Switches the list reply handler between paging the grid and building the detailed
        /// report. buttonReport_Click sets it; the list reply handler and List clear it. While it
        /// is true, page and size events are ignored.
        /// </summary>
        private bool ReportTransactionsWithItems = false;

        /// <summary>
        /// Created on first use by StockTransactionWCFServiceClient and then reused for every
        /// request the form makes.
        /// </summary>
        private WCFServiceClient<StockTransaction> m_StockTransactionWCFServiceClient = null;
        // The record sent for deletion, removed from the grid when its reply arrives.
        private StockTransaction m_DeletedStockTransaction = null;

        /// <summary>
        /// Builds the client lazily, so all later calls share one channel factory and one set of
        /// event subscriptions. The handlers are attached only inside the null check; calling this
        /// again never subscribes them twice.
        /// </summary>
        private WCFServiceClient<StockTransaction> StockTransactionWCFServiceClient()
        {
            if (m_StockTransactionWCFServiceClient == null)
            {
                // The "DataSecurity" setting chooses a session channel over the plain TCP one;
                // bool.Parse throws if the setting is missing or not "true"/"false".
                if (bool.Parse(ConfigurationManager.AppSettings["DataSecurity"]))
                {
                    this.m_StockTransactionWCFServiceClient = new WCFSessionServiceClient<StockTransaction>(ChannelsAndBindings<StockTransaction>.GetTCPSessionChannelFactory(ChannelsAndBindingsUtil.GetServiceAddress("inventory/stocktransaction")), null);

                    if (FormApplication.m_AuthorizedClient != null)
                    {
                        // Override is a nullable bool; a null value counts as false, so
                        // authentication is only sent when it is explicitly true.
                        if (FormApplication.m_AuthorizedClient.Override.HasValue ? FormApplication.m_AuthorizedClient.Override.Value : false)
                        {
                            // Sends the current Windows user name to the "Authenticate" target
                            // before the client is returned, so later requests use an
                            // authenticated session.
                            this.m_StockTransactionWCFServiceClient.MethodSearchObject(new SearchInput() { key = Environment.UserName }, "Authenticate");
                        }
                    }
                }
                else
                {
                    this.m_StockTransactionWCFServiceClient = new WCFServiceClient<StockTransaction>(ChannelsAndBindings<StockTransaction>.GetTCPChannelFactory(ChannelsAndBindingsUtil.GetServiceAddress("inventory/stocktransaction")));
                }
                // These four handlers receive every reply for this client; which work runs depends
                // on each reply's MethodType and target.
                this.m_StockTransactionWCFServiceClient.OnMessage += new ObjectParamDelegate(M_StockTransactionWCFServiceClient_OnMessage);
                this.m_StockTransactionWCFServiceClient.OnObject += new AbstractServiceClient<StockTransaction>.ObjectDelegate(M_StockTransactionWCFServiceClient_OnObject);
                this.m_StockTransactionWCFServiceClient.OnContentObject += new AbstractServiceClient<StockTransaction>.ContentObjectDelegate(M_StockTransactionWCFServiceClient_OnContentObject);
                this.m_StockTransactionWCFServiceClient.OnContentObjectList += new AbstractServiceClient<StockTransaction>.ContentObjectListDelegate(M_StockTransactionWCFServiceClient_OnContentObjectList);
            }
            return m_StockTransactionWCFServiceClient;
        }

        /// <summary>
        /// Forwards plain status messages from the service client to the form's status display.
        /// </summary>
        private void M_StockTransactionWCFServiceClient_OnMessage(object message)
        {
            DisplayStatus(message);
        }

        /// <summary>
        /// Handles single-object replies such as the record count. On an error the status shows the
        /// message and the grid is left untouched.
        /// </summary>
        private void M_StockTransactionWCFServiceClient_OnObject(object contentObject, MethodEventArgs eventArgs)
        {
            HideProcessing();
            if (eventArgs.Exception)
            {
                DisplayStatus(new ActionMessage { Message = string.Format("Error occured while saving or processing data. {0}", eventArgs.ExceptionMessage), MethodType = eventArgs.MethodType });
                return;
            }
            if (eventArgs.MethodType == MethodType.MethodSearchObject)
            {
                // Only the count reply for GetStockTransactionCount rebuilds the page lists. Other
                // MethodSearchObject targets fall through to the grid update alone.
                if (eventArgs.MethodInput.Target.Equals("GetStockTransactionCount"))
                {
                    this.GenerateLists(contentObject);
                }
            }
            // Reached for every successful object reply; UpdateGridView only acts when the method
            // type is Delete.
            this.UpdateGridView(eventArgs);
        }

        /// <summary>
        /// Handles typed replies, including the one for a delete. After a successful delete it can
        /// export the record, and then it removes the row from the grid.
        /// </summary>
        private void M_StockTransactionWCFServiceClient_OnContentObject(StockTransaction contentObject, MethodEventArgs eventArgs)
        {
            HideProcessing();
            if (eventArgs.Exception)
            {
                DisplayStatus(new ActionMessage { Message = string.Format("Error occured while saving or processing data. {0}", eventArgs.ExceptionMessage), MethodType = eventArgs.MethodType });
                return;
            }
            if (eventArgs.MethodType == MethodType.Delete)
            {
                // With "AutoExport" enabled, the deleted record's UID is sent to the export
                // service under the "StockReturn" field, together with the "Subscription" setting
                // as the key.
                if (bool.Parse(ConfigurationManager.AppSettings["AutoExport"]))
                {
                    try
                    {
                        ShowProcessing();
                        IAsyncResult result = this.ExportWCFServiceClient().BeginMethodSearchObject(new SearchInput() { key = ConfigurationManager.AppSettings["Subscription"], keywords = new List<SearchField>() { new SearchField() { field = "StockReturn" } }, source = contentObject.UID.ToString() }, "Save", null, null);
                        SetStatus("Exporting ...");
                        // Waits for the export without freezing the form: Application.DoEvents
                        // keeps the UI painting and responsive, and the 10 ms sleep keeps the loop
                        // from spinning at full CPU.
                        while (!result.IsCompleted)
                        {
                            Application.DoEvents();
                            Thread.Sleep(10);
                        }
                        // The export reply is cast to int as the number of exported records; a
                        // reply of any other type throws and is reported by the catch below.
                        int count = (int)this.ExportWCFServiceClient().EndMethodSearchObject(result);
                        HideProcessing();
                        SetStatus(string.Format("Export Complete. {0} records were exported.", count));
                    }
                    catch (Exception ex)
                    {
                        // Any failure while exporting is shown only in the status bar; the row
                        // removal below still runs.
                        HideProcessing();
                        SetStatus(string.Format("Service is not available or busy. {0}", ex.Message));
                    }
                }
            }
            this.UpdateGridView(eventArgs);
        }

        /// <summary>
        /// Receives list replies. A paged reply refills the grid; a detailed report reply is turned
        /// into flat report rows and printed.
        /// </summary>
        private void M_StockTransactionWCFServiceClient_OnContentObjectList(List<StockTransaction> contentObjectList, MethodEventArgs eventArgs)
        {
            HideProcessing();
            if (contentObjectList != null)
            {
                if (ReportTransactionsWithItems)
                {
                    if (contentObjectList != null)
                    {
                        // Empties the report source before a new list is assigned below, so rows
                        // from an earlier report are not reused.
                        this.bindingSourceTransactions.Clear();
                        // The count shown is the number of transactions, not the number of report
                        // rows built from them.
                        DisplayRecordsCountAndResetNavigation(contentObjectList.Count);
                        // Cleared before the rows are built, so later page and size changes send
                        // requests again even if building or printing fails.
                        ReportTransactionsWithItems = false;
                        List<StocksReport> stocksReports = new List<StocksReport>();
                        foreach (StockTransaction stockTransaction in contentObjectList)
                        {
                            // A header row for each transaction carries its discount and both
                            // reference numbers, with zero totals, so the report can group item
                            // and payment rows under it.
                            StocksReport stockTransReport = new StocksReport()
                            {
                                RefNumber = stockTransaction.RefNumber,
                                RefNumberStockItem = stockTransaction.RefNumber,
                                RefNumberPayment = stockTransaction.RefNumber,
                                LegalName = stockTransaction.LegalName,
                                Credit = stockTransaction.Credit,
                                Active = stockTransaction.Active,
                                DiscountAmount = stockTransaction.DiscountAmount,
                                LinkTransaction = stockTransaction.LinkTransaction,
                                RefName = stockTransaction.RefName,
                                TransactionTime = stockTransaction.TransactionTime,
                                TotalPurchase = 0.00M,
                                DiscountTotal = 0.00M
                            };
                            stocksReports.Add(stockTransReport);

                            // StockPurchasedComparer fixes the order of the item rows within each
                            // transaction before they are emitted.
                            stockTransaction.StockPurchaseds.Sort(new StockPurchasedComparer());
                            foreach (StockPurchased stockPurchased in stockTransaction.StockPurchaseds)
                            {
                                StocksReport stocksReport = new StocksReport()
                                {
                                    RefNumber = stockTransaction.RefNumber,
                                    RefNumberStockItem = stockTransaction.RefNumber,
                                    PlaceName = stockPurchased.PlaceName,
                                    ProductName = stockPurchased.ProductName,
                                    Quantity = stockPurchased.Quantity,
                                    UnitPrice = stockPurchased.UnitPrice,
                                };
                                // Each line's total includes its sales tax per unit; for example,
                                // quantity 3 at 10.00 with tax 1.50 gives 3 × 11.50 = 34.50, with
                                // SalesTax 4.50. A missing tax counts as 0. Income tax is stored
                                // separately and is not added into the total.
                                stocksReport.TotalPurchase = stockPurchased.Quantity * (stockPurchased.UnitPrice + (!stockPurchased.SalesTax.HasValue ? 0.00M : stockPurchased.SalesTax.Value));
                                stocksReport.SalesTax = stockPurchased.Quantity * (!stockPurchased.SalesTax.HasValue ? 0.00M : stockPurchased.SalesTax.Value);
                                stocksReport.IncomeTax = stockPurchased.Quantity * (!stockPurchased.IncomeTax.HasValue ? 0.00M : stockPurchased.IncomeTax.Value);
                                stocksReport.Credit = stockTransaction.Credit;
                                stocksReport.Active = stockTransaction.Active;
                                // Item rows carry zero discount and zero payment, so sums in the
                                // report count each discount only once, on the header row, and
                                // each payment only on its own row.
                                stocksReport.DiscountAmount = 0.00M;
                                stocksReport.DiscountTotal = 0.00M;
                                stocksReport.PaymentAmount = 0.00M;
                                stocksReports.Add(stocksReport);
                            }
                            // The item list is emptied once it has been copied, so these objects
                            // no longer hold the detail after the report is built.
                            stockTransaction.StockPurchaseds.Clear();

                            foreach (StockPayment stockPayment in stockTransaction.StockPayments)
                            {
                                // One row per payment, tagged only with RefNumberPayment. A
                                // transaction with 2 items and 1 payment therefore yields 4 report
                                // rows: header, two items, one payment.
                                StocksReport stockReport = new StocksReport()
                                {
                                    RefNumber = stockTransaction.RefNumber,
                                    RefNumberPayment = stockTransaction.RefNumber,
                                    PaymentAmount = stockPayment.Amount,
                                    Credit = stockTransaction.Credit,
                                    Active = stockTransaction.Active,
                                    TotalPurchase = 0.00M,
                                    DiscountAmount = 0.00M,
                                    DiscountTotal = 0.00M
                                };
                                stocksReports.Add(stockReport);
                            }
                            stockTransaction.StockPayments.Clear();
                        }
                        // The report reads from bindingSourceTransactions, not the grid's source,
                        // so the grid keeps showing its current page.
                        this.bindingSourceTransactions.DataSource = stocksReports;
                        PrintTransactionsAndItems();
                    }
                }
                else
                {
                    // A normal paged reply goes to the base form's UpdateList as plain objects.
                    this.UpdateList(contentObjectList.ToList<Object>());
                }
            }
            else if (ReportTransactionsWithItems)
            {
                // An empty detailed result only shows a zero count and opens no report; the flag is
                // cleared so later page and size changes issue requests again.
                ReportTransactionsWithItems = false;
                DisplayRecordsCountAndResetNavigation(0);
            }
        }

        /// <summary>
        /// Closes the stock transaction client's factory, through the session type when
        /// "DataSecurity" is on, to match how the client was built. If no request has been made
        /// yet, this call creates the client first. The export client is closed only if it was ever
        /// created.
        /// </summary>
        protected override void OnFormClosing()
        {
            if (bool.Parse(ConfigurationManager.AppSettings["DataSecurity"]))
            {
                ((WCFSessionServiceClient<StockTransaction>)StockTransactionWCFServiceClient()).FactoryService.Close();
            }
            else
            {
                StockTransactionWCFServiceClient().FactoryService.Close();
            }
            m_ExportWCFServiceClient?.FactoryServiceAsync.Close();
        }

        /// <summary>
        /// Created only when an auto-export runs after a delete, and closed in OnFormClosing if it
        /// exists.
        /// </summary>
        private WCFServiceClient<SearchInput> m_ExportWCFServiceClient = null;

        /// <summary>
        /// Builds the export client on first use, using async channel factories because the export
        /// is started with BeginMethodSearchObject.
        /// </summary>
        private WCFServiceClient<SearchInput> ExportWCFServiceClient()
        {
            if (m_ExportWCFServiceClient == null)
            {
                if (bool.Parse(ConfigurationManager.AppSettings["DataSecurity"]))
                {
                    this.m_ExportWCFServiceClient = new WCFSessionServiceClient<SearchInput>(ChannelsAndBindings<SearchInput>.GetTCPSessionChannelAsyncFactory(ChannelsAndBindingsUtil.GetServiceAddress("export/data")), null);

                    if (FormApplication.m_AuthorizedClient != null)
                    {
                        if (FormApplication.m_AuthorizedClient.Override.HasValue ? FormApplication.m_AuthorizedClient.Override.Value : false)
                        {
                            // Authentication here waits for its reply before the client is
                            // returned, so the export that follows runs in an authenticated
                            // session.
                            IAsyncResult result = this.m_ExportWCFServiceClient.BeginMethodSearchObject(new SearchInput() { key = Environment.UserName }, "Authenticate", null, null);
                            this.m_ExportWCFServiceClient.EndMethodSearchObject(result);
                        }
                    }
                }
                else
                {
                    this.m_ExportWCFServiceClient = new WCFServiceClient<SearchInput>(ChannelsAndBindings<SearchInput>.GetTCPChannelAsyncFactory(ChannelsAndBindingsUtil.GetServiceAddress("export/data")));
                }
                this.m_ExportWCFServiceClient.OnMessage += new ObjectParamDelegate(M_ExportWCFServiceClient_OnMessage);
            }
            return m_ExportWCFServiceClient;
        }

        private void M_ExportWCFServiceClient_OnMessage(object message)
        {
            SetStatus(message);
        }

        /// <summary>
        /// Can be called from another thread: it re-posts itself to the UI thread before touching
        /// the keyword box, then runs a new search.
        /// </summary>
        public void Find(object keyword)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new ObjectParamDelegate(Find), new object[] { keyword });
                return;
            }
            this.textBoxKeyword.Text = (string)keyword;
            this.List();
        }

        /// <summary>
        /// Starts a new search with the current date range, keyword and filters. It asks only for
        /// the count; the rows follow once the page lists are rebuilt.
        /// </summary>
        protected override void List(object argument = null)
        {
            List<SearchField> searchFields = new List<SearchField>();
            // The Returned check box drives the "Active" filter and the Credit check box drives
            // the "Credit" filter; both are always sent as "true" or "false" strings.
            searchFields.Add(new SearchField { field = "Active", value = (this.checkBoxReturned.Checked ? "true" : "false") });
            searchFields.Add(new SearchField { field = "Credit", value = (this.checkBoxCredit.Checked ? "true" : "false") });
            // Resets any pending detailed report request, so the reply to this search is handled
            // as a normal paged list.
            ReportTransactionsWithItems = false;
            ShowProcessing();
            StockTransactionWCFServiceClient().MethodSearchObjectAsync(new SearchInput() { starttime = this.dateTimePickerStartTime.Value, endtime = dateTimePickerEndTime.Value, keyword = this.textBoxKeyword.Text, page = this.ListNumber, size = this.ListSize, options = searchFields }, "GetStockTransactionCount");
        }

        protected override void Edit(object argument = null)
        {
            // Does nothing when no row is selected.
            if (this.dataGridViewStockTransactions.CurrentRow == null) return;
            if (this.dataGridViewStockTransactions.CurrentRow.Index < 0) return;

            // Cell 1 is the RefNumber column; column 0 is the hidden UID, as set by the grid's
            // column order.
            base.Edit(this.dataGridViewStockTransactions.CurrentRow.Cells[1].Value);

        }

        protected override void Delete(object argument = null)
        {
            if (this.dataGridViewStockTransactions.CurrentRow == null) return;
            if (this.dataGridViewStockTransactions.CurrentRow.Index < 0) return;

            // Only Yes continues; No and Cancel both leave the record in place.
            DialogResult dialogResult = MessageBox.Show("Are you sure to delete this record?", "Confirm Deletion", MessageBoxButtons.YesNoCancel);
            if (DialogResult.Yes != dialogResult) return;
            ShowProcessing();
            // The selected record is stored before the request is sent, so the delete reply can
            // find and remove the same object from the grid.
            StockTransactionWCFServiceClient().DeleteAsync(m_DeletedStockTransaction = (StockTransaction)this.dataGridViewStockTransactions.CurrentRow.DataBoundItem);
        }

        /// <summary>
        /// Removes the deleted transaction's row when a delete completes, wherever the selection
        /// is now.
        /// </summary>
        private void UpdateGridView(object methodEventArgs)
        {
            // Replies can arrive off the UI thread; the call is re-posted to the UI thread before
            // the binding source is changed.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new ObjectParamDelegate(UpdateGridView), new object[] { methodEventArgs });
                return;
            }
            MethodEventArgs eventArgs = (MethodEventArgs)methodEventArgs;
            if (eventArgs.MethodType == MethodType.Delete)
            {
                this.bindingSourceGridView.Remove(m_DeletedStockTransaction);
            }
        }

        /// <summary>
        /// Detaches itself from the closing form, so a repeated close does not run this handler
        /// again.
        /// </summary>
        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            ((Form)sender).FormClosing -= this.Form_FormClosing;
        }


        /// <summary>
        /// Fetches the requested page with the current filters. It is skipped while a detailed
        /// report request is pending, so the report reply is not mixed up with page rows.
        /// </summary>
        protected override void FormManager_OnListChange(object listNumber)
        {
            if (ReportTransactionsWithItems == false)
            {
                List<SearchField> searchFields = new List<SearchField>();
                searchFields.Add(new SearchField { field = "Active", value = (this.checkBoxReturned.Checked ? "true" : "false") });
                searchFields.Add(new SearchField { field = "Credit", value = (this.checkBoxCredit.Checked ? "true" : "false") });
                ShowProcessing();
                StockTransactionWCFServiceClient().MethodSearchListAsync(new SearchInput() { starttime = this.dateTimePickerStartTime.Value, endtime = dateTimePickerEndTime.Value, keyword = this.textBoxKeyword.Text, page = (int)listNumber, size = this.ListSize, options = searchFields }, "GetStockTransactions");
            }
        }

        /// <summary>
        /// A page size change asks for a fresh count, as List does, so the page lists are rebuilt
        /// for the new size.
        /// </summary>
        protected override void FormManager_OnSizeChange(object listSize)
        {
            if (ReportTransactionsWithItems == false)
            {
                List<SearchField> searchFields = new List<SearchField>();
                searchFields.Add(new SearchField { field = "Active", value = (this.checkBoxReturned.Checked ? "true" : "false") });
                searchFields.Add(new SearchField { field = "Credit", value = (this.checkBoxCredit.Checked ? "true" : "false") });
                ShowProcessing();
                StockTransactionWCFServiceClient().MethodSearchObjectAsync(new SearchInput() { starttime = this.dateTimePickerStartTime.Value, endtime = dateTimePickerEndTime.Value, keyword = this.textBoxKeyword.Text, page = this.ListNumber, size = this.ListSize, options = searchFields }, "GetStockTransactionCount");
            }
        }

        /// <summary>
        /// Prints the normal report from the grid's own binding source, so it covers only the rows
        /// loaded for the current page.
        /// </summary>
        protected void Print()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new NoParamDelegate(Print));
                return;
            }

            try
            {
                // The name "DataSetPurchaseTransactions" must match the dataset name inside the
                // report definition, or the report gets no data.
                FormReport form = new FormReport(null, "POSApplication.Purchase.ReportStockTransactions.rdlc", new ReportDataSource[] { new ReportDataSource("DataSetPurchaseTransactions", this.bindingSourceGridView) });
                form.BringToFront();
                form.Show(this);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error occured while loading form.", StandardMessages.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                MessageBox.Show(ex.Message, StandardMessages.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Prints the detailed report from bindingSourceTransactions after the list reply handler
        /// has filled it; it is re-posted to the UI thread when needed.
        /// </summary>
        protected void PrintTransactionsAndItems()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new NoParamDelegate(PrintTransactionsAndItems));
                return;
            }

            try
            {
                FormReport form = new FormReport(null, "POSApplication.Purchase.ReportStockTransactionsAndItems.rdlc", new ReportDataSource[] { new ReportDataSource("DataSetStock", this.bindingSourceTransactions) });
                form.BringToFront();
                form.Show(this);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error occured while loading form.", StandardMessages.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                MessageBox.Show(ex.Message, StandardMessages.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }



        /// <summary>
        /// Asks which report to print. Normal prints straight away; Detail first sends a request
        /// and prints when the reply arrives.
        /// </summary>
        private void buttonReport_Click(object sender, EventArgs e)
        {
            FormReportSelector formReportSelector = new FormReportSelector();
            if (formReportSelector.ShowDialog(this) == DialogResult.OK)
            {
                if (formReportSelector.radioButtonNormal.Checked)
                {
                    Print();
                }
                else if (formReportSelector.radioButtonDetail.Checked)
                {
                    ReportTransactionsWithItems = true;

                    List<SearchField> searchFields = new List<SearchField>();
                    searchFields.Add(new SearchField { field = "Active", value = (this.checkBoxReturned.Checked ? "true" : "false") });
                    searchFields.Add(new SearchField { field = "Credit", value = (this.checkBoxCredit.Checked ? "true" : "false") });
                    ShowProcessing();
                    // Unlike the paged requests, this one sends no page or size, so the reply is
                    // not limited to the page the grid shows.
                    StockTransactionWCFServiceClient().MethodSearchListAsync(new SearchInput() { starttime = this.dateTimePickerStartTime.Value, endtime = dateTimePickerEndTime.Value, keyword = this.textBoxKeyword.Text, options = searchFields }, "ListTransactionsWithStockAndPayments");
                }
            }
        }
        /// <summary>
        /// Sets the default search window to one full day: from midnight today to midnight
        /// tomorrow.
        /// </summary>
        private void FormStockTransaction_Load(object sender, EventArgs e)
        {
            this.dateTimePickerStartTime.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
            this.dateTimePickerEndTime.Value = this.dateTimePickerStartTime.Value.AddDays(1);
        }
    }
}
