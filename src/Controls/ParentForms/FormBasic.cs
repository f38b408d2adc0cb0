/*
 * Builds a base window in code with a title panel, a fill panel for content and a status strip
 * reading "Ready."; inheriting windows report through SetStatus.
 */
using System;
using System.Windows.Forms;
using WindnTrees.ICRUDS;

namespace POSApplication.Controls.ParentForms
{
    /// <summary>
    /// A plain window with a title panel, a fill panel and a status bar.
    /// </summary>
    public class FormBasic : Form
    {
        private System.ComponentModel.IContainer components = null;

        protected Panel panelTop;
        protected Label labelFormTitle;
        protected Label labelBusinessName;
        protected Panel panelFill;
        protected StatusStrip statusBar;
        protected ToolStripStatusLabel statusBarText;

        public FormBasic()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows a status text, or the message of a service reply.
        /// </summary>
        protected void SetStatus(object status)
        {
            // Off the UI thread, the call is queued through BeginInvoke to rerun on the UI thread,
            // and this call returns at once.
            if (InvokeRequired)
                BeginInvoke(new ObjectParamDelegate(SetStatus), status);
            else
            {
                var actionMessage = status as ActionMessage;
                statusBarText.Text = actionMessage != null ? actionMessage.Message : Convert.ToString(status);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// panelFill is added before panelTop and statusBar because docking starts from the last
        /// added control, so the bars claim their edges first and panelFill takes the rest.
        /// </summary>
        private void InitializeComponent()
        {
            panelTop = new Panel { Dock = DockStyle.Top, Height = 70 };
            labelFormTitle = new Label { AutoSize = true, Location = new System.Drawing.Point(9, 9), Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Bold) };
            labelBusinessName = new Label { AutoSize = true, Anchor = AnchorStyles.Top | AnchorStyles.Right, Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Bold) };
            panelFill = new Panel { Dock = DockStyle.Fill };
            statusBar = new StatusStrip { SizingGrip = false };
            statusBarText = new ToolStripStatusLabel("Ready.");

            panelTop.Controls.Add(labelFormTitle);
            panelTop.Controls.Add(labelBusinessName);
            statusBar.Items.Add(statusBarText);
            Controls.Add(panelFill);
            Controls.Add(panelTop);
            Controls.Add(statusBar);
        }
    }
}
