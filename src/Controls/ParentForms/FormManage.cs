/*
 * Serves as the base list window, built in code: a keyword box with Search and New, page and
 * page-size pickers, Edit, Delete, Report and Close buttons, and a status strip with a progress
 * bar. The buttons call virtual hooks (Add, Edit, Delete, List) that inheriting forms override.
 * GenerateLists takes a record count, builds the page list and calls FormManager_OnListChange with
 * the shown page; UpdateList puts whatever records it is given into bindingSourceGridView. Status,
 * list and progress updates may come from worker threads and are marshalled with BeginInvoke, and
 * a one-second timer returns old status text to "Ready.".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WindnTrees.ICRUDS;

namespace POSApplication.Controls.ParentForms
{
    /// <summary>
    /// The list window: a keyword search, a grid filled page by page, the New, Edit, Delete,
    /// Report and Close actions, and a status bar. Inheriting forms talk to their service.
    /// </summary>
    public class FormManage : Form
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Seconds a status other than "Ready." stays before timerStatus_Tick resets it; with a
        /// one-second tick and a strict greater-than check, the reset lands between 5 and 6 seconds
        /// after the text was set.
        /// </summary>
        protected const int m_RefreshingPeriodInSecs = 5;
        /// <summary>
        /// When the current status was set; each tick measures the elapsed time from here.
        /// </summary>
        private DateTime m_StatusTime = DateTime.Now;
        /// <summary>
        /// True only while a status other than "Ready." is shown, so the timer resets nothing else.
        /// </summary>
        private bool m_RefreshStatus = false;
        /// <summary>
        /// Set while the page list is rebound so that any SelectedIndexChanged raised by the
        /// rebinding is ignored rather than loading a page.
        /// </summary>
        private bool m_GeneratingLists = false;
        /// <summary>
        /// Records per page; starts at 10, one of the comboBoxListSize choices, and is the divisor
        /// in GenerateLists.
        /// </summary>
        private int m_ListSize = 10;

        /// <summary>
        /// Raised with the item picked when the window serves as a picker.
        /// </summary>
        public event ObjectParamDelegate OnSelect;

        /// <summary>
        /// Raised with the reference of the item to open in another window.
        /// </summary>
        public event ActionDelegate OnAction;

        /// <summary>
        /// Protected, so inheriting forms can place their own controls in panelFilter and panelFill
        /// and change the buttons.
        /// </summary>
        protected Panel panelTop;
        protected Label labelFormTitle;
        protected Panel panelCriteria;
        protected Panel panelKeyword;
        /// <summary>
        /// Internal rather than protected, so other code in the same assembly can also read or set
        /// the keyword.
        /// </summary>
        internal TextBox textBoxKeyword;
        protected Panel panelSearchButton;
        protected Button buttonSearch;
        protected Panel panelNew;
        protected Button buttonNew;
        protected Panel panelFilter;
        protected Panel panelFill;
        protected Panel panelBottom;
        protected Panel panelFormActions;
        protected Button buttonEdit;
        protected Button buttonDelete;
        protected Button buttonReport;
        protected Button buttonClose;
        /// <summary>
        /// comboBoxListNumber shows the pages held in bindingSourceNavigator; comboBoxListSize
        /// offers the fixed sizes 10, 20, 50 and 100.
        /// </summary>
        protected ComboBox comboBoxListNumber;
        protected ComboBox comboBoxListSize;
        /// <summary>
        /// Holds the NavigatorItem list built by GenerateLists; its Current item is the page shown.
        /// </summary>
        protected BindingSource bindingSourceNavigator;
        /// <summary>
        /// Receives the records of the shown page from UpdateList.
        /// </summary>
        protected BindingSource bindingSourceGridView;
        protected StatusStrip statusBar;
        protected ToolStripStatusLabel statusBarText;
        protected ToolStripProgressBar toolStripProgressBarForm;
        /// <summary>
        /// Ticks every second from construction until the form starts closing, driving the status
        /// reset.
        /// </summary>
        private Timer timerStatus;

        public FormManage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The page shown, 1 when there is no page list yet.
        /// </summary>
        protected int ListNumber
        {
            // With an empty or unset page list Current is null, so page 1 is used; after
            // DisplayRecordsCountAndResetNavigation this reads 1.
            get { return bindingSourceNavigator.Current == null ? 1 : ((NavigatorItem)bindingSourceNavigator.Current).ListNumber; }
        }

        /// <summary>
        /// Records a page.
        /// </summary>
        public int ListSize
        {
            get { return m_ListSize; }
            // Setting this also shows the value in comboBoxListSize but raises no
            // FormManager_OnSizeChange, since SelectionChangeCommitted fires only on a user's
            // pick.
            set
            {
                m_ListSize = value;
                comboBoxListSize.Text = value.ToString();
            }
        }

        /// <summary>
        /// Runs on New; empty here, so New does nothing until an inheriting form overrides it.
        /// </summary>
        protected virtual void Add(object argument = null)
        {
        }

        /// <summary>
        /// Hands the reference on to whoever opens the item.
        /// </summary>
        protected virtual void Edit(object argument = null)
        {
            // FormAction carries this form's Name; the Edit button passes no argument, so
            // ActionArgument is null unless an override supplies one, and with no subscriber the
            // call does nothing.
            OnAction?.Invoke(this, new ActionEventArgument { ActionType = ActionType.Update, FormAction = Name, ActionArgument = argument });
        }

        /// <summary>
        /// Runs on Delete; empty until overridden.
        /// </summary>
        protected virtual void Delete(object argument = null)
        {
        }

        /// <summary>
        /// Runs on Search; empty until overridden, so Search has no effect on this base form.
        /// </summary>
        protected virtual void List(object argument = null)
        {
        }

        /// <summary>
        /// Called with the page number at the end of GenerateLists and whenever another page is
        /// picked; empty here.
        /// </summary>
        protected virtual void FormManager_OnListChange(object listNumber)
        {
        }

        /// <summary>
        /// Called after the user commits a size; m_ListSize already holds it, but the page list is
        /// not rebuilt here.
        /// </summary>
        protected virtual void FormManager_OnSizeChange(object listSize)
        {
        }

        /// <summary>
        /// Inspect things on inheriting forms.
        /// </summary>
        protected virtual void OnFormClosing()
        {
        }

        /// <summary>
        /// Shows the records of a page in the grid.
        /// </summary>
        protected virtual void UpdateList(List<object> contentObjectList)
        {
            // Off the UI thread the call is queued to rerun there; replacing DataSource rebinds
            // everything bound to bindingSourceGridView.
            if (InvokeRequired)
                BeginInvoke(new ListParamDelegate(UpdateList), new object[] { contentObjectList });
            else
                bindingSourceGridView.DataSource = contentObjectList;
        }

        /// <summary>
        /// Builds the page list from the record count and shows the first page.
        /// </summary>
        protected void GenerateLists(object listTotal)
        {
            // Off the UI thread the call is requeued and this run returns, so every step below
            // runs on the UI thread.
            if (InvokeRequired)
            {
                BeginInvoke(new ObjectParamDelegate(GenerateLists), listTotal);
                return;
            }
            int total = Convert.ToInt32(listTotal);
            // Ceiling division with at least one page: 25 records at size 10 give (25 + 9) / 10 =
            // 3 pages, and 0 records still give 1.
            int pages = Math.Max(1, (total + ListSize - 1) / ListSize);
            // The flag makes comboBoxListNumber_SelectedIndexChanged skip events raised by the
            // rebinding, so the page is loaded once, by the call at the end.
            m_GeneratingLists = true;
            // Pages are numbered from 1, so page 1, the first item, becomes Current after the
            // rebinding.
            bindingSourceNavigator.DataSource = Enumerable.Range(1, pages).Select(n => new NavigatorItem { ListNumber = n }).ToList();
            // Makes the combo show each item's ListNumber rather than the object's ToString text.
            comboBoxListNumber.DisplayMember = "ListNumber";
            m_GeneratingLists = false;
            // StandardMessages.TotalRecords is used as a format string with the count as its one
            // argument.
            SetStatus(string.Format(StandardMessages.TotalRecords, total));
            // Loads the page that is now Current, page 1, through the hook.
            FormManager_OnListChange(ListNumber);
        }

        /// <summary>
        /// Shows a record count that is not paged, and empties the page list.
        /// </summary>
        protected void DisplayRecordsCountAndResetNavigation(int count)
        {
            // Same guard as in GenerateLists, so emptying the page list loads no page.
            m_GeneratingLists = true;
            // Afterwards Current is null, so ListNumber reads 1 and page picks no longer call the
            // hook.
            bindingSourceNavigator.DataSource = new List<NavigatorItem>();
            m_GeneratingLists = false;
            SetStatus(string.Format(StandardMessages.TotalRecords, count));
        }

        /// <summary>
        /// Raises OnSelect with the picked item.
        /// </summary>
        protected void NotifySelection(object item)
        {
            // With no subscriber nothing happens.
            OnSelect?.Invoke(item);
        }

        protected void ShowProcessing()
        {
            if (InvokeRequired)
                BeginInvoke(new NoParamDelegate(ShowProcessing));
            else
            {
                // The bar is held at a fixed 30 as a busy sign; it does not track real progress.
                toolStripProgressBarForm.Value = 30;
                toolStripProgressBarForm.Visible = true;
            }
        }

        /// <summary>
        /// Calls do not nest: one hide ends any number of earlier shows.
        /// </summary>
        protected void HideProcessing()
        {
            if (InvokeRequired)
                BeginInvoke(new NoParamDelegate(HideProcessing));
            else
            {
                toolStripProgressBarForm.Value = 0;
                toolStripProgressBarForm.Visible = false;
            }
        }

        /// <summary>
        /// Shows a status text; any text but "Ready." returns to "Ready." after a few seconds.
        /// </summary>
        protected void SetStatus(object status)
        {
            if (InvokeRequired)
                BeginInvoke(new ObjectParamDelegate(SetStatus), status);
            else
            {
                // status must be a string; DisplayStatus turns other values into one first.
                statusBarText.Text = (string)status;
                // The check ignores case, so "ready." also counts as idle and is never reset; any
                // other text, such as "Saved", sets the flag.
                m_RefreshStatus = !((string)status).ToUpper().Equals("READY.");
                // Restarts the timeout, so a new message gets its full period even if the old one
                // was about to clear.
                m_StatusTime = DateTime.Now;
            }
        }

        /// <summary>
        /// Shows the message of a service reply.
        /// </summary>
        protected void DisplayStatus(object statusMessage)
        {
            // Unwraps ActionMessage replies to their Message; anything else goes through
            // Convert.ToString, which turns null into an empty string.
            var actionMessage = statusMessage as ActionMessage;
            SetStatus(actionMessage != null ? actionMessage.Message : Convert.ToString(statusMessage));
        }

        private void timerStatus_Tick(object sender, EventArgs e)
        {
            // Resetting through SetStatus with "Ready." clears m_RefreshStatus, so later ticks do
            // nothing until another message arrives.
            if (m_RefreshStatus && (DateTime.Now - m_StatusTime).TotalSeconds > m_RefreshingPeriodInSecs)
                SetStatus("Ready.");
        }

        private void comboBoxListNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips changes during a rebind and when the page list is empty, so only a real move
            // to another page loads it.
            if (!m_GeneratingLists && bindingSourceNavigator.Current != null)
                FormManager_OnListChange(ListNumber);
        }

        private void comboBoxListSize_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The picked item is always one of the four numeric strings in the drop-down list, so
            // int.Parse gets a number here; the page list itself is left as it was.
            m_ListSize = int.Parse((string)comboBoxListSize.SelectedItem);
            FormManager_OnSizeChange(ListSize);
        }

        private void FormManage_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops the status timer before the closing hook runs.
            timerStatus.Stop();
            OnFormClosing();
        }

        /// <summary>
        /// components owns the two binding sources and the timer, so disposing it releases them
        /// too.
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
        /// panelFill is added first and statusBar last because docking runs from the last added
        /// control: the status strip and bottom panel take the bottom, the top, criteria and filter
        /// panels stack at the top, and panelFill fills the rest. The timer starts at construction,
        /// not when the window is shown.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            panelTop = new Panel { Dock = DockStyle.Top, Height = 44 };
            labelFormTitle = new Label { AutoSize = true, Location = new System.Drawing.Point(9, 9), Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Bold) };
            panelCriteria = new Panel { Dock = DockStyle.Top, Height = 32, Padding = new Padding(4) };
            panelKeyword = new Panel { Dock = DockStyle.Fill };
            textBoxKeyword = new TextBox { Dock = DockStyle.Fill, Name = "textBoxKeyword" };
            panelSearchButton = new Panel { Dock = DockStyle.Right, Width = 84 };
            buttonSearch = new Button { Text = "&Search", Dock = DockStyle.Fill, Name = "buttonSearch" };
            panelNew = new Panel { Dock = DockStyle.Right, Width = 84 };
            buttonNew = new Button { Text = "&New", Dock = DockStyle.Fill, Name = "buttonNew" };
            panelFilter = new Panel { Dock = DockStyle.Top, Height = 44 };
            panelFill = new Panel { Dock = DockStyle.Fill };
            panelBottom = new Panel { Dock = DockStyle.Bottom, Height = 36 };
            panelFormActions = new Panel { Dock = DockStyle.Fill, Padding = new Padding(4) };
            buttonEdit = new Button { Text = "&Edit", Dock = DockStyle.Left, Name = "buttonEdit" };
            buttonDelete = new Button { Text = "&Delete", Dock = DockStyle.Left, Name = "buttonDelete" };
            buttonReport = new Button { Text = "&Report", Dock = DockStyle.Left, Visible = false, Name = "buttonReport" };
            buttonClose = new Button { Text = "&Close", Dock = DockStyle.Right, Name = "buttonClose" };
            comboBoxListNumber = new ComboBox { Dock = DockStyle.Right, Width = 70, DropDownStyle = ComboBoxStyle.DropDownList, Name = "comboBoxListNumber" };
            comboBoxListSize = new ComboBox { Dock = DockStyle.Right, Width = 60, DropDownStyle = ComboBoxStyle.DropDownList, Name = "comboBoxListSize" };
            bindingSourceNavigator = new BindingSource(components);
            bindingSourceGridView = new BindingSource(components);
            statusBar = new StatusStrip { SizingGrip = false };
            statusBarText = new ToolStripStatusLabel("Ready.");
            toolStripProgressBarForm = new ToolStripProgressBar { Visible = false };
            timerStatus = new Timer(components) { Interval = 1000 };

            panelTop.Controls.Add(labelFormTitle);
            panelKeyword.Controls.Add(textBoxKeyword);
            panelSearchButton.Controls.Add(buttonSearch);
            panelNew.Controls.Add(buttonNew);
            panelCriteria.Controls.Add(panelKeyword);
            panelCriteria.Controls.Add(panelSearchButton);
            panelCriteria.Controls.Add(panelNew);
            comboBoxListSize.Items.AddRange(new object[] { "10", "20", "50", "100" });
            comboBoxListNumber.DataSource = bindingSourceNavigator;
            panelFormActions.Controls.Add(buttonReport);
            panelFormActions.Controls.Add(buttonDelete);
            panelFormActions.Controls.Add(buttonEdit);
            panelFormActions.Controls.Add(comboBoxListNumber);
            panelFormActions.Controls.Add(comboBoxListSize);
            panelFormActions.Controls.Add(buttonClose);
            panelBottom.Controls.Add(panelFormActions);
            statusBar.Items.AddRange(new ToolStripItem[] { statusBarText, toolStripProgressBarForm });

            buttonNew.Click += (s, e) => Add();
            buttonEdit.Click += (s, e) => Edit();
            buttonDelete.Click += (s, e) => Delete();
            buttonSearch.Click += (s, e) => List();
            buttonClose.Click += (s, e) => Close();
            comboBoxListNumber.SelectedIndexChanged += comboBoxListNumber_SelectedIndexChanged;
            comboBoxListSize.SelectionChangeCommitted += comboBoxListSize_SelectionChangeCommitted;
            timerStatus.Tick += timerStatus_Tick;
            FormClosing += FormManage_FormClosing;

            ClientSize = new System.Drawing.Size(982, 683);
            Controls.Add(panelFill);
            Controls.Add(panelFilter);
            Controls.Add(panelCriteria);
            Controls.Add(panelTop);
            Controls.Add(panelBottom);
            Controls.Add(statusBar);
            timerStatus.Start();
        }
    }
}
