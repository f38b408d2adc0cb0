/*
 * Base window for transaction forms, which subclasses extend by overriding its empty virtual hooks
 * (New, Add, Edit, Read, Print, Copy, Return, LoadSearchForm, LoadFromOrder, LoadCompanyData,
 * ResetProductControls, ResetCashControls). Button clicks and key presses on the company, cell,
 * reference and keyword boxes go through private handlers, which queue or call those hooks. Save
 * picks Add or Edit from EntityPersistanceState. Most UI updates check InvokeRequired and re-post
 * themselves with BeginInvoke, so other threads may call them. A one-second status timer clears
 * non-ready status text after the refresh period, and the company and product pickers send
 * selections back through OnSelect.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using WindnTrees.ICRUDS;
using System.ServiceModel;
using IDataAccess.Models.AdapterType;
using System.Timers;
using System.Threading;
using System.IO;
using System.Configuration;
using POSApplication.List.Company;
using POSApplication.List.Product;
using POSApplication.List;
using System.Drawing;

namespace POSApplication.Controls.ParentForms
{
    /// <summary>
    /// The transaction form.
    /// </summary>
    public class FormTransaction : Form
    {
        /// <summary>
        /// Seconds a non-ready status may stay before the timer sets "Ready.". The test is strictly
        /// greater than, so a status set at 0 s is reset at the first tick after 6 whole seconds,
        /// roughly 6–7 s with the 1000 ms timer.
        /// </summary>
        protected const int m_RefreshingPeriodInSecs = 5;
        /// <summary>
        /// Set only by the language-taking constructor, and only when a language is given;
        /// otherwise it stays null.
        /// </summary>
        protected string m_LanguageCode = null;
        /// <summary>
        /// Raised by ReportApplicationStatusEvent, with the status wrapped in an
        /// ObjectEventArgument.
        /// </summary>
        public event ObjectParamEventDelegate ApplicationStatusEvent = null;
        /// <summary>
        /// Raised after a keyword-box shortcut has flipped a tab setting and saved it to the
        /// configuration file.
        /// </summary>
        public event TabConfiguration TabInformationEvent = null;

        /// <summary>
        /// Created lazily by StartStatusTimer and set back to null by StopStatusTimer.
        /// </summary>
        protected System.Timers.Timer m_TmrStatusReporter = null;
        /// <summary>
        /// Time of the last non-ready SetStatus; the timer measures the refresh period from here.
        /// </summary>
        protected DateTime m_StatusTime = DateTime.Now;
        /// <summary>
        /// True while a non-ready status is shown. The timer does nothing while it is false, and
        /// SetStatus switches it.
        /// </summary>
        protected bool m_RefreshStatus = false;

        /// <summary>
        /// Persistance state of the entities.
        /// </summary>
        protected EntityPersistanceState EntityPersistanceState { get; set; }

        /// <summary>
        /// Creates a new object of FormTransaction.
        /// </summary>
        /// <param name="title">The title of the form.</param>
        /// <param name="entityPersistanceState">Entity persistance state. Entities being processed on the form.</param>
        /// <param name="language">Language managed by the form.</param>
        public FormTransaction(string title, EntityPersistanceState entityPersistanceState = EntityPersistanceState.Create, string language = null)
        {
            // The UI culture is set before InitializeComponent, so the resource manager's
            // ApplyResources loads text and layout for that culture. An unknown culture name
            // throws here, and the form is not built.
            if (language != null)
            {
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(language);
                m_LanguageCode = language;
            }
            
            // InitializeComponent must run first because it creates labelFormTitle and every other
            // control used below.
            InitializeComponent();
            // For example, the title "Sales" gives the window caption "Sales Form", while the
            // title label shows just "Sales".
            Text = string.Format("{0} Form", title);
            labelFormTitle.Text = title;
            // Controls what the Save button does: Create calls Add and Update calls Edit.
            EntityPersistanceState = entityPersistanceState;
        }

        /// <summary>
        /// Creates a new object of FormTransaction.
        /// </summary>
        public FormTransaction()
        {
            // Leaves the culture, the title label and EntityPersistanceState untouched, so the
            // state holds its enum's default value.
            InitializeComponent();
        }

        /// <summary>
        /// Raises the event on the caller's thread and does nothing when no handler is attached.
        /// </summary>
        protected void ReportApplicationStatusEvent(object status)
        {
            if (ApplicationStatusEvent != null)
            {
                ApplicationStatusEvent(this, new ObjectEventArgument()
                {
                    Value = status
                }); 
            }
        }

        /// <summary>
        /// Stores a setting in the program's configuration file, since AppSettings itself is
        /// read-only at run time, and has the section read again: Mono's RefreshSection reads
        /// nothing again, so the configuration it keeps is dropped as well.
        /// </summary>
        private static void SaveSetting(string key, string value)
        {
            // Opens the running domain's configuration file as an editable Configuration object,
            // which ConfigurationManager.AppSettings does not give.
            var configuration = ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile }, ConfigurationUserLevel.None);
            // Settings[key] returns null for a key not already in the file, so this line then
            // throws; the key must exist beforehand.
            configuration.AppSettings.Settings[key].Value = value;
            // Modified mode writes only the changed values back to the file.
            configuration.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
            // If either private field does not exist on the running runtime, the null-conditional
            // chain makes this line and the next do nothing, and only RefreshSection takes effect.
            var system = typeof(ConfigurationManager).GetField("configSystem", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic)?.GetValue(null);
            system?.GetType().GetField("cfg", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)?.SetValue(system, null);
        }

        /// <summary>
        /// Raises the event on the caller's thread; with no subscribers nothing happens.
        /// </summary>
        protected void ReportTabInformationEvent(string tabName, bool value)
        {
            if (TabInformationEvent != null)
            {
                TabInformationEvent(this, new TabOrderEventInformation()
                {
                    TabName = tabName,
                    TabValue = value
                });
            }
        }

        /// <summary>
        /// Queued from FormTransaction_Load. The timer raises Elapsed on a thread-pool thread every
        /// 1000 ms, which is why the handler reaches the status bar only through SetStatus.
        /// </summary>
        protected void StartStatusTimer()
        {
            try
            {
                if (m_TmrStatusReporter == null)
                    m_TmrStatusReporter = new System.Timers.Timer(1000);

                // Every call adds another Elapsed handler to the existing timer, so each start
                // should be paired with StopStatusTimer.
                m_TmrStatusReporter.Elapsed += new ElapsedEventHandler(m_TmrStatusReporter_Elapsed);
                m_TmrStatusReporter.Start();
            }
            catch (Exception ex)
            {
                // Failures are shown in a message box and not rethrown, so the form keeps loading
                // without a status timer.
                MessageBox.Show(string.Format("{0} {1}", "Unable to start status reporter.", ex.Message), StandardMessages.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs off the UI thread. It only reads the two status fields and calls SetStatus, which
        /// marshals the update to the UI thread.
        /// </summary>
        protected void m_TmrStatusReporter_Elapsed(object source, ElapsedEventArgs e)
        {
            if (m_RefreshStatus)
            {
                // Only the Hours, Minutes and Seconds parts are summed, so days and milliseconds
                // are ignored. For example, 7.9 s elapsed gives 7, which is greater than 5, so the
                // status resets.
                TimeSpan ts = DateTime.Now - m_StatusTime;

                if (((ts.Hours * 60 * 60) + (ts.Minutes * 60) + (ts.Seconds)) > m_RefreshingPeriodInSecs)
                {
                    SetStatus("Ready.");
                }
            }
        }

        /// <summary>
        /// Removing a newly created delegate works because delegate equality compares target and
        /// method. Each call removes one matching subscription.
        /// </summary>
        protected void StopStatusTimer()
        {
            try
            {
                if (m_TmrStatusReporter != null)
                {
                    m_TmrStatusReporter.Elapsed -= new ElapsedEventHandler(m_TmrStatusReporter_Elapsed);
                    m_TmrStatusReporter.Stop();
                    // Clearing the field makes the next StartStatusTimer build a fresh timer.
                    m_TmrStatusReporter = null;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("{0} {1}", "Unable to stop status reporter.", ex.Message), StandardMessages.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Render status message on the status bar.
        /// </summary>
        /// <param name="status">Processing / ... / Ready.</param>
        protected void SetStatus(object status)
        {
            // status must be a string: the casts below throw for any other type.
            if (InvokeRequired)
            {
                BeginInvoke(new ObjectParamDelegate(SetStatus), status);
            }
            else
            {
                statusBarText.Text = (string)status;

                // Case-insensitive match, so "Ready." or "ready." clears the flag. Any other text,
                // such as "Saving...", restarts the refresh period, and the timer later replaces
                // it with "Ready.".
                if (((string)status).ToUpper().Equals("READY."))
                {
                    m_RefreshStatus = false;
                }
                else
                {
                    m_RefreshStatus = true;
                    m_StatusTime = DateTime.Now;
                }
            }
        }

        /// <summary>
        /// Draw the progress marquee to indicate processing
        /// </summary>
        protected virtual void ShowProcessing()
        {
            // Shows the progress bar at a fixed value of 30; HideProcessing resets it to 0 and
            // hides it.
            if (InvokeRequired)
            {
                BeginInvoke(new NoParamDelegate(ShowProcessing));
            }
            else
            {
                toolStripProgressBarForm.Value = 30;
                toolStripProgressBarForm.Visible = true;
            }
        }

        /// <summary>
        /// Hides progress in the status bar.
        /// </summary>
        protected virtual void HideProcessing()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new NoParamDelegate(HideProcessing));
            }
            else
            {
                toolStripProgressBarForm.Value = 0;
                toolStripProgressBarForm.Visible = false;
            }
        }

        /// <summary>
        /// Form binding entity source.
        /// </summary>
        protected virtual BindingSource FormBindingSource { get { return null; } }

        #region PublicFunctions

        /// <summary>
        /// Load form controls from the form action arguments received from parent.
        /// </summary>
        /// <param name="argument"></param>
        protected virtual void LoadForm(object argument = null)
        {
            
        }

        /// <summary>
        /// Prepare the form controls to receive data for a new operation.
        /// </summary>
        /// <param name="argument"></param>
        protected virtual void New(object argument = null)
        {

        }

        /// <summary>
        /// OPPERATION: Primarily about reading information.
        /// </summary>
        /// <param name="argument"></param>
        protected virtual void Read(object argument = null)
        {

        }

        /// <summary>
        /// OPPERATION: Primarily about setting information.
        /// </summary>
        /// <param name="argument"></param>
        protected virtual void Add(object argument = null)
        {

        }

        /// <summary>
        /// OPPERATIONS: Primarily about amending information.
        /// </summary>
        /// <param name="argument"></param>
        protected virtual void Edit(object argument = null)
        {

        }

        /// <summary>
        /// Empty hook run by the Print button.
        /// </summary>
        protected virtual void Print(object argument = null)
        {

        }

        /// <summary>
        /// Empty hook run by the Copy button.
        /// </summary>
        protected virtual void Copy(object argument = null)
        {

        }

        /// <summary>
        /// Empty hook run by the Return button.
        /// </summary>
        protected virtual void Return(object argument = null)
        {

        }

        /// <summary>
        /// Empty hook, always queued with a null argument by the search button and by Ctrl+F or
        /// Ctrl+Space in the keyword box.
        /// </summary>
        protected virtual void LoadSearchForm(object argument = null)
        {

        }

        /// <summary>
        /// Send required object to the form.
        /// </summary>
        /// <param name="coordinatedObject"></param>
        public virtual void CoordinateObject(object coordinatedObject)
        {
            // Public entry point for other threads or forms. It marshals to the UI thread, then
            // hands the object to ResetCoordinatedObject, which is empty here.
            if (InvokeRequired)
            {
                BeginInvoke(new ObjectParamDelegate(CoordinateObject), coordinatedObject);
            }
            else
            {
                ResetCoordinatedObject(coordinatedObject);
            }
        }

        /// <summary>
        /// Reset the form with the coordinated object.
        /// </summary>
        /// <param name="coordinatedObject"></param>
        public virtual void ResetCoordinatedObject(object coordinatedObject)
        {
        }

        /// <summary>
        /// Inspect things on inheriting forms.
        /// </summary>
        protected virtual void OnFormClosing()
        {
        }

        /// <summary>
        /// Displays status information to the user.
        /// </summary>
        /// <param name="statusMessage"></param>
        protected void DisplayStatus(object statusMessage)
        {
            // statusMessage must be an ActionMessage. It does not touch m_RefreshStatus or
            // m_StatusTime, so the timer replaces this text only if an earlier SetStatus is still
            // waiting to time out.
            if (InvokeRequired)
            {
                BeginInvoke(new ObjectParamDelegate(DisplayStatus), statusMessage);
            }
            else
            {
                statusBarText.Text = ((ActionMessage)statusMessage).Message;
            }
        }

        /// <summary>
        /// Close the form.
        /// </summary>
        protected virtual void CloseForm()
        {
            // Only Yes closes the form; No and Cancel both leave it open.
            if (InvokeRequired)
            {
                BeginInvoke(new NoParamDelegate(CloseForm));
            }
            else
            {
                if (MessageBox.Show("Are you sure to close this form?", 
                    StandardMessages.DefaultMsgBoxCaption, 
                    MessageBoxButtons.YesNoCancel) ==  DialogResult.Yes)
                {
                    // Close raises FormClosing, which runs the OnFormClosing hook.
                    Close();
                }
            }
        }

        /// <summary>
        /// Empty hook; the import-order menu passes it the reference-number text.
        /// </summary>
        protected virtual void LoadFromOrder(object orderID)
        {

        }

        #endregion
                
        /// <summary>
        /// The base version ignores reference and passes null on. ResetCompanyControls skips null,
        /// so nothing changes until a subclass overrides this with a real lookup.
        /// </summary>
        protected virtual void LoadCompanyData(string reference)
        {
            DisplayCompanyData(null);
        }

        /// <summary>
        /// Reset the company controls with newly acquired company instance.
        /// </summary>
        /// <param name="company"></param>
        protected virtual void ResetCompanyControls(object company)
        {
            // A null company leaves the bound boxes showing the previous company.
            if (company != null)
            {
                // Swapping the DataSource refreshes the boxes bound to LegalName, Address and
                // Cell, then focus moves to the keyword box for product entry.
                bindingSourceCompany.DataSource = company;
                textBoxKeyword.Focus();                
            }
        }

        /// <summary>
        /// Displays requested company in the screen.
        /// </summary>
        /// <param name="company"></param>
        protected virtual void DisplayCompanyData(object company)
        {
            if (InvokeRequired)
            {
                // Wrapping the argument in an array keeps a null company as the one parameter. A
                // bare null would be read as no arguments, and the delegate call would fail on the
                // count.
                BeginInvoke(new ObjectParamDelegate(DisplayCompanyData), new object[]{company});
            }
            else
            {
                ResetCompanyControls(company);
            }
        }

        /// <summary>
        /// Displays product data requested using function parameter arguments.
        /// </summary>
        /// <param name="productActionEventArgument"></param>
        protected virtual void DisplayProductData(object productActionEventArgument)
        {
            // An ActionEventArgument is unpacked into its ActionArgument and FormAction, which
            // becomes origin; any other non-null object goes through whole with a null origin;
            // null is ignored.
            if (InvokeRequired)
            {
                BeginInvoke(new ObjectParamDelegate(DisplayProductData), new object[] { productActionEventArgument });
            }
            else
            {
                if (productActionEventArgument != null)
                {
                    // The full type-name string must match exactly, so a subclass of
                    // ActionEventArgument goes to the else branch unpacked.
                    if (productActionEventArgument.GetType().ToString().Equals("POSApplication.Controls.ParentForms.ActionEventArgument"))
                        ResetProductControls(((ActionEventArgument)productActionEventArgument).ActionArgument, ((ActionEventArgument)productActionEventArgument).FormAction);
                    else
                        ResetProductControls(productActionEventArgument);
                }
            }
        }

        /// <summary>
        /// Renders product information(s) to be displayed in the form.
        /// </summary>
        /// <param name="product"></param>
        protected virtual void ResetProductControls(object product, string origin = null)
        {
        }

        #region PRIVATE FUNCTIONS

        /// <summary>
        /// Looks for the configured "Logo" file first in the current directory, then in the user's
        /// Pictures folder. If neither exists, the picture box keeps whatever image it had.
        /// </summary>
        private void DisplayLogo()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new NoParamDelegate(DisplayLogo));
            }
            else
            {
                if (File.Exists(string.Format("{0}\\{1}", Directory.GetCurrentDirectory(), ConfigurationManager.AppSettings["Logo"])))
                {
                    pictureBoxLogo.Image = Image.FromFile(string.Format("{0}\\{1}", Directory.GetCurrentDirectory(), ConfigurationManager.AppSettings["Logo"]));
                }
                else if (File.Exists(string.Format("{0}\\{1}", Environment.GetFolderPath(Environment.SpecialFolder.MyPictures), ConfigurationManager.AppSettings["Logo"])))
                {
                    pictureBoxLogo.Image = Image.FromFile(string.Format("{0}\\{1}", Environment.GetFolderPath(Environment.SpecialFolder.MyPictures), ConfigurationManager.AppSettings["Logo"]));
                }
            }
        }

        /// <summary>
        /// keyword must be a string; the cast throws otherwise.
        /// </summary>
        private void DisplayKeyword(object keyword)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new ObjectParamDelegate(DisplayKeyword), keyword);
            }
            else
            {
                textBoxKeyword.Text = (string)keyword;
            }
        }

        /// <summary>
        /// Public and marshalled, so another form or thread can put focus back on the keyword box.
        /// </summary>
        public void SelectKeywordTextBox()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new NoParamDelegate(SelectKeywordTextBox));
            }
            else
            {
                textBoxKeyword.Focus();
            }
        }

        /// <summary>
        /// Queued rather than called, so the click handler returns before the search hook runs.
        /// </summary>
        private void buttonSearch_Click(object sender, EventArgs e)
        {
            BeginInvoke(new ObjectParamDelegate(LoadSearchForm), new object[] { null });
        }

        /// <summary>
        /// Any state other than Create or Update makes Save do nothing.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (EntityPersistanceState == EntityPersistanceState.Create)
                Add();
            else if (EntityPersistanceState == EntityPersistanceState.Update)
                Edit();
        }

        /// <summary>
        /// buttonClose is the form's CancelButton, so Escape also comes here and still asks for
        /// confirmation.
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            CloseForm();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            CloseForm();
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            Print();
        }

        private void buttonCopy_Click(object sender, EventArgs e)
        {
            Copy();
        }

        private void buttonReturn_Click(object sender, EventArgs e)
        {
            Return();
        }

        /// <summary>
        /// The timer start is queued until the load message finishes. The company box gets focus
        /// with its whole text selected, so typing replaces it. The logo loads right away because
        /// Load already runs on the UI thread.
        /// </summary>
        private void FormTransaction_Load(object sender, EventArgs e)
        {
            BeginInvoke(new NoParamDelegate(StartStatusTimer));            
            textBoxCompany.Focus();
            textBoxCompany.SelectionStart = 0;
            textBoxCompany.SelectionLength = textBoxCompany.Text.Length;
            DisplayLogo();
        }

        /// <summary>
        /// Does not set e.Cancel, so the hook cannot stop the close through this handler.
        /// </summary>
        private void FormTransaction_FormClosing(object sender, FormClosingEventArgs e)
        {
            OnFormClosing();
        }

        /// <summary>
        /// Runs the New hook with a null argument.
        /// </summary>
        private void buttonNew_Click(object sender, EventArgs e)
        {
            New();
        }

        /// <summary>
        /// The reference box is editable only from a double-click until focus leaves it.
        /// </summary>
        private void textBoxRefNumber_DoubleClick(object sender, EventArgs e)
        {
            textBoxRefNumber.ReadOnly = false;
        }

        private void textBoxRefNumber_Leave(object sender, EventArgs e)
        {
            textBoxRefNumber.ReadOnly = true;
        }

        /// <summary>
        /// Enter in the reference box calls LoadForm with no argument; other keys do nothing.
        /// </summary>
        private void textBoxRefNumber_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                LoadForm();
            }
        }

        /// <summary>
        /// Company text wins over the cell number. If both are empty, nothing is looked up.
        /// </summary>
        private void buttonGetCompany_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(textBoxCompany.Text))
            {
                LoadCompanyData(textBoxCompany.Text);
            }
            else if (!string.IsNullOrEmpty(textBoxCellNumber.Text))
            {
                LoadCompanyData(textBoxCellNumber.Text);
            }
        }

        /// <summary>
        /// Marshals to the UI thread, then runs the ResetCashControls hook.
        /// </summary>
        private void CashTransaction()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new NoParamDelegate(CashTransaction));
            }
            else
            {
                ResetCashControls();
            }
        }

        protected virtual void ResetCashControls()
        {

        }

        private void buttonCash_Click(object sender, EventArgs e)
        {
            CashTransaction();
        }

        /// <summary>
        /// The whole handler depends on the ScanSelect setting. A missing or non-boolean value
        /// makes Boolean.Parse throw out of the handler; false disables every shortcut below.
        /// </summary>
        private void textBoxKeyword_KeyUp(object sender, KeyEventArgs e)
        {
            if (Boolean.Parse(ConfigurationManager.AppSettings["ScanSelect"]))
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Enter queues Read with a null argument, which suits scanners that end a code
                    // with Return.
                    BeginInvoke(new ObjectParamDelegate(Read), new object[] { null });
                }
                else if (e.Control && ((e.KeyCode == Keys.F) || (e.KeyCode == Keys.Space)))
                {
                    BeginInvoke(new ObjectParamDelegate(LoadSearchForm), new object[] { null });
                }

                // This chain is separate from the one above, so only one of Ctrl+L, Ctrl+B and
                // Ctrl+R/Down acts per key press, independent of Enter or Ctrl+F.
                if (e.Control && (e.KeyCode == Keys.L))
                {
                    //Toggle Legal Code Tab on and off;
                    try
                    {
                        // If the setting is missing or not a boolean, or if storing it throws, the
                        // empty catch swallows the error and no tab event is raised. The event is
                        // raised only after the new value is stored in the configuration file.
                        bool tabValue = !(Boolean.Parse(ConfigurationManager.AppSettings["Tab.LegalCode"]));

                        SaveSetting("Tab.LegalCode", tabValue.ToString());
                        ReportTabInformationEvent("Tab.LegalCode", tabValue);
                    }
                    catch
                    {

                    }
                }
                else if (e.Control && (e.KeyCode == Keys.B))
                {
                    //Toggle Batch Code Tab on and off
                    try
                    {
                        // Same toggle-save-report sequence as Ctrl+L, for the batch code tab;
                        // failures are swallowed in the same way.
                        bool tabValue = !(Boolean.Parse(ConfigurationManager.AppSettings["Tab.BatchCode"]));

                        SaveSetting("Tab.BatchCode", tabValue.ToString());
                        ReportTabInformationEvent("Tab.BatchCode", tabValue);

                    }
                    catch
                    {

                    }
                }
                else if (e.Control && ((e.KeyCode == Keys.R) || (e.KeyCode == Keys.Down)))
                {
                    // Ctrl+R or Ctrl+Down maximises the form if needed, then focuses stock search
                    // and selects the stock tab on the MDI parent. A missing parent or a parent of
                    // another type throws, and the empty catch swallows it.
                    try
                    {
                        /// Get directly to the Listview of the search control
                        
                        if(this.WindowState == FormWindowState.Maximized)
                        {
                            ((FormApplication)this.MdiParent).SetStockSearchFocus();
                        }
                        else
                        {
                            this.WindowState = FormWindowState.Maximized;
                            ((FormApplication)this.MdiParent).SetStockSearchFocus();
                        }

                        ((FormApplication)this.MdiParent).SelectStockTab();
                    }
                    catch
                    {

                    }
                }
            }
        }
        
        /// <summary>
        /// Selecting all on entry lets the next scan or typed code replace the old keyword.
        /// </summary>
        private void textBoxKeyword_Enter(object sender, EventArgs e)
        {
            textBoxKeyword.SelectAll();
        }

        /// <summary>
        /// Follows the same ScanSelect rule as the keyword box. Enter performs the same lookup as
        /// the Get Company button.
        /// </summary>
        private void textBoxCompany_KeyUp(object sender, KeyEventArgs e)
        {
            if (Boolean.Parse(ConfigurationManager.AppSettings["ScanSelect"]))
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (!string.IsNullOrEmpty(textBoxCompany.Text))
                    {
                        LoadCompanyData(textBoxCompany.Text);
                    }
                    else if (!string.IsNullOrEmpty(textBoxCellNumber.Text))
                    {
                        LoadCompanyData(textBoxCellNumber.Text);
                    }
                }
                else if (e.Control && ((e.KeyCode == Keys.F) || (e.KeyCode == Keys.Space)))
                {
                    // Ctrl+F or Ctrl+Space opens the company picker modally, prefilled with the
                    // current text. A choice arrives through OnSelect, and using disposes the
                    // dialog once ShowDialog returns.
                    using (FormManageCompanies form = new FormManageCompanies(true))
                    {
                        form.textBoxKeyword.Text = textBoxCompany.Text;
                        form.OnSelect += new ObjectParamDelegate(FormManageCompanies_OnSelect);
                        form.FormClosing += new FormClosingEventHandler(FormManageCompanies_FormClosing);
                        form.ShowDialog(this);
                    }
                }
            }
        }

        /// <summary>
        /// Same picker as Ctrl+F, but reached by double-click and not gated by ScanSelect.
        /// </summary>
        private void textBoxCompany_DoubleClick(object sender, EventArgs e)
        {
            using (FormManageCompanies form = new FormManageCompanies(true))
            {
                form.textBoxKeyword.Text = textBoxCompany.Text;
                form.OnSelect += new ObjectParamDelegate(FormManageCompanies_OnSelect);
                form.FormClosing += new FormClosingEventHandler(FormManageCompanies_FormClosing);
                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// Detaches both handlers as the picker closes, so the dialog keeps no reference back to
        /// this form.
        /// </summary>
        private void FormManageCompanies_FormClosing(object sender, FormClosingEventArgs e)
        {
            ((FormManageCompanies)sender).OnSelect -= new ObjectParamDelegate(FormManageCompanies_OnSelect);
            ((FormManageCompanies)sender).FormClosing -= new FormClosingEventHandler(FormManageCompanies_FormClosing);
        }

        /// <summary>
        /// May be raised from the picker; DisplayCompanyData marshals to the UI thread if needed.
        /// </summary>
        private void FormManageCompanies_OnSelect(object company)
        {
            DisplayCompanyData(company);
        }

        /// <summary>
        /// Opens the product picker modally, prefilled with the keyword text; selections arrive
        /// through FormManageProducts_OnSelect.
        /// </summary>
        private void textBoxKeyword_DoubleClick(object sender, EventArgs e)
        {
            using (FormManageProducts form = new FormManageProducts(true))
            {
                form.textBoxKeyword.Text = textBoxKeyword.Text;
                form.OnSelect += new ObjectParamDelegate(FormManageProducts_OnSelect);
                form.FormClosing += new FormClosingEventHandler(FormManageProducts_FormClosing);
                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// Detaches both product-picker handlers as that dialog closes.
        /// </summary>
        protected void FormManageProducts_FormClosing(object sender, FormClosingEventArgs e)
        {
            ((FormManageProducts)sender).OnSelect -= new ObjectParamDelegate(FormManageProducts_OnSelect);
            ((FormManageProducts)sender).FormClosing -= new FormClosingEventHandler(FormManageProducts_FormClosing);
        }

        protected void FormManageProducts_OnSelect(object product)
        {
            // product must be a Product: another type fails the cast, and null fails at Code. The
            // keyword box is filled before the product controls. The raw product is passed, so
            // ResetProductControls receives a null origin.
            DisplayKeyword(((Product)product).Code);
            DisplayProductData(product);

        }

        /// <summary>
        /// Runs on every exit from the cell box, even when it is empty; the base LoadCompanyData
        /// then does nothing.
        /// </summary>
        private void textBoxCellNumber_Leave(object sender, EventArgs e)
        {
            /// Query the company by cell number
            LoadCompanyData(textBoxCellNumber.Text);
        }

        /// <summary>
        /// Forces Create before loading, so a later Save calls Add and not Edit.
        /// </summary>
        private void importOrderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.EntityPersistanceState = EntityPersistanceState.Create;

            /// Load order data from an order
            LoadFromOrder(textBoxRefNumber.Text);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The status timer would keep calling the closed form, and the logo keeps its file open.
                StopStatusTimer();
                pictureBoxLogo.Image?.Dispose();
            }
            // The designer container owns the binding sources, context menu, error provider and
            // tooltip, so they are disposed here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out all controls. The company, address and cell boxes are bound to
        /// bindingSourceCompany, whose DataSource starts as the Company type until
        /// ResetCompanyControls assigns an instance.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTransaction));
            this.statusBar = new System.Windows.Forms.StatusStrip();
            this.statusBarText = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBarForm = new System.Windows.Forms.ToolStripProgressBar();
            this.panelListItems = new System.Windows.Forms.Panel();
            this.panelTransaction = new System.Windows.Forms.Panel();
            this.tableLayoutPanelTransaction = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxCompany = new System.Windows.Forms.TextBox();
            this.bindingSourceCompany = new System.Windows.Forms.BindingSource(this.components);
            this.textBoxAddress = new System.Windows.Forms.TextBox();
            this.textBoxRemarks = new System.Windows.Forms.TextBox();
            this.tableLayoutPanelCell = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxCellNumber = new System.Windows.Forms.TextBox();
            this.textBoxRefNumber = new System.Windows.Forms.TextBox();
            this.contextMenuStripOrderImport = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.importOrderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonSearch = new System.Windows.Forms.Button();
            this.panelSearchItems = new System.Windows.Forms.Panel();
            this.tableLayoutPanelSearch = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxKeyword = new System.Windows.Forms.TextBox();
            this.panelActionsSearchNew = new System.Windows.Forms.Panel();
            this.buttonCash = new System.Windows.Forms.Button();
            this.buttonGetCompany = new System.Windows.Forms.Button();
            this.buttonNew = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.panelTop = new System.Windows.Forms.Panel();
            this.panelPictureProcessing = new System.Windows.Forms.Panel();
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.labelFormTitle = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panelPayment = new System.Windows.Forms.Panel();
            this.panelStockSearch = new System.Windows.Forms.Panel();
            this.panelStockItem = new System.Windows.Forms.Panel();
            this.panelFormActions = new System.Windows.Forms.Panel();
            this.tableLayoutPanelFormSaveAction = new System.Windows.Forms.TableLayoutPanel();
            this.panelFormSaveAction = new System.Windows.Forms.Panel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.panelFormActionDuplicate = new System.Windows.Forms.Panel();
            this.buttonPrint = new System.Windows.Forms.Button();
            this.buttonCopy = new System.Windows.Forms.Button();
            this.buttonReturn = new System.Windows.Forms.Button();
            this.panelFormAdditionalActions = new System.Windows.Forms.Panel();
            this.bindingSourceEntity = new System.Windows.Forms.BindingSource(this.components);
            this.errorProviderEntity = new System.Windows.Forms.ErrorProvider(this.components);
            this.toolTipTransaction = new System.Windows.Forms.ToolTip(this.components);
            this.statusBar.SuspendLayout();
            this.panelTransaction.SuspendLayout();
            this.tableLayoutPanelTransaction.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceCompany)).BeginInit();
            this.tableLayoutPanelCell.SuspendLayout();
            this.contextMenuStripOrderImport.SuspendLayout();
            this.panelSearchItems.SuspendLayout();
            this.tableLayoutPanelSearch.SuspendLayout();
            this.panelActionsSearchNew.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.panelPictureProcessing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            this.panelTitle.SuspendLayout();
            this.panelStockSearch.SuspendLayout();
            this.panelFormActions.SuspendLayout();
            this.tableLayoutPanelFormSaveAction.SuspendLayout();
            this.panelFormSaveAction.SuspendLayout();
            this.panelFormActionDuplicate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceEntity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderEntity)).BeginInit();
            this.SuspendLayout();
            // 
            // statusBar
            // 
            resources.ApplyResources(this.statusBar, "statusBar");
            this.statusBar.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusBarText,
            this.toolStripProgressBarForm});
            this.statusBar.Name = "statusBar";
            this.statusBar.SizingGrip = false;
            // 
            // statusBarText
            // 
            this.statusBarText.Name = "statusBarText";
            resources.ApplyResources(this.statusBarText, "statusBarText");
            // 
            // toolStripProgressBarForm
            // 
            this.toolStripProgressBarForm.Name = "toolStripProgressBarForm";
            resources.ApplyResources(this.toolStripProgressBarForm, "toolStripProgressBarForm");
            // 
            // panelListItems
            // 
            resources.ApplyResources(this.panelListItems, "panelListItems");
            this.panelListItems.Name = "panelListItems";
            // 
            // panelTransaction
            // 
            this.panelTransaction.Controls.Add(this.tableLayoutPanelTransaction);
            resources.ApplyResources(this.panelTransaction, "panelTransaction");
            this.panelTransaction.Name = "panelTransaction";
            // 
            // tableLayoutPanelTransaction
            // 
            resources.ApplyResources(this.tableLayoutPanelTransaction, "tableLayoutPanelTransaction");
            this.tableLayoutPanelTransaction.Controls.Add(this.textBoxCompany, 1, 0);
            this.tableLayoutPanelTransaction.Controls.Add(this.textBoxAddress, 1, 1);
            this.tableLayoutPanelTransaction.Controls.Add(this.textBoxRemarks, 1, 2);
            this.tableLayoutPanelTransaction.Controls.Add(this.tableLayoutPanelCell, 3, 0);
            this.tableLayoutPanelTransaction.Name = "tableLayoutPanelTransaction";
            // 
            // textBoxCompany
            // 
            resources.ApplyResources(this.textBoxCompany, "textBoxCompany");
            this.tableLayoutPanelTransaction.SetColumnSpan(this.textBoxCompany, 2);
            this.textBoxCompany.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceCompany, "LegalName", true));
            this.textBoxCompany.Name = "textBoxCompany";
            this.toolTipTransaction.SetToolTip(this.textBoxCompany, resources.GetString("textBoxCompany.ToolTip"));
            this.textBoxCompany.DoubleClick += new System.EventHandler(this.textBoxCompany_DoubleClick);
            this.textBoxCompany.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxCompany_KeyUp);
            // 
            // bindingSourceCompany
            // 
            this.bindingSourceCompany.DataSource = typeof(IDataAccess.Models.AdapterType.Company);
            // 
            // textBoxAddress
            // 
            resources.ApplyResources(this.textBoxAddress, "textBoxAddress");
            this.tableLayoutPanelTransaction.SetColumnSpan(this.textBoxAddress, 4);
            this.textBoxAddress.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceCompany, "Address", true));
            this.textBoxAddress.Name = "textBoxAddress";
            this.toolTipTransaction.SetToolTip(this.textBoxAddress, resources.GetString("textBoxAddress.ToolTip"));
            // 
            // textBoxRemarks
            // 
            this.tableLayoutPanelTransaction.SetColumnSpan(this.textBoxRemarks, 4);
            resources.ApplyResources(this.textBoxRemarks, "textBoxRemarks");
            this.textBoxRemarks.Name = "textBoxRemarks";
            this.tableLayoutPanelTransaction.SetRowSpan(this.textBoxRemarks, 2);
            this.toolTipTransaction.SetToolTip(this.textBoxRemarks, resources.GetString("textBoxRemarks.ToolTip"));
            // 
            // tableLayoutPanelCell
            // 
            resources.ApplyResources(this.tableLayoutPanelCell, "tableLayoutPanelCell");
            this.tableLayoutPanelTransaction.SetColumnSpan(this.tableLayoutPanelCell, 2);
            this.tableLayoutPanelCell.Controls.Add(this.textBoxCellNumber, 0, 0);
            this.tableLayoutPanelCell.Controls.Add(this.textBoxRefNumber, 1, 0);
            this.tableLayoutPanelCell.Name = "tableLayoutPanelCell";
            // 
            // textBoxCellNumber
            // 
            resources.ApplyResources(this.textBoxCellNumber, "textBoxCellNumber");
            this.textBoxCellNumber.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceCompany, "Cell", true));
            this.textBoxCellNumber.Name = "textBoxCellNumber";
            this.toolTipTransaction.SetToolTip(this.textBoxCellNumber, resources.GetString("textBoxCellNumber.ToolTip"));
            this.textBoxCellNumber.Leave += new System.EventHandler(this.textBoxCellNumber_Leave);
            // 
            // textBoxRefNumber
            // 
            resources.ApplyResources(this.textBoxRefNumber, "textBoxRefNumber");
            this.textBoxRefNumber.ContextMenuStrip = this.contextMenuStripOrderImport;
            // Mono gives each text box an edit menu of its own, which would hide the strip above.
            this.textBoxRefNumber.ContextMenu = null;
            this.textBoxRefNumber.Name = "textBoxRefNumber";
            this.textBoxRefNumber.ReadOnly = true;
            this.toolTipTransaction.SetToolTip(this.textBoxRefNumber, resources.GetString("textBoxRefNumber.ToolTip"));
            this.textBoxRefNumber.DoubleClick += new System.EventHandler(this.textBoxRefNumber_DoubleClick);
            this.textBoxRefNumber.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxRefNumber_KeyUp);
            this.textBoxRefNumber.Leave += new System.EventHandler(this.textBoxRefNumber_Leave);
            // 
            // contextMenuStripOrderImport
            // 
            this.contextMenuStripOrderImport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importOrderToolStripMenuItem});
            this.contextMenuStripOrderImport.Name = "contextMenuStripOrderImport";
            resources.ApplyResources(this.contextMenuStripOrderImport, "contextMenuStripOrderImport");
            // 
            // importOrderToolStripMenuItem
            // 
            this.importOrderToolStripMenuItem.Name = "importOrderToolStripMenuItem";
            resources.ApplyResources(this.importOrderToolStripMenuItem, "importOrderToolStripMenuItem");
            this.importOrderToolStripMenuItem.Click += new System.EventHandler(this.importOrderToolStripMenuItem_Click);
            // 
            // buttonSearch
            // 
            resources.ApplyResources(this.buttonSearch, "buttonSearch");
            this.buttonSearch.Name = "buttonSearch";
            this.toolTipTransaction.SetToolTip(this.buttonSearch, resources.GetString("buttonSearch.ToolTip"));
            this.buttonSearch.UseVisualStyleBackColor = true;
            this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
            // 
            // panelSearchItems
            // 
            this.panelSearchItems.Controls.Add(this.tableLayoutPanelSearch);
            resources.ApplyResources(this.panelSearchItems, "panelSearchItems");
            this.panelSearchItems.Name = "panelSearchItems";
            // 
            // tableLayoutPanelSearch
            // 
            resources.ApplyResources(this.tableLayoutPanelSearch, "tableLayoutPanelSearch");
            this.tableLayoutPanelSearch.Controls.Add(this.textBoxKeyword, 1, 0);
            this.tableLayoutPanelSearch.Controls.Add(this.panelActionsSearchNew, 3, 0);
            this.tableLayoutPanelSearch.Name = "tableLayoutPanelSearch";
            // 
            // textBoxKeyword
            // 
            resources.ApplyResources(this.textBoxKeyword, "textBoxKeyword");
            this.tableLayoutPanelSearch.SetColumnSpan(this.textBoxKeyword, 2);
            this.textBoxKeyword.Name = "textBoxKeyword";
            this.toolTipTransaction.SetToolTip(this.textBoxKeyword, resources.GetString("textBoxKeyword.ToolTip"));
            this.textBoxKeyword.DoubleClick += new System.EventHandler(this.textBoxKeyword_DoubleClick);
            this.textBoxKeyword.Enter += new System.EventHandler(this.textBoxKeyword_Enter);
            this.textBoxKeyword.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxKeyword_KeyUp);
            // 
            // panelActionsSearchNew
            // 
            this.panelActionsSearchNew.Controls.Add(this.buttonCash);
            this.panelActionsSearchNew.Controls.Add(this.buttonSearch);
            this.panelActionsSearchNew.Controls.Add(this.buttonGetCompany);
            resources.ApplyResources(this.panelActionsSearchNew, "panelActionsSearchNew");
            this.panelActionsSearchNew.Name = "panelActionsSearchNew";
            // 
            // buttonCash
            // 
            resources.ApplyResources(this.buttonCash, "buttonCash");
            this.buttonCash.Name = "buttonCash";
            this.toolTipTransaction.SetToolTip(this.buttonCash, resources.GetString("buttonCash.ToolTip"));
            this.buttonCash.UseVisualStyleBackColor = true;
            this.buttonCash.Click += new System.EventHandler(this.buttonCash_Click);
            // 
            // buttonGetCompany
            // 
            resources.ApplyResources(this.buttonGetCompany, "buttonGetCompany");
            this.buttonGetCompany.Name = "buttonGetCompany";
            this.toolTipTransaction.SetToolTip(this.buttonGetCompany, resources.GetString("buttonGetCompany.ToolTip"));
            this.buttonGetCompany.UseVisualStyleBackColor = true;
            this.buttonGetCompany.Click += new System.EventHandler(this.buttonGetCompany_Click);
            // 
            // buttonNew
            // 
            resources.ApplyResources(this.buttonNew, "buttonNew");
            this.buttonNew.Name = "buttonNew";
            this.toolTipTransaction.SetToolTip(this.buttonNew, resources.GetString("buttonNew.ToolTip"));
            this.buttonNew.UseVisualStyleBackColor = true;
            this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // label3
            // 
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label3, "label3");
            this.label3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label3.Name = "label3";
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.panelPictureProcessing);
            this.panelTop.Controls.Add(this.panelTitle);
            this.panelTop.Controls.Add(this.label1);
            resources.ApplyResources(this.panelTop, "panelTop");
            this.panelTop.Name = "panelTop";
            // 
            // panelPictureProcessing
            // 
            this.panelPictureProcessing.BackColor = System.Drawing.Color.Transparent;
            this.panelPictureProcessing.Controls.Add(this.pictureBoxLogo);
            resources.ApplyResources(this.panelPictureProcessing, "panelPictureProcessing");
            this.panelPictureProcessing.Name = "panelPictureProcessing";
            // 
            // pictureBoxLogo
            // 
            resources.ApplyResources(this.pictureBoxLogo, "pictureBoxLogo");
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.TabStop = false;
            // 
            // panelTitle
            // 
            resources.ApplyResources(this.panelTitle, "panelTitle");
            this.panelTitle.BackColor = System.Drawing.Color.Transparent;
            this.panelTitle.Controls.Add(this.labelFormTitle);
            this.panelTitle.Name = "panelTitle";
            // 
            // labelFormTitle
            // 
            resources.ApplyResources(this.labelFormTitle, "labelFormTitle");
            this.labelFormTitle.Name = "labelFormTitle";
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label1, "label1");
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label1.Name = "label1";
            // 
            // panelPayment
            // 
            resources.ApplyResources(this.panelPayment, "panelPayment");
            this.panelPayment.Name = "panelPayment";
            // 
            // panelStockSearch
            // 
            this.panelStockSearch.Controls.Add(this.panelStockItem);
            this.panelStockSearch.Controls.Add(this.panelSearchItems);
            resources.ApplyResources(this.panelStockSearch, "panelStockSearch");
            this.panelStockSearch.Name = "panelStockSearch";
            // 
            // panelStockItem
            // 
            resources.ApplyResources(this.panelStockItem, "panelStockItem");
            this.panelStockItem.Name = "panelStockItem";
            // 
            // panelFormActions
            // 
            this.panelFormActions.Controls.Add(this.tableLayoutPanelFormSaveAction);
            resources.ApplyResources(this.panelFormActions, "panelFormActions");
            this.panelFormActions.Name = "panelFormActions";
            // 
            // tableLayoutPanelFormSaveAction
            // 
            resources.ApplyResources(this.tableLayoutPanelFormSaveAction, "tableLayoutPanelFormSaveAction");
            this.tableLayoutPanelFormSaveAction.Controls.Add(this.panelFormSaveAction, 3, 0);
            this.tableLayoutPanelFormSaveAction.Controls.Add(this.panelFormActionDuplicate, 1, 0);
            this.tableLayoutPanelFormSaveAction.Controls.Add(this.panelFormAdditionalActions, 2, 0);
            this.tableLayoutPanelFormSaveAction.Name = "tableLayoutPanelFormSaveAction";
            // 
            // panelFormSaveAction
            // 
            this.panelFormSaveAction.Controls.Add(this.buttonCancel);
            this.panelFormSaveAction.Controls.Add(this.buttonClose);
            this.panelFormSaveAction.Controls.Add(this.buttonSave);
            resources.ApplyResources(this.panelFormSaveAction, "panelFormSaveAction");
            this.panelFormSaveAction.Name = "panelFormSaveAction";
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.toolTipTransaction.SetToolTip(this.buttonCancel, resources.GetString("buttonCancel.ToolTip"));
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonClose
            // 
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonClose.Name = "buttonClose";
            this.toolTipTransaction.SetToolTip(this.buttonClose, resources.GetString("buttonClose.ToolTip"));
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonSave
            // 
            resources.ApplyResources(this.buttonSave, "buttonSave");
            this.buttonSave.Name = "buttonSave";
            this.toolTipTransaction.SetToolTip(this.buttonSave, resources.GetString("buttonSave.ToolTip"));
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // panelFormActionDuplicate
            // 
            this.panelFormActionDuplicate.Controls.Add(this.buttonNew);
            this.panelFormActionDuplicate.Controls.Add(this.buttonPrint);
            this.panelFormActionDuplicate.Controls.Add(this.buttonCopy);
            this.panelFormActionDuplicate.Controls.Add(this.buttonReturn);
            resources.ApplyResources(this.panelFormActionDuplicate, "panelFormActionDuplicate");
            this.panelFormActionDuplicate.Name = "panelFormActionDuplicate";
            // 
            // buttonPrint
            // 
            resources.ApplyResources(this.buttonPrint, "buttonPrint");
            this.buttonPrint.Name = "buttonPrint";
            this.toolTipTransaction.SetToolTip(this.buttonPrint, resources.GetString("buttonPrint.ToolTip"));
            this.buttonPrint.UseVisualStyleBackColor = true;
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // buttonCopy
            // 
            resources.ApplyResources(this.buttonCopy, "buttonCopy");
            this.buttonCopy.Name = "buttonCopy";
            this.toolTipTransaction.SetToolTip(this.buttonCopy, resources.GetString("buttonCopy.ToolTip"));
            this.buttonCopy.UseVisualStyleBackColor = true;
            this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
            // 
            // buttonReturn
            // 
            resources.ApplyResources(this.buttonReturn, "buttonReturn");
            this.buttonReturn.Name = "buttonReturn";
            this.toolTipTransaction.SetToolTip(this.buttonReturn, resources.GetString("buttonReturn.ToolTip"));
            this.buttonReturn.UseVisualStyleBackColor = true;
            this.buttonReturn.Click += new System.EventHandler(this.buttonReturn_Click);
            // 
            // panelFormAdditionalActions
            // 
            resources.ApplyResources(this.panelFormAdditionalActions, "panelFormAdditionalActions");
            this.panelFormAdditionalActions.Name = "panelFormAdditionalActions";
            // 
            // errorProviderEntity
            // 
            this.errorProviderEntity.ContainerControl = this;
            // 
            // FormTransaction
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.Controls.Add(this.panelListItems);
            this.Controls.Add(this.panelPayment);
            this.Controls.Add(this.panelFormActions);
            this.Controls.Add(this.panelStockSearch);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.panelTransaction);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.statusBar);
            this.Name = "FormTransaction";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormTransaction_FormClosing);
            this.Load += new System.EventHandler(this.FormTransaction_Load);
            this.statusBar.ResumeLayout(false);
            this.statusBar.PerformLayout();
            this.panelTransaction.ResumeLayout(false);
            this.tableLayoutPanelTransaction.ResumeLayout(false);
            this.tableLayoutPanelTransaction.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceCompany)).EndInit();
            this.tableLayoutPanelCell.ResumeLayout(false);
            this.tableLayoutPanelCell.PerformLayout();
            this.contextMenuStripOrderImport.ResumeLayout(false);
            this.panelSearchItems.ResumeLayout(false);
            this.tableLayoutPanelSearch.ResumeLayout(false);
            this.tableLayoutPanelSearch.PerformLayout();
            this.panelActionsSearchNew.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.panelPictureProcessing.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            this.panelStockSearch.ResumeLayout(false);
            this.panelFormActions.ResumeLayout(false);
            this.tableLayoutPanelFormSaveAction.ResumeLayout(false);
            this.panelFormSaveAction.ResumeLayout(false);
            this.panelFormActionDuplicate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceEntity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderEntity)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Filled by InitializeComponent and disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        protected System.Windows.Forms.StatusStrip statusBar;
        protected System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Written only by SetStatus and DisplayStatus.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel statusBarText;
        protected System.Windows.Forms.Panel panelListItems;
        protected System.Windows.Forms.Label labelFormTitle;
        private System.Windows.Forms.Panel panelPictureProcessing;
        protected System.Windows.Forms.Panel panelTransaction;
        protected System.Windows.Forms.Button buttonSearch;
        protected System.Windows.Forms.Panel panelSearchItems;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Filled by DisplayLogo; its image is disposed in Dispose.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBoxLogo;
        protected System.Windows.Forms.TextBox textBoxKeyword;
        protected System.Windows.Forms.ToolStripProgressBar toolStripProgressBarForm;
        protected System.Windows.Forms.Panel panelStockSearch;
        private System.Windows.Forms.Panel panelFormActions;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelSearch;
        protected System.Windows.Forms.BindingSource bindingSourceEntity;
        protected System.Windows.Forms.ErrorProvider errorProviderEntity;
        protected System.Windows.Forms.TableLayoutPanel tableLayoutPanelTransaction;
        protected System.Windows.Forms.TextBox textBoxCompany;
        protected System.Windows.Forms.TextBox textBoxAddress;
        protected System.Windows.Forms.TextBox textBoxCellNumber;
        protected System.Windows.Forms.Button buttonSave;
        protected System.Windows.Forms.Button buttonClose;
        protected System.Windows.Forms.Panel panelStockItem;
        /// <summary>
        /// Shared by the company, address and cell boxes; ResetCompanyControls replaces its
        /// DataSource.
        /// </summary>
        protected System.Windows.Forms.BindingSource bindingSourceCompany;
        protected System.Windows.Forms.Panel panelPayment;
        protected System.Windows.Forms.TextBox textBoxRemarks;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelFormSaveAction;
        private System.Windows.Forms.Panel panelFormSaveAction;
        /// <summary>
        /// Read-only by default; a double-click unlocks it and leaving it locks it again.
        /// </summary>
        protected System.Windows.Forms.TextBox textBoxRefNumber;
        protected System.Windows.Forms.TableLayoutPanel tableLayoutPanelCell;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Panel panelFormActionDuplicate;
        protected System.Windows.Forms.Button buttonPrint;
        protected System.Windows.Forms.Button buttonCopy;
        protected System.Windows.Forms.Button buttonReturn;
        private System.Windows.Forms.Panel panelFormAdditionalActions;
        private System.Windows.Forms.Button buttonNew;
        private System.Windows.Forms.Panel panelActionsSearchNew;
        protected System.Windows.Forms.Button buttonGetCompany;
        protected System.Windows.Forms.Button buttonCash;
        protected System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripOrderImport;
        private System.Windows.Forms.ToolStripMenuItem importOrderToolStripMenuItem;
        private System.Windows.Forms.ToolTip toolTipTransaction;

    }
}
