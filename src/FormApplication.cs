using System;
using System.Windows.Forms;
using POSApplication.Controls.ParentForms;

namespace POSApplication
{
    /// <summary>
    /// The main window: the MDI parent of every form of the application.
    /// </summary>
    public class FormApplication : Form
    {
        internal MenuStrip menuStripMain;
        internal ToolStripMenuItem fileToolStripMenuItem;
        internal ToolStripMenuItem exitToolStripMenuItem;
        internal ToolStripMenuItem windowToolStripMenuItem;
        internal StatusStrip statusStripMain;
        internal ToolStripStatusLabel toolStripStatusLabelMain;

        public FormApplication()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows a child window inside the main window.
        /// </summary>
        internal Form ShowChild(Form form)
        {
            form.MdiParent = this;
            form.Show();
            return form;
        }

        /// <summary>
        /// Opens the report the object describes in a report window.
        /// </summary>
        public void DisplayReport(FormApplicationReportObject reportObject)
        {
            ShowChild(new FormReport(null, reportObject.m_ReportPath, reportObject.m_ReportDatasources, reportObject.m_ReportParameters, reportObject.m_LineRecords));
        }

        private void InitializeComponent()
        {
            menuStripMain = new MenuStrip();
            fileToolStripMenuItem = new ToolStripMenuItem("&File");
            exitToolStripMenuItem = new ToolStripMenuItem("E&xit", null, (s, e) => Close());
            windowToolStripMenuItem = new ToolStripMenuItem("&Window");
            statusStripMain = new StatusStrip();
            toolStripStatusLabelMain = new ToolStripStatusLabel("Ready.");

            fileToolStripMenuItem.DropDownItems.Add(exitToolStripMenuItem);
            menuStripMain.Items.AddRange(new ToolStripItem[] { fileToolStripMenuItem, windowToolStripMenuItem });
            menuStripMain.MdiWindowListItem = windowToolStripMenuItem;
            statusStripMain.Items.Add(toolStripStatusLabelMain);

            IsMdiContainer = true;
            MainMenuStrip = menuStripMain;
            Controls.Add(statusStripMain);
            Controls.Add(menuStripMain);
            ClientSize = new System.Drawing.Size(1024, 700);
            StartPosition = FormStartPosition.CenterScreen;
            Text = POSApplication.Controls.StandardMessages.DefaultMsgBoxCaption;
        }
    }
}
