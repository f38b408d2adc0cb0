/*
 * Lets the user choose data categories and a time range, then asks an export service over WCF to
 * save that data for the configured subscription and reports how many records went out. On load,
 * the labels take their values from app settings and the range defaults to today's midnight
 * through the next midnight. The service client is created lazily on first export, and the same
 * instance is reused until the form closes. Closing is refused while an export is running. Once
 * the window can close, the client's channel factory is closed if a client was ever created.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Threading;
using System.Windows.Forms;

using WindnTrees.ICRUDS;
using WindnTrees.ICRUDS.Extension;
using POSApplication.Controls.ParentForms;

namespace POSApplication.Export
{
    public partial class FormExport : FormBasic
    {
        /// <summary>
        /// Cached client, null until ExportWCFServiceClient first builds it; FormExport_FormClosing
        /// uses the null to skip closing a factory that never existed.
        /// </summary>
        private WCFServiceClient<SearchInput> m_ExportWCFServiceClient = null;

        public FormExport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the client only while the field is null, so later calls return the same instance.
        /// The DataSecurity app setting picks a session client or a plain one, and Boolean.Parse
        /// throws if that setting is missing or is not "true" or "false".
        /// </summary>
        private WCFServiceClient<SearchInput> ExportWCFServiceClient()
        {
            if (m_ExportWCFServiceClient == null)
            {
                if (Boolean.Parse(ConfigurationManager.AppSettings["DataSecurity"]))
                {
                    // Session channel factory for the "export/data" service address; the null and
                    // empty-string arguments are passed through as they stand.
                    WCFSessionServiceClient<SearchInput> sessionClient = new WCFSessionServiceClient<SearchInput>(
                        ChannelsAndBindings<SearchInput>.GetTCPSessionChannelAsyncFactory(
                        ChannelsAndBindingsUtil.GetServiceAddress("export/data", false)), null, "");

                    // The Authenticate call is made only when an authorized client exists and its
                    // Override flag is true; otherwise the session client is stored without it.
                    if (FormApplication.m_AuthorizedClient != null)
                    {
                        if (FormApplication.m_AuthorizedClient.Override == true)
                        {
                            // The Authenticate call runs synchronously, since
                            // EndMethodSearchObject blocks until it finishes. It sends the Windows
                            // user name and happens before OnMessage is attached, so its messages
                            // never reach the status bar. The field is set only once it succeeded,
                            // so a failed attempt is made again on the next use.
                            SearchInput input = new SearchInput() { key = Environment.UserName };
                            IAsyncResult result = sessionClient.BeginMethodSearchObject(input, "Authenticate", null, null);
                            sessionClient.EndMethodSearchObject(result);
                        }
                    }
                    m_ExportWCFServiceClient = sessionClient;
                }
                else
                    m_ExportWCFServiceClient = new WCFServiceClient<SearchInput>(
                        ChannelsAndBindings<SearchInput>.GetTCPChannelAsyncFactory(
                        ChannelsAndBindingsUtil.GetServiceAddress("export/data", false)), "");

                // Attached once per client, because this block runs only while the field is null,
                // so each service message reaches the status bar a single time.
                m_ExportWCFServiceClient.OnMessage += new ObjectParamDelegate(M_ExportWCFServiceClient_OnMessage);
            }
            return m_ExportWCFServiceClient;
        }

        /// <summary>
        /// Forwards service messages to the form's status display.
        /// </summary>
        private void M_ExportWCFServiceClient_OnMessage(object message)
        {
            SetStatus(message);
        }

        /// <summary>
        /// When called off the UI thread, it queues itself onto the UI thread with BeginInvoke and
        /// returns at once. The string cast throws if the message is any other type.
        /// </summary>
        private void DisplayMessageBox(object message)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new ObjectParamDelegate(DisplayMessageBox), new object[] { message });
            }
            else
            {
                MessageBox.Show((string)message);
            }
        }

        /// <summary>
        /// Same thread-marshalling pattern as DisplayMessageBox, applied to closing the form.
        /// </summary>
        private void CloseForm()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new NoParamDelegate(CloseForm));
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// Click fires after the box has toggled, so its new state is copied to all seven boxes.
        /// Setting Checked in code does not raise Click, so the per-box handlers do not run here.
        /// </summary>
        private void checkBoxAll_Click(object sender, EventArgs e)
        {
            checkBoxProducts.Checked = checkBoxAll.Checked;
            checkBoxCompanies.Checked = checkBoxAll.Checked;
            checkBoxExpenseType.Checked = checkBoxAll.Checked;
            checkBoxStock.Checked = checkBoxAll.Checked;
            checkBoxSales.Checked = checkBoxAll.Checked;
            checkBoxExpense.Checked = checkBoxAll.Checked;
            checkBoxPlaces.Checked = checkBoxAll.Checked;
        }

        /// <summary>
        /// Unchecking a box always clears All; checking it sets All only when all seven boxes are
        /// checked. For example, with Places unchecked, checking Products leaves All off.
        /// </summary>
        private void checkBoxProducts_Click(object sender, EventArgs e)
        {
            if (checkBoxProducts.Checked == false)
                checkBoxAll.Checked = false;
            else
                checkBoxAll.Checked = (checkBoxProducts.Checked &&
                    checkBoxCompanies.Checked &&
                    checkBoxStock.Checked &&
                    checkBoxSales.Checked &&
                    checkBoxExpense.Checked &&
                    checkBoxExpenseType.Checked &&
                    checkBoxPlaces.Checked);
        }

        private void checkBoxCompanies_Click(object sender, EventArgs e)
        {
            if (checkBoxCompanies.Checked == false)
                checkBoxAll.Checked = false;
            else
                checkBoxAll.Checked = (checkBoxProducts.Checked &&
                    checkBoxCompanies.Checked &&
                    checkBoxStock.Checked &&
                    checkBoxSales.Checked &&
                    checkBoxExpense.Checked &&
                    checkBoxExpenseType.Checked &&
                    checkBoxPlaces.Checked);
        }

        private void checkBoxStock_Click(object sender, EventArgs e)
        {
            if (checkBoxStock.Checked == false)
                checkBoxAll.Checked = false;
            else
                checkBoxAll.Checked = (checkBoxProducts.Checked &&
                    checkBoxCompanies.Checked &&
                    checkBoxStock.Checked &&
                    checkBoxSales.Checked &&
                    checkBoxExpense.Checked &&
                    checkBoxExpenseType.Checked &&
                    checkBoxPlaces.Checked);
        }

        private void checkBoxSales_Click(object sender, EventArgs e)
        {
            if (checkBoxSales.Checked == false)
                checkBoxAll.Checked = false;
            else
                checkBoxAll.Checked = (checkBoxProducts.Checked &&
                checkBoxCompanies.Checked &&
                checkBoxStock.Checked &&
                checkBoxSales.Checked &&
                checkBoxExpense.Checked &&
                checkBoxExpenseType.Checked &&
                checkBoxPlaces.Checked);
        }

        private void checkBoxExpense_Click(object sender, EventArgs e)
        {
            if (checkBoxExpense.Checked == false)
                checkBoxAll.Checked = false;
            else
                checkBoxAll.Checked = (checkBoxProducts.Checked &&
                    checkBoxCompanies.Checked &&
                    checkBoxStock.Checked &&
                    checkBoxSales.Checked &&
                    checkBoxExpense.Checked &&
                    checkBoxExpenseType.Checked &&
                    checkBoxPlaces.Checked);
        }

        private void checkBoxPlaces_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Collects one SearchField per checked box, always in the order Company, Product, Place,
        /// ExpenseType, Stock, Sales, Expense. Settings are then checked in turn, and the first
        /// empty one ends the export with a message.
        /// </summary>
        private void buttonExport_Click(object sender, EventArgs e)
        {
            List<SearchField> keywords = new List<SearchField>();

            if (checkBoxCompanies.Checked == true) keywords.Add(new SearchField() { field = "Company" });
            if (checkBoxProducts.Checked == true) keywords.Add(new SearchField() { field = "Product" });
            if (checkBoxPlaces.Checked == true) keywords.Add(new SearchField() { field = "Place" });
            if (checkBoxExpenseType.Checked == true) keywords.Add(new SearchField() { field = "ExpenseType" });
            if (checkBoxStock.Checked == true) keywords.Add(new SearchField() { field = "Stock" });
            if (checkBoxSales.Checked == true) keywords.Add(new SearchField() { field = "Sales" });
            if (checkBoxExpense.Checked == true) keywords.Add(new SearchField() { field = "Expense" });

            if (String.IsNullOrEmpty(ConfigurationManager.AppSettings["Subscription"]))
            {
                DisplayMessageBox("No subscription configured for export.");
                SetStatus("No subscription configured for export.");
                return;
            }
            // These checks read the labels, which come from app settings on load or from the
            // Settings dialog. A missing setting leaves a label empty, so the export stops here.
            if (String.IsNullOrEmpty(labelIPAddressValue.Text))
            {
                DisplayMessageBox("IP Address is not configured.");
                SetStatus("IP Address is not configured.");
                return;
            }
            if (String.IsNullOrEmpty(labelPortValue.Text))
            {
                DisplayMessageBox("Port is not configured.");
                SetStatus("Port is not configured.");
                return;
            }
            // Only reached when all three settings are present; with no box checked, nothing is
            // sent.
            if (keywords.Count > 0)
            {
                // The picker values are sent exactly as chosen, and the subscription setting is
                // the key the service receives.
                SearchInput input = new SearchInput()
                {
                    starttime = dateTimePickerStartTime.Value,
                    endtime = dateTimePickerEndTime.Value,
                    key = ConfigurationManager.AppSettings["Subscription"],
                    keywords = keywords,
                };

                try
                {
                    // The button stays off until this export ends, so it cannot start again and
                    // the form is not closed under the pending call.
                    buttonExport.Enabled = false;
                    labelProcessing.Visible = true;

                    // The call starts asynchronously. The loop below polls IsCompleted every 10 ms
                    // while DoEvents keeps the window painting and handling clicks, so the UI
                    // thread stays busy without freezing.
                    IAsyncResult result = ExportWCFServiceClient().BeginMethodSearchObject(input, "Save", null, null);
                    labelProcessing.Text = "Processing ...";
                    while (!result.IsCompleted)
                    {
                        Application.DoEvents();
                        Thread.Sleep(10);
                    }
                    // EndMethodSearchObject returns an object that is cast to int. Any error it
                    // raises, including a failed cast, falls into the catch below.
                    int count = (int)ExportWCFServiceClient().EndMethodSearchObject(result);
                    labelProcessing.Text = "Export Complete.";
                    SetStatus(String.Format("Export Complete. {0} records were exported.", count));
                    DisplayMessageBox(String.Format("{0} records exported successfully.", count));
                }
                catch (Exception ex)
                {
                    // Every failure shows the same fixed label and status text, while the message
                    // box shows the exception's own message.
                    labelProcessing.Text = "Service is not available or busy.";
                    SetStatus("Service is not available or busy. Try smaller data sets or contact support for restoration.");
                    DisplayMessageBox(ex.Message);
                }
                finally
                {
                    // Runs on success and on failure, so FormExport_FormClosing allows closing
                    // again after any export.
                    buttonExport.Enabled = true;
                }
            }
            else
            {
                DisplayMessageBox("No item selected for export.");
                SetStatus("No item selected for export.");
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, which cancels the close while an export is still running.
            Close();
        }

        /// <summary>
        /// A missing setting leaves the matching label empty, which buttonExport_Click then
        /// rejects.
        /// </summary>
        private void FormExport_Load(object sender, EventArgs e)
        {
            labelBusinessName.Text = ConfigurationManager.AppSettings["BusinessName"];
            labelSubscription.Text = ConfigurationManager.AppSettings["Subscription"];
            labelIPAddressValue.Text = ConfigurationManager.AppSettings["IPAddress"];
            labelPortValue.Text = ConfigurationManager.AppSettings["TCPPort"];

            // Example: opened at 15:30 on some day, the start becomes 00:00:00 of that day and the
            // end 00:00:00 of the next day, a 24-hour range.
            DateTime now = DateTime.Now;
            dateTimePickerStartTime.Value = new DateTime(now.Year, now.Month, now.Day, 0, 0, 0);
            dateTimePickerEndTime.Value = dateTimePickerStartTime.Value.AddDays(1);
        }

        /// <summary>
        /// DataSecurity is parsed again to decide how the cached client is treated. On the session
        /// path the client is cast to the session type before its factory is closed.
        /// </summary>
        private void FormExport_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing waits for a running export; a form that never exported has no client to close.
            if (!buttonExport.Enabled)
            {
                e.Cancel = true;
                return;
            }
            if (m_ExportWCFServiceClient == null)
                return;
            if (Boolean.Parse(ConfigurationManager.AppSettings["DataSecurity"]))
                ((WCFSessionServiceClient<SearchInput>)ExportWCFServiceClient()).FactoryServiceAsync.Close();
            else
                ExportWCFServiceClient().FactoryServiceAsync.Close();
        }

        /// <summary>
        /// The dialog is seeded with the current label values. Whatever its text boxes hold when it
        /// closes is copied back, whatever ShowDialog returned. The new values only replace the
        /// labels that buttonExport_Click checks.
        /// </summary>
        private void buttonSettings_Click(object sender, EventArgs e)
        {
            using (FormSettings formSettings = new FormSettings())
            {
                formSettings.textBoxIPAddress.Text = labelIPAddressValue.Text;
                formSettings.textBoxPort.Text = labelPortValue.Text;
                formSettings.ShowDialog();
                labelIPAddressValue.Text = formSettings.textBoxIPAddress.Text;
                labelPortValue.Text = formSettings.textBoxPort.Text;
            }
        }
    }
}
