/*
 * Lists sales transactions from a remote service in a paged, read-only grid, filtered by a time
 * range, a keyword and two check boxes, and lets the user delete a sale or print one of two
 * reports. List sends a count query whose reply reaches the object handler and GenerateLists,
 * while page and size changes request rows with GetSalesTransactions, and those rows arrive in the
 * list handler and go to UpdateList. The detail report sets ReportTransactionsWithItems before
 * requesting every matching transaction with its items and payments, so the list handler flattens
 * them into SalesReport rows and opens that report instead of filling the grid. Grid and print
 * methods that may be called off the UI thread call themselves again through BeginInvoke. Both
 * service clients are created on first use and their factories are closed when the form closes.
 */
using IDataAccess.Models.AdapterType;
using IDataAccess.Models.ReportParams;
using Microsoft.Reporting.WinForms;
using POSApplication.Controls;
using POSApplication.Controls.ParentForms;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using WindnTrees.ICRUDS;
using WindnTrees.ICRUDS.Extension;

namespace POSApplication.Sale
{
    public partial class FormSalesTransaction : FormManage
    {
        /// <summary>
        /// Set only between the detail-report request and its reply. While true, the list handler
        /// builds report rows instead of grid rows, and the page and size handlers send nothing.
        /// List and the list handler clear it.
        /// </summary>
        private bool ReportTransactionsWithItems = false;

        /// <summary>
        /// Created by SalesTransactionWCFServiceClient() on first call, so code should call that
        /// method rather than read this field, which may still be null.
        /// </summary>
        private WCFServiceClient<SalesTransaction> m_SalesTransactionWCFServiceClient = null;
        // The record sent for deletion, removed from the grid when its reply arrives.
        private SalesTransaction m_DeletedSalesTransaction = null;

        /// <summary>
        /// Created by ExportWCFServiceClient() and used only after a successful delete when the
        /// AutoExport setting is true, so it can stay null for the form's lifetime.
        /// </summary>
        private WCFServiceClient<SearchInput> m_ExportWCFServiceClient = null;

        public FormSalesTransaction()
        {
            InitializeComponent();
        }

        #region SalesTransaction Subscribers

        /// <summary>
        /// Returns the cached client, or builds it the first time. The DataSecurity app setting
        /// picks a session client or a plain one, and bool.Parse throws if that setting is missing
        /// or is not true or false. Handlers are attached only inside the null check, so each reply
        /// event is handled once.
        /// </summary>
        private WCFServiceClient<SalesTransaction> SalesTransactionWCFServiceClient()
        {
            if (m_SalesTransactionWCFServiceClient == null)
            {
                if (bool.Parse(ConfigurationManager.AppSettings["DataSecurity"]))
                {
                    m_SalesTransactionWCFServiceClient = new WCFSessionServiceClient<SalesTransaction>(ChannelsAndBindings<SalesTransaction>.GetTCPSessionChannelFactory(ChannelsAndBindingsUtil.GetServiceAddress("inventory/salestransaction")));
                    if (FormApplication.m_AuthorizedClient != null)
                    {
                        // Authenticate is sent with the operating-system user name only when the
                        // authorized client's Override is true, and a null Override counts as
                        // false.
                        if (FormApplication.m_AuthorizedClient.Override.HasValue ? FormApplication.m_AuthorizedClient.Override.Value : false)
                        {
                            m_SalesTransactionWCFServiceClient.MethodSearchObject(new SearchInput() { key = Environment.UserName }, "Authenticate");
                        }
                    }
                }
                else
                {
                    m_SalesTransactionWCFServiceClient = new WCFServiceClient<SalesTransaction>(ChannelsAndBindings<SalesTransaction>.GetTCPChannelFactory(ChannelsAndBindingsUtil.GetServiceAddress("inventory/salestransaction")));
                }
                m_SalesTransactionWCFServiceClient.OnMessage += M_SalesTransactionWCFServiceClient_OnMessage;
                m_SalesTransactionWCFServiceClient.OnObject += M_SalesTransactionWCFServiceClient_OnObject;
                m_SalesTransactionWCFServiceClient.OnContentObject += M_SalesTransactionWCFServiceClient_OnContentObject;
                m_SalesTransactionWCFServiceClient.OnContentObjectList += M_SalesTransactionWCFServiceClient_OnContentObjectList;
            }
            return m_SalesTransactionWCFServiceClient;
        }

        private void M_SalesTransactionWCFServiceClient_OnMessage(object message)
        {
            DisplayStatus(message);
        }

        /// <summary>
        /// Handles replies to object searches and other calls that return a plain object. On error
        /// it returns before UpdateGridView, so a failed delete leaves its row in the grid.
        /// </summary>
        private void M_SalesTransactionWCFServiceClient_OnObject(object contentObject, MethodEventArgs eventArgs)
        {
            HideProcessing();
            if (eventArgs.Exception)
            {
                DisplayStatus(new ActionMessage { Message = string.Format("Error occured while saving or processing data. {0}", eventArgs.ExceptionMessage), MethodType = eventArgs.MethodType });
                return;
            }
            if (eventArgs.MethodType == MethodType.MethodSearchObject)
            {
                // Only the count query rebuilds the paging lists. UpdateGridView below acts on
                // Delete only, so other search results pass through it unchanged.
                if (eventArgs.MethodInput.Target.Equals("GetSalesTransactionCount"))
                {
                    GenerateLists(contentObject);
                }
            }
            UpdateGridView(eventArgs);
        }

        /// <summary>
        /// Handles replies that carry a single SalesTransaction. As in the object handler, an error
        /// returns early and nothing is removed from the grid.
        /// </summary>
        private void M_SalesTransactionWCFServiceClient_OnContentObject(SalesTransaction contentObject, MethodEventArgs eventArgs)
        {
            HideProcessing();
            if (eventArgs.Exception)
            {
                DisplayStatus(new ActionMessage { Message = string.Format("Error occured while saving or processing data. {0}", eventArgs.ExceptionMessage), MethodType = eventArgs.MethodType });
                return;
            }

            // After a successful delete with AutoExport on, the deleted sale is sent to the export
            // service under the SalesReturn field, with its UID as the source and the Subscription
            // setting as the key.
            if (eventArgs.MethodType == MethodType.Delete)
            {
                if (bool.Parse(ConfigurationManager.AppSettings["AutoExport"]))
                {
                    try
                    {
                        ShowProcessing();
                        SearchInput searchInput = new SearchInput
                        {
                            key = ConfigurationManager.AppSettings["Subscription"],
                            keywords = new List<SearchField>()
                            {
                                new SearchField()
                                {
                                    field = "SalesReturn"
                                }
                            },
                            source = contentObject.UID.ToString()
                        };
                        // The call starts asynchronously, and this handler then pumps window
                        // messages every 10 ms until it completes, so the form keeps repainting
                        // while it waits. The reply is cast to int as the exported record count,
                        // and a reply that is not an int throws into the catch below.
                        IAsyncResult result = ExportWCFServiceClient().BeginMethodSearchObject(searchInput, "Save", null, null);
                        SetStatus("Exporting ...");
                        while (!result.IsCompleted)
                        {
                            Application.DoEvents();
                            Thread.Sleep(10);
                        }
                        int count = (int)ExportWCFServiceClient().EndMethodSearchObject(result);
                        HideProcessing();
                        SetStatus(string.Format("Export Complete. {0} records were exported.", count));
                    }
                    catch (Exception ex)
                    {
                        // A failed export is reported in the status bar. UpdateGridView still
                        // runs afterwards, so the deleted row is removed either way.
                        HideProcessing();
                        SetStatus(string.Format("Service is not available or busy. {0}", ex.Message));
                    }
                }
            }
            UpdateGridView(eventArgs);
        }

        /// <summary>
        /// Handles list replies, both grid pages and the full detail-report result, and tells them
        /// apart by ReportTransactionsWithItems.
        /// </summary>
        private void M_SalesTransactionWCFServiceClient_OnContentObjectList(List<SalesTransaction> contentObjectList, MethodEventArgs eventArgs)
        {
            HideProcessing();
            if (contentObjectList == null)
            {
                // With no result in detail mode, the record count is reset to zero, and the flag is
                // cleared so later page and size changes issue requests again.
                if (ReportTransactionsWithItems)
                {
                    ReportTransactionsWithItems = false;
                    DisplayRecordsCountAndResetNavigation(0);
                }
                // In grid mode a null reply changes nothing, so the grid keeps its previous page.
                return;
            }
            // Each transaction becomes one header row, then one row per sold item in
            // StockSoldComparer order, then one row per payment. For example, a sale with two
            // items and one payment gives four rows, while the record count set above counts the
            // sale once.
            if (ReportTransactionsWithItems)
            {
                bindingSourceTransactions.Clear();
                DisplayRecordsCountAndResetNavigation(contentObjectList.Count);
                ReportTransactionsWithItems = false;
                List<SalesReport> salesReports = new List<SalesReport>();
                foreach (SalesTransaction transaction in contentObjectList)
                {
                    // The header row carries the discount amount, but its TotalSale and
                    // PaymentAmount are zero, so those sums in the report come only from item and
                    // payment rows.
                    SalesReport report = new SalesReport
                    {
                        RefNumber = transaction.RefNumber,
                        RefNumberSaleItem = transaction.RefNumber,
                        RefNumberPayment = transaction.RefNumber,
                        LegalName = transaction.LegalName,
                        Credit = transaction.Credit,
                        Active = transaction.Active,
                        DiscountAmount = transaction.DiscountAmount,
                        LinkTransaction = transaction.LinkTransaction,
                        RefName = transaction.RefName,
                        TransactionTime = transaction.TransactionTime.ToLocalTime(),
                        TotalSale = 0,
                        DiscountTotal = 0,
                        PaymentAmount = 0
                    };
                    salesReports.Add(report);

                    transaction.StockSolds.Sort(new StockSoldComparer());
                    foreach (StockSold stockSold in transaction.StockSolds)
                    {
                        SalesReport transactionReport = new SalesReport
                        {
                            RefNumber = transaction.RefNumber,
                            RefNumberSaleItem = transaction.RefNumber,
                            PlaceName = stockSold.PlaceName,
                            ProductName = stockSold.ProductName,
                            Quantity = stockSold.Quantity,
                            SalePrice = stockSold.SalesPrice
                        };
                        // A missing tax counts as zero. For example, quantity 3 at price 10.00
                        // with sales tax 0.50 gives TotalSale 3 × 10.50 = 31.50 and SalesTax 1.50.
                        // IncomeTax is computed separately and is not added to TotalSale.
                        transactionReport.TotalSale = ((decimal)stockSold.Quantity) * (stockSold.SalesPrice + (stockSold.SalesTax.HasValue ? stockSold.SalesTax.Value : 0));
                        transactionReport.SalesTax = ((decimal)stockSold.Quantity) * (stockSold.SalesTax.HasValue ? stockSold.SalesTax.Value : 0);
                        transactionReport.IncomeTax = ((decimal)stockSold.Quantity) * (stockSold.IncomeTax.HasValue ? stockSold.IncomeTax.Value : 0);
                        transactionReport.Credit = transaction.Credit;
                        transactionReport.Active = transaction.Active;
                        transactionReport.PaymentAmount = 0;
                        transactionReport.DiscountAmount = 0;
                        transactionReport.DiscountTotal = 0;
                        transactionReport.OpenQuantity = stockSold.OpenQuantity;
                        transactionReport.PackQuantity = stockSold.PackQuantity;
                        salesReports.Add(transactionReport);
                    }
                    // Items and payments are cleared on the received objects once they are copied
                    // into report rows, so those transaction objects no longer hold them
                    // afterwards.
                    transaction.StockSolds.Clear();
                    foreach (SalesPayment salePayment in transaction.SalesPayments)
                    {
                        SalesReport paymentReport = new SalesReport
                        {
                            RefNumber = transaction.RefNumber,
                            RefNumberPayment = transaction.RefNumber,
                            TotalSale = 0,
                            PaymentAmount = salePayment.Amount,
                            Credit = transaction.Credit,
                            Active = transaction.Active,
                            DiscountAmount = 0,
                            DiscountTotal = 0
                        };

                        salesReports.Add(paymentReport);
                    }
                    transaction.SalesPayments.Clear();
                }
                // Replaces the report source with the flattened rows, then opens the detail
                // report, which reads bindingSourceTransactions.
                bindingSourceTransactions.DataSource = salesReports;
                PrintTransactionsAndItems();
            }
            else
            {
                // Grid mode turns each transaction time to local time before handing the page to
                // UpdateList.
                foreach (SalesTransaction item in contentObjectList)
                {
                    item.TransactionTime = item.TransactionTime.ToLocalTime();
                }
                UpdateList(contentObjectList.ToList<Object>());
            }
        }

        #endregion

        /// <summary>
        /// Calling SalesTransactionWCFServiceClient() here creates the client if the form never
        /// used it, so a factory is built just to be closed. The export client is closed only if it
        /// was created.
        /// </summary>
        protected override void OnFormClosing()
        {
            if (bool.Parse(ConfigurationManager.AppSettings["DataSecurity"]))
            {
                ((WCFSessionServiceClient<SalesTransaction>)SalesTransactionWCFServiceClient()).FactoryService.Close();
            }
            else
            {
                SalesTransactionWCFServiceClient().FactoryService.Close();
            }
            m_ExportWCFServiceClient?.FactoryServiceAsync.Close();
        }

        /// <summary>
        /// Builds the export client on first call in the same way as the sales client, but with
        /// asynchronous channel factories. Its Authenticate call waits on EndMethodSearchObject
        /// before the client is returned.
        /// </summary>
        private WCFServiceClient<SearchInput> ExportWCFServiceClient()
        {
            if (m_ExportWCFServiceClient == null)
            {
                if (bool.Parse(ConfigurationManager.AppSettings["DataSecurity"]))
                {
                    m_ExportWCFServiceClient = new WCFSessionServiceClient<SearchInput>(ChannelsAndBindings<SearchInput>.GetTCPSessionChannelAsyncFactory(ChannelsAndBindingsUtil.GetServiceAddress("export/data")));
                    if (FormApplication.m_AuthorizedClient != null)
                    {
                        if (FormApplication.m_AuthorizedClient.Override.HasValue ? FormApplication.m_AuthorizedClient.Override.Value : false)
                        {
                            IAsyncResult result = m_ExportWCFServiceClient.BeginMethodSearchObject(new SearchInput() { key = Environment.UserName }, "Authenticate", null, null);
                            m_ExportWCFServiceClient.EndMethodSearchObject(result);
                        }
                    }
                }
                else
                {
                    m_ExportWCFServiceClient = new WCFServiceClient<SearchInput>(ChannelsAndBindings<SearchInput>.GetTCPChannelAsyncFactory(ChannelsAndBindingsUtil.GetServiceAddress("export/data")));
                }
                m_ExportWCFServiceClient.OnMessage += M_ExportWCFServiceClient_OnMessage;
            }
            return m_ExportWCFServiceClient;
        }
        private void M_ExportWCFServiceClient_OnMessage(object message)
        {
            SetStatus(message);
        }

        /// <summary>
        /// Starts a new listing: clears detail mode and asks for the count for the current page and
        /// size. The Active option takes the Returned check box and Credit takes the Credit check
        /// box, so Returned checked and Credit unchecked sends Active "true" and Credit "false".
        /// </summary>
        protected override void List(object argument = null)
        {
            List<SearchField> options = new List<SearchField>();
            options.Add(new SearchField() { field = "Active", value = checkBoxReturned.Checked ? "true" : "false" });
            options.Add(new SearchField() { field = "Credit", value = checkBoxCredit.Checked ? "true" : "false" });

            ReportTransactionsWithItems = false;
            ShowProcessing();
            SalesTransactionWCFServiceClient().MethodSearchObjectAsync(new SearchInput
            {
                starttime = dateTimePickerStartTime.Value,
                endtime = dateTimePickerEndTime.Value,
                keyword = textBoxKeyword.Text,
                page = ListNumber,
                size = ListSize,
                options = options
            },
                "GetSalesTransactionCount");
        }

        /// <summary>
        /// Does nothing without a current row. Otherwise it passes cell 1, which is the RefNumber
        /// column in the grid's column order, to the base Edit.
        /// </summary>
        protected override void Edit(object argument = null)
        {
            if (dataGridViewSalesTransactions.CurrentRow == null)
            { return; }
            if (dataGridViewSalesTransactions.CurrentRow.Index < 0)
            {
                return;
            }
            base.Edit(dataGridViewSalesTransactions.CurrentRow.Cells[1].Value);
        }

        /// <summary>
        /// Only a Yes answer proceeds, while No and Cancel both abort. The row's bound transaction
        /// is stored before the request is sent so UpdateGridView can remove that object later, and
        /// a second delete sent before the first reply replaces the stored object.
        /// </summary>
        protected override void Delete(object argument = null)
        {
            if (dataGridViewSalesTransactions.CurrentRow == null)
            { return; }
            if (dataGridViewSalesTransactions.CurrentRow.Index < 0)
            {
                return;
            }
            if (MessageBox.Show("Are you sure to delete this record?", "Confirm Deletion", MessageBoxButtons.YesNoCancel) != DialogResult.Yes)
            {
                return;
            }
            ShowProcessing();
            SalesTransactionWCFServiceClient().DeleteAsync(m_DeletedSalesTransaction = (SalesTransaction)dataGridViewSalesTransactions.CurrentRow.DataBoundItem);
        }

        /// <summary>
        /// Acts only on Delete replies. It removes the stored transaction from the grid's binding
        /// source after making sure it runs on the UI thread.
        /// </summary>
        private void UpdateGridView(Object methodEventArgs)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new ObjectParamDelegate(UpdateGridView), new Object[] { methodEventArgs });
                return;
            }
            if (((MethodEventArgs)methodEventArgs).MethodType == MethodType.Delete)
            {
                // Removes the sale the delete was sent for, wherever the selection is now.
                bindingSourceGridView.Remove(m_DeletedSalesTransaction);
            }
        }

        /// <summary>
        /// Detaches itself from the form that raised the event, so it runs at most once per
        /// subscription.
        /// </summary>
        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            ((Form)sender).FormClosing -= Form_FormClosing;
        }

        /// <summary>
        /// Requests the rows of the given page with the current filters. It is skipped while a
        /// detail report is pending so that no page reply gets mixed into the report.
        /// </summary>
        protected override void FormManager_OnListChange(object listNumber)
        {
            if (!ReportTransactionsWithItems)
            {
                List<SearchField> options = new List<SearchField>();
                options.Add(new SearchField() { field = "Active", value = checkBoxReturned.Checked ? "true" : "false" });
                options.Add(new SearchField() { field = "Credit", value = checkBoxCredit.Checked ? "true" : "false" });
                ShowProcessing();
                SalesTransactionWCFServiceClient().MethodSearchListAsync(new SearchInput
                {
                    starttime = dateTimePickerStartTime.Value,
                    endtime = dateTimePickerEndTime.Value,
                    keyword = textBoxKeyword.Text,
                    page = (int)listNumber,
                    size = ListSize,
                    options = options
                },
                    "GetSalesTransactions");
            }
        }

        /// <summary>
        /// Resends the count query with the ListSize property rather than the argument, under the
        /// same detail-mode guard as the page handler.
        /// </summary>
        protected override void FormManager_OnSizeChange(object listSize)
        {
            if (!ReportTransactionsWithItems)
            {
                List<SearchField> options = new List<SearchField>();
                options.Add(new SearchField() { field = "Active", value = checkBoxReturned.Checked ? "true" : "false" });
                options.Add(new SearchField() { field = "Credit", value = checkBoxCredit.Checked ? "true" : "false" });
                ShowProcessing();
                SalesTransactionWCFServiceClient().MethodSearchObjectAsync(new SearchInput
                {
                    starttime = dateTimePickerStartTime.Value,
                    endtime = dateTimePickerEndTime.Value,
                    keyword = textBoxKeyword.Text,
                    page = ListNumber,
                    size = ListSize,
                    options = options
                },
                "GetSalesTransactionCount");
            }
        }
        /// <summary>
        /// Prints the normal report from bindingSourceGridView, which holds what the grid shows, so
        /// only the loaded page is included. Any failure while building or showing the report
        /// appears as two message boxes.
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
                ReportDataSource[] dataSets = new ReportDataSource[1];
                dataSets[0] = new ReportDataSource("DataSetSalesTransaction", bindingSourceGridView);

                FormReport formReport = new FormReport(null, "POSApplication.Sale.ReportSalesTransactions.rdlc", dataSets, null);

                formReport.BringToFront();
                formReport.Show(this);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error occured while loading form.", StandardMessages.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                MessageBox.Show(ex.Message, StandardMessages.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Prints the detail report from bindingSourceTransactions. It is called from the list
        /// handler once the flattened rows are in place.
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
                ReportDataSource[] dataSets = new ReportDataSource[1];
                dataSets[0] = new ReportDataSource("DataSetSales", bindingSourceTransactions);

                FormReport formReport = new FormReport(null, "POSApplication.Sale.ReportSalesTransactionsAndItems.rdlc", dataSets, null);

                formReport.BringToFront();
                formReport.Show(this);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error occured while loading form.", StandardMessages.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                MessageBox.Show(ex.Message, StandardMessages.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region View Controls Events
        /// <summary>
        /// Normal prints at once. Detail sets the flag and then requests all matching transactions
        /// with no page or size set, and the report opens when that reply arrives. Canceling the
        /// dialog, or choosing neither option, does nothing. The dialog is disposed on every path.
        /// </summary>
        private void buttonReport_Click(object sender, EventArgs e)
        {
            FormReportSelector reportSelector = new FormReportSelector();
            if (reportSelector.ShowDialog(this) == DialogResult.OK)
            {
                if (reportSelector.radioButtonNormal.Checked)
                {
                    Print();
                }
                else if (reportSelector.radioButtonDetail.Checked)
                {
                    ReportTransactionsWithItems = true;
                    List<SearchField> options = new List<SearchField>();
                    options.Add(new SearchField() { field = "Active", value = checkBoxReturned.Checked ? "true" : "false" });
                    options.Add(new SearchField() { field = "Credit", value = checkBoxCredit.Checked ? "true" : "false" });
                    ShowProcessing();
                    SalesTransactionWCFServiceClient().MethodSearchListAsync(new SearchInput
                    {
                        starttime = dateTimePickerStartTime.Value,
                        endtime = dateTimePickerEndTime.Value,
                        keyword = textBoxKeyword.Text,
                        options = options
                    },
                    "ListTransactionsWithSalesAndPayments");
                }
            }
            reportSelector.Dispose();
        }

        /// <summary>
        /// Sets the default range to today: loaded at 15:20 on any day, the start is 00:00:00 that
        /// day and the end is 00:00:00 the next day.
        /// </summary>
        private void FormSalesTransaction_Load(object sender, EventArgs e)
        {
            dateTimePickerStartTime.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
            dateTimePickerEndTime.Value = dateTimePickerStartTime.Value.AddDays(1);
        }
        #endregion
    }
}
