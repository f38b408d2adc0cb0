/*
 * Lists the tokens of one office for one day, and lets the user add, edit, delete and print them
 * through two service clients that are each built on first use. On load it fetches counter
 * stations into the office combo box. Listing, paging and size changes send a search keyed by the
 * selected office's UID, bounded by the picked date and the next day, and filtered by the keyword.
 * Replies come back through client events, and the handlers check InvokeRequired so that grid,
 * combo and print work runs on the UI thread. Add and Edit open a FormStationToken whose OnSave
 * sends Create, CreateWithOrder or Update, and a successful create reply prints the token and
 * resets that child form.
 */
using IDataAccess.Models;
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using POSApplication.Controls;
using POSApplication.Controls.ParentForms;
using System.ServiceModel;
using WindnTrees.ICRUDS;
using WindnTrees.ICRUDS.Extension;

namespace POSApplication.Token {
    public partial class FormManageStationToken : FormManage {
        /// <summary>
        /// The child form opened most recently by Add or Edit. Each open replaces it and closing
        /// never clears it, so reply handlers check for null, and the message handlers also check
        /// IsDisposed, before forwarding status or calling Reset.
        /// </summary>
        FormStationToken form = null;

        /// <summary>
        /// Read only through StationTokenWCFServiceClient(), because the reply handlers are
        /// attached there when the client is built.
        /// </summary>
        private WCFServiceClient<StationToken> m_StationTokenWCFServiceClient = null;
        // The record sent for deletion, removed from the grid when its reply arrives.
        private StationToken m_DeletedStationToken = null;
        /// <summary>
        /// Builds the client on the first call and returns the same instance afterwards. When the
        /// DataSecurity setting is true it builds a session client on a TCP session channel, and
        /// otherwise a plain TCP client. Boolean.Parse throws if the setting is missing or is
        /// neither true nor false.
        /// </summary>
        private WCFServiceClient<StationToken> StationTokenWCFServiceClient() {
            if (m_StationTokenWCFServiceClient == null) {
                if (Boolean.Parse(ConfigurationManager.AppSettings["DataSecurity"])) {
                    m_StationTokenWCFServiceClient = new WCFSessionServiceClient<StationToken>(
                            ChannelsAndBindings<StationToken>.GetTCPSessionChannelFactory(
                                    ChannelsAndBindingsUtil.GetServiceAddress("token/stationtoken")));
                    // With a session client, and when the authorized client's Override is true
                    // (null counts as false), calls MethodSearchObject with target Authenticate
                    // and the Windows user name as key before this method returns the client.
                    if (FormApplication.m_AuthorizedClient != null) {
                        if (FormApplication.m_AuthorizedClient.Override ?? false) {
                            m_StationTokenWCFServiceClient.MethodSearchObject(new SearchInput {
                                key = Environment.UserName
                            }, "Authenticate");
                        }
                    }
                } else {
                    m_StationTokenWCFServiceClient = new WCFServiceClient<StationToken>(
                            ChannelsAndBindings<StationToken>.GetTCPChannelFactory(
                                    ChannelsAndBindingsUtil.GetServiceAddress("token/stationtoken")));
                }
                // Handlers are attached only inside the null check, so repeated calls to this
                // accessor never subscribe a handler twice.
                m_StationTokenWCFServiceClient.OnMessage += new ObjectParamDelegate(M_StationTokenWCFServiceClient_OnMessage);
                m_StationTokenWCFServiceClient.OnObject += new AbstractServiceClient<StationToken>.ObjectDelegate(M_StationTokenWCFServiceClient_OnObject);
                m_StationTokenWCFServiceClient.OnContentObject += new AbstractServiceClient<StationToken>.ContentObjectDelegate(M_StationTokenWCFServiceClient_OnContentObject);
                m_StationTokenWCFServiceClient.OnContentObjectList += new AbstractServiceClient<StationToken>.ContentObjectListDelegate(M_StationTokenWCFServiceClient_OnContentObjectList);
            }
            return m_StationTokenWCFServiceClient;
        }

        /// <summary>
        /// Handles single-object replies. A failure is reported on the child form (if any) and on
        /// this form. On success, a ListTotal search reply is passed to GenerateLists, and the
        /// reply is then passed to UpdateGridView for Delete handling.
        /// </summary>
        private void M_StationTokenWCFServiceClient_OnObject(object contentObject, MethodEventArgs eventArgs) {
            HideProcessing();
            if (eventArgs.Exception) {
                if (form != null) {
                    form.DisplayStatus(new ActionMessage {
                        Message = String.Format("Failed: {0}", eventArgs.ExceptionMessage),
                        MethodType = eventArgs.MethodType
                    });
                }
                DisplayStatus(new ActionMessage {
                    Message = String.Format("Error occured while saving or processing data. {0}", eventArgs.ExceptionMessage),
                    MethodType = eventArgs.MethodType
                });
            } else {
                if (eventArgs.MethodType == MethodType.MethodSearchObject) {
                    if (eventArgs.MethodInput.Target.Equals("ListTotal")) {
                        GenerateLists(contentObject);
                    }
                }
                UpdateGridView(eventArgs);
            }
        }

        /// <summary>
        /// Shows a service status message here and also on the child form while that form is still
        /// open.
        /// </summary>
        private void M_StationTokenWCFServiceClient_OnMessage(object message) {
            DisplayStatus(message);
            if (form != null) {
                if (!form.IsDisposed) {
                    form.DisplayStatus(message);
                }
            }
        }

        /// <summary>
        /// Receives page results from ListAsync and hands them to UpdateList as plain objects. A
        /// null list changes nothing, but the processing indicator is still hidden.
        /// </summary>
        private void M_StationTokenWCFServiceClient_OnContentObjectList(List<StationToken> contentObjectList, MethodEventArgs eventArgs) {
            HideProcessing();
            if (contentObjectList != null) {
                UpdateList(contentObjectList.ToList<object>());
            }
        }

        /// <summary>
        /// Handles replies that carry a StationToken. The two creation paths behave alike: a Create
        /// reply, or a MethodContent reply whose target is CreateWithOrder, prints the returned
        /// token and resets the child form for the next entry. Update and other replies only reach
        /// UpdateGridView.
        /// </summary>
        private void M_StationTokenWCFServiceClient_OnContentObject(StationToken contentObject, MethodEventArgs eventArgs) {
            HideProcessing();
            if (eventArgs.Exception) {
                if (form != null) {
                    form.DisplayStatus(new ActionMessage {
                        Message = String.Format("Failed: {0}", eventArgs.ExceptionMessage),
                        MethodType = eventArgs.MethodType
                    });
                }
                DisplayStatus(new ActionMessage {
                    Message = String.Format("Error occured while saving or processing data. {0}", eventArgs.ExceptionMessage),
                    MethodType = eventArgs.MethodType
                });
            } else {
                if (eventArgs.MethodType == MethodType.Create) {
                    // Print
                    Print(contentObject);
                    // Reset Form
                    if (form != null) {
                        form.Reset();
                    }
                } else if (eventArgs.MethodType == MethodType.MethodContent) {
                    if (eventArgs.MethodInput != null) {
                        if (!String.IsNullOrEmpty(eventArgs.MethodInput.Target)) {
                            if (eventArgs.MethodInput.Target.Equals("CreateWithOrder")) {
                                // Print
                                Print(contentObject);
                                // Reset Form
                                if (form != null) {
                                    form.Reset();
                                }
                            }
                        }
                    }
                }
                UpdateGridView(eventArgs);
            }
        }

        /// <summary>
        /// The casts match the client type that the accessors pick from the same DataSecurity
        /// setting. Going through the accessors means a client that was never used is built before
        /// its factory is closed.
        /// </summary>
        protected override void OnFormClosing() {
            if (Boolean.Parse(ConfigurationManager.AppSettings["DataSecurity"])) {
                ((WCFSessionServiceClient<StationToken>)StationTokenWCFServiceClient()).FactoryService.Close();
                ((WCFSessionServiceClient<CounterStation>)CounterStationWCFServiceClient()).FactoryService.Close();
            } else {
                StationTokenWCFServiceClient().FactoryService.Close();
                CounterStationWCFServiceClient().FactoryService.Close();
            }
        }

        private WCFServiceClient<CounterStation> m_CounterStationWCFServiceClient = null;
        /// <summary>
        /// Same build-once pattern as the token client, on the lists/counterstation address. Only
        /// the message and list handlers are attached, because this client is used only to fill the
        /// office combo box.
        /// </summary>
        private WCFServiceClient<CounterStation> CounterStationWCFServiceClient() {
            if (m_CounterStationWCFServiceClient == null) {
                if (Boolean.Parse(ConfigurationManager.AppSettings["DataSecurity"])) {
                    m_CounterStationWCFServiceClient = new WCFSessionServiceClient<CounterStation>(
                            ChannelsAndBindings<CounterStation>.GetTCPSessionChannelFactory(
                                    ChannelsAndBindingsUtil.GetServiceAddress("lists/counterstation")));
                    if (FormApplication.m_AuthorizedClient != null) {
                        if (FormApplication.m_AuthorizedClient.Override ?? false) {
                            m_CounterStationWCFServiceClient.MethodSearchObject(new SearchInput {
                                key = Environment.UserName
                            }, "Authenticate");
                        }
                    }
                } else {
                    m_CounterStationWCFServiceClient = new WCFServiceClient<CounterStation>(
                            ChannelsAndBindings<CounterStation>.GetTCPChannelFactory(
                                    ChannelsAndBindingsUtil.GetServiceAddress("lists/counterstation")));
                }
                m_CounterStationWCFServiceClient.OnMessage += new ObjectParamDelegate(M_CounterStationWCFServiceClient_OnMessage);
                m_CounterStationWCFServiceClient.OnContentObjectList += new AbstractServiceClient<CounterStation>.ContentObjectListDelegate(M_CounterStationWCFServiceClient_OnContentObjectList);
            }
            return m_CounterStationWCFServiceClient;
        }

        private void M_CounterStationWCFServiceClient_OnMessage(object message) {
            DisplayStatus(message);
            if (form != null) {
                if (!form.IsDisposed) {
                    form.DisplayStatus(message);
                }
            }
        }

        /// <summary>
        /// Counter station results replace the office combo box's items. A null list leaves the
        /// combo box unchanged.
        /// </summary>
        private void M_CounterStationWCFServiceClient_OnContentObjectList(List<CounterStation> contentObjectList, MethodEventArgs eventArgs) {
            HideProcessing();
            if (contentObjectList != null) {
                UpdateStationList(contentObjectList);
            }
        }

        /// <summary>
        /// A new token needs an office. The selected value is the station UID (ValueMember is UID),
        /// parsed into the child form's m_CounterStationID. With no selection, the user gets an
        /// error box and no form opens.
        /// </summary>
        protected override void Add(object argument = null) {
            if (comboBoxOffices.SelectedValue != null) {
                form = new FormStationToken("Add Office Token", EntityPersistanceState.Create);
                form.BindingSource.DataSource = new StationToken();
                form.OnSave += Form_OnSave;
                form.FormClosing += Form_FormClosing;
                form.m_CounterStationID = Guid.Parse(comboBoxOffices.SelectedValue.ToString());
                form.Show();
            } else {
                MessageBox.Show("Select an office from list.", StandardMessages.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the child form on the current row's bound StationToken and takes the station from
        /// the entity itself, not from the combo box. With no current row, nothing happens.
        /// </summary>
        protected override void Edit(object argument = null) {
            if (dataGridViewStationToken.CurrentRow != null && dataGridViewStationToken.CurrentRow.Index >= 0) {
                StationToken entity = (StationToken)dataGridViewStationToken.CurrentRow.DataBoundItem;
                form = new FormStationToken("Edit Office Token", EntityPersistanceState.Update);
                form.BindingSource.DataSource = entity;
                form.OnSave += Form_OnSave;
                form.FormClosing += Form_FormClosing;
                form.m_CounterStationID = entity.StationID;
                form.Show();
            }
        }

        /// <summary>
        /// Only a Yes answer proceeds; No and Cancel both leave the record.
        /// </summary>
        protected override void Delete(object argument = null) {
            if (MessageBox.Show("Are you sure to delete this record?", StandardMessages.DefaultMsgBoxCaption,
                    MessageBoxButtons.YesNoCancel) == DialogResult.Yes) {
                if (dataGridViewStationToken.CurrentRow != null) {
                    if (dataGridViewStationToken.CurrentRow.Index >= 0) {
                        // The row's token is stored in m_DeletedStationToken as it is sent, so
                        // only the latest requested deletion is remembered for UpdateGridView.
                        ShowProcessing();
                        // The grid row is not removed here. UpdateGridView removes this token's row
                        // when the Delete reply arrives.
                        StationTokenWCFServiceClient().DeleteAsync(m_DeletedStationToken = (StationToken)dataGridViewStationToken.CurrentRow.DataBoundItem);
                    }
                }
            }
        }

        /// <summary>
        /// Sends a ListTotal search for page ListNumber of size ListSize. If the day picked is D,
        /// set to midnight on load, the window runs from D 00:00 to D+1 00:00. The reply goes to
        /// the OnObject handler, which passes it to GenerateLists. With an empty combo box or no
        /// selection, nothing is sent.
        /// </summary>
        protected override void List(object argument = null) {
            if (comboBoxOffices.Items.Count > 0) {
                if (comboBoxOffices.SelectedValue != null) {
                    string station = comboBoxOffices.SelectedValue.ToString();
                    DateTime tokenDate = dateTimePickerTokenDate.Value;
                    DateTime uptoDate = dateTimePickerTokenDate.Value.AddDays(1);
                    ShowProcessing();
                    StationTokenWCFServiceClient().MethodSearchObjectAsync(new SearchInput {
                        starttime = tokenDate,
                        endtime = uptoDate,
                        key = station,
                        keyword = textBoxKeyword.Text,
                        page = ListNumber,
                        size = ListSize,
                    }, "ListTotal");
                }
            }
        }

        /// <summary>
        /// Called from reply handlers that may run off the UI thread, so it re-posts itself through
        /// BeginInvoke. Only Delete replies change the grid, by removing the stored token from the
        /// binding source. Other method types leave the grid as it is.
        /// </summary>
        private void UpdateGridView(object methodEventArgs) {
            if (InvokeRequired) {
                BeginInvoke(new ObjectParamDelegate(UpdateGridView), new object[] { methodEventArgs });
            } else {
                if (((MethodEventArgs)methodEventArgs).MethodType == MethodType.Delete) {
                    bindingSourceGridView.Remove(m_DeletedStationToken);
                }
            }
        }

        /// <summary>
        /// Marshals to the UI thread, then clears DataSource before binding the new list so the
        /// combo box rebinds even when it already had a source. Title is shown and UID is the value
        /// read by Add, List and the paging overrides.
        /// </summary>
        private void UpdateStationList(object contentObjectList) {
            if (InvokeRequired) {
                BeginInvoke(new ObjectParamDelegate(UpdateStationList), new object[] { contentObjectList });
            } else {
                comboBoxOffices.DataSource = null;
                comboBoxOffices.DataSource = (List<CounterStation>)contentObjectList;
                comboBoxOffices.DisplayMember = "Title";
                comboBoxOffices.ValueMember = "UID";
            }
        }

        /// <summary>
        /// Detaches both handlers from the closing child form, so a closed form can no longer raise
        /// OnSave into this form.
        /// </summary>
        private void Form_FormClosing(object sender, FormClosingEventArgs e) {
            ((FormStationToken)sender).OnSave -= Form_OnSave;
            ((Form)sender).FormClosing -= Form_FormClosing;
        }

        /// <summary>
        /// Stamps UserID with the Windows user name before sending. For a new token, the
        /// OrderAdvice setting chooses between the CreateWithOrder method call and a plain
        /// CreateAsync, and both replies are printed by the OnContentObject handler. An update is
        /// sent with UpdateAsync. Other persistence states are ignored.
        /// </summary>
        private void Form_OnSave(object entity, EntityPersistanceEventArgument eventArgument) {
            if (eventArgument.EntityPersistanceState == EntityPersistanceState.Create) {
                ((StationToken)entity).UserID = Environment.UserName;
                ShowProcessing();
                if (Boolean.Parse(ConfigurationManager.AppSettings["OrderAdvice"])) {
                    StationTokenWCFServiceClient().MethodContentAsync((StationToken)entity, "CreateWithOrder");
                } else {
                    StationTokenWCFServiceClient().CreateAsync((StationToken)entity);
                }
            } else if (eventArgument.EntityPersistanceState == EntityPersistanceState.Update) {
                ((StationToken)entity).UserID = Environment.UserName;
                ShowProcessing();
                StationTokenWCFServiceClient().UpdateAsync((StationToken)entity);
            }
        }

        /// <summary>
        /// Page changes use ListAsync with the requested page number, so the reply goes to the
        /// OnContentObjectList handler and UpdateList instead of the ListTotal path, and
        /// GenerateLists is not called.
        /// </summary>
        protected override void FormManager_OnListChange(object listNumber) {
            if (comboBoxOffices.Items.Count > 0) {
                if (comboBoxOffices.SelectedValue != null) {
                    string station = comboBoxOffices.SelectedValue.ToString();
                    DateTime tokenDate = dateTimePickerTokenDate.Value;
                    DateTime uptoDate = dateTimePickerTokenDate.Value.AddDays(1);
                    ShowProcessing();
                    StationTokenWCFServiceClient().ListAsync(new SearchInput {
                        starttime = tokenDate,
                        endtime = uptoDate,
                        key = station,
                        keyword = textBoxKeyword.Text,
                        page = (int)listNumber,
                        size = ListSize
                    });
                }
            }
        }

        /// <summary>
        /// A size change repeats List's ListTotal search with the current ListNumber and the new
        /// ListSize, so GenerateLists runs again on the reply.
        /// </summary>
        protected override void FormManager_OnSizeChange(object listSize) {
            if (comboBoxOffices.Items.Count > 0) {
                if (comboBoxOffices.SelectedValue != null) {
                    string station = comboBoxOffices.SelectedValue.ToString();
                    DateTime tokenDate = dateTimePickerTokenDate.Value;
                    DateTime uptoDate = dateTimePickerTokenDate.Value.AddDays(1);
                    ShowProcessing();
                    StationTokenWCFServiceClient().MethodSearchObjectAsync(new SearchInput {
                        starttime = tokenDate,
                        endtime = uptoDate,
                        key = station,
                        keyword = textBoxKeyword.Text,
                        page = ListNumber,
                        size = ListSize,
                    }, "ListTotal");
                }
            }
        }

        /// <summary>
        /// The office list is requested in the Load handler, after the controls it fills have been
        /// created here.
        /// </summary>
        public FormManageStationToken() {
            InitializeComponent();
            Load += FormManageStationToken_Load;
        }

        private void FormManageStationToken_Load(object sender, EventArgs e) {
            // Sets today at midnight so that List's one-day window covers the whole current day.
            dateTimePickerTokenDate.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
            // Requests every counter station with an empty keyword. Until the reply fills the
            // combo box, List sends nothing and Add shows its error.
            CounterStationWCFServiceClient().ListAsync(new SearchInput {
                keyword = String.Empty
            });
        }
        
        /// <summary>
        /// Invoke report
        /// </summary>
        /// <param name="argument"></param>
        private void Print(object argument = null) {
            // Prints either the token passed in (from a create reply) or, with no argument, the
            // grid's current row. It re-posts itself to the UI thread first, because create
            // replies may arrive on another thread.
            if (InvokeRequired) {
                BeginInvoke(new ObjectParamDelegate(Print), new object[] { argument });
            } else {
                try {
                    BindingSource bindingSource = new BindingSource();
                    bindingSource.DataSource = null;
                    if (argument != null) {
                        bindingSource.DataSource = argument;
                    } else if (dataGridViewStationToken.RowCount > 0) {
                        if (dataGridViewStationToken.CurrentRow.Index >= 0) {
                            bindingSource.DataSource = dataGridViewStationToken.CurrentRow.DataBoundItem;
                        }
                    }
                    
                    // When there is no argument and no current row, nothing is shown.
                    if (bindingSource.DataSource != null) {
                        // The data source name DataSetOfficeToken has to match the dataset name
                        // inside the embedded report.
                        ReportDataSource[] reportDataSources = new ReportDataSource[] { new ReportDataSource("DataSetOfficeToken", bindingSource) };

                        // Paper.Width 200 selects Token20.rdlc; 314, any other value or a missing
                        // setting keeps Token.rdlc.
                        string report = "POSApplication.Token.Token.rdlc";
                        if (ConfigurationManager.AppSettings["Paper.Width"] == "314") {
                            report = "POSApplication.Token.Token.rdlc";
                        } else if (ConfigurationManager.AppSettings["Paper.Width"] == "200") {
                            report = "POSApplication.Token.Token20.rdlc";
                        }
                        FormReport printForm = new FormReport(null, report, reportDataSources);
                        printForm.ShowDialog(this);
                    }
                } catch (Exception ex) {
                    // Shows a general message first, then the exception text in a second box.
                    MessageBox.Show("Error occured while loading form.", StandardMessages.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    MessageBox.Show(ex.Message, StandardMessages.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// With no argument, Print uses the grid's current row.
        /// </summary>
        private void buttonReport_Click(object sender, EventArgs e) {
            Print();
        }
    }
}
