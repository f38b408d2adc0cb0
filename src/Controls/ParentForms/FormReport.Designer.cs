namespace POSApplication.Controls.ParentForms
{
    partial class FormReport
    {
        protected System.Windows.Forms.Panel panelFill;
        protected System.Windows.Forms.StatusStrip statusBar;
        private System.Windows.Forms.ToolStripStatusLabel statusBarText;
        protected System.Windows.Forms.ToolStripProgressBar toolStripProgressBarForm;
        protected System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Panel panelPictureProcessing;
        private System.Windows.Forms.PictureBox pictureBoxLogo;
        private System.Windows.Forms.Label label1;
        protected System.Windows.Forms.Label labelFormTitle;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewerControl;
        protected System.Windows.Forms.Label labelBusinessName;
        private System.Windows.Forms.Panel panelActions;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Button buttonReset;
        private System.Windows.Forms.Button buttonPrint;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The status timer would keep calling the closed form.
                StopStatusTimer();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormReport));
            this.panelFill = new System.Windows.Forms.Panel();
            this.reportViewerControl = new Microsoft.Reporting.WinForms.ReportViewer();
            this.panelActions = new System.Windows.Forms.Panel();
            this.buttonReset = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.statusBar = new System.Windows.Forms.StatusStrip();
            this.statusBarText = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBarForm = new System.Windows.Forms.ToolStripProgressBar();
            this.panelTop = new System.Windows.Forms.Panel();
            this.labelBusinessName = new System.Windows.Forms.Label();
            this.panelPictureProcessing = new System.Windows.Forms.Panel();
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.labelFormTitle = new System.Windows.Forms.Label();
            this.buttonPrint = new System.Windows.Forms.Button();
            this.panelFill.SuspendLayout();
            this.panelActions.SuspendLayout();
            this.statusBar.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.panelPictureProcessing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // panelFill
            // 
            this.panelFill.Controls.Add(this.reportViewerControl);
            this.panelFill.Controls.Add(this.panelActions);
            this.panelFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFill.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Bold);
            this.panelFill.Location = new System.Drawing.Point(0, 70);
            this.panelFill.Name = "panelFill";
            this.panelFill.Size = new System.Drawing.Size(600, 274);
            this.panelFill.TabIndex = 6;
            // 
            // reportViewerControl
            // 
            this.reportViewerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportViewerControl.LocalReport.EnableExternalImages = true;
            this.reportViewerControl.Location = new System.Drawing.Point(0, 0);
            this.reportViewerControl.Margin = new System.Windows.Forms.Padding(2);
            this.reportViewerControl.Name = "reportViewerControl";
            this.reportViewerControl.ServerReport.BearerToken = null;
            this.reportViewerControl.Size = new System.Drawing.Size(600, 234);
            this.reportViewerControl.TabIndex = 0;
            this.reportViewerControl.RenderingComplete += new Microsoft.Reporting.WinForms.RenderingCompleteEventHandler(this.reportViewerControl_RenderingComplete);
            // 
            // panelActions
            // 
            this.panelActions.Controls.Add(this.buttonPrint);
            this.panelActions.Controls.Add(this.buttonReset);
            this.panelActions.Controls.Add(this.buttonClose);
            this.panelActions.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelActions.Location = new System.Drawing.Point(0, 234);
            this.panelActions.Name = "panelActions";
            this.panelActions.Size = new System.Drawing.Size(600, 40);
            this.panelActions.TabIndex = 1;
            // 
            // buttonReset
            // 
            this.buttonReset.Location = new System.Drawing.Point(3, 14);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new System.Drawing.Size(75, 23);
            this.buttonReset.TabIndex = 0;
            this.buttonReset.Text = "&Reset";
            this.buttonReset.UseVisualStyleBackColor = true;
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(522, 14);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 2;
            this.buttonClose.Text = "&Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // statusBar
            // 
            this.statusBar.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusBarText,
            this.toolStripProgressBarForm});
            this.statusBar.Location = new System.Drawing.Point(0, 344);
            this.statusBar.Name = "statusBar";
            this.statusBar.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
            this.statusBar.Size = new System.Drawing.Size(600, 22);
            this.statusBar.SizingGrip = false;
            this.statusBar.TabIndex = 8;
            this.statusBar.Text = "Ready.";
            // 
            // statusBarText
            // 
            this.statusBarText.Name = "statusBarText";
            this.statusBarText.Size = new System.Drawing.Size(42, 17);
            this.statusBarText.Text = "Ready.";
            // 
            // toolStripProgressBarForm
            // 
            this.toolStripProgressBarForm.Name = "toolStripProgressBarForm";
            this.toolStripProgressBarForm.Size = new System.Drawing.Size(75, 16);
            this.toolStripProgressBarForm.Visible = false;
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.labelBusinessName);
            this.panelTop.Controls.Add(this.panelPictureProcessing);
            this.panelTop.Controls.Add(this.label1);
            this.panelTop.Controls.Add(this.labelFormTitle);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(600, 70);
            this.panelTop.TabIndex = 7;
            // 
            // labelBusinessName
            // 
            this.labelBusinessName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelBusinessName.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Bold);
            this.labelBusinessName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelBusinessName.Location = new System.Drawing.Point(340, 6);
            this.labelBusinessName.Name = "labelBusinessName";
            this.labelBusinessName.Size = new System.Drawing.Size(174, 58);
            this.labelBusinessName.TabIndex = 7;
            this.labelBusinessName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // panelPictureProcessing
            // 
            this.panelPictureProcessing.BackColor = System.Drawing.Color.Transparent;
            this.panelPictureProcessing.Controls.Add(this.pictureBoxLogo);
            this.panelPictureProcessing.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelPictureProcessing.Location = new System.Drawing.Point(517, 0);
            this.panelPictureProcessing.Name = "panelPictureProcessing";
            this.panelPictureProcessing.Size = new System.Drawing.Size(83, 68);
            this.panelPictureProcessing.TabIndex = 5;
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxLogo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBoxLogo.Location = new System.Drawing.Point(3, 6);
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.Size = new System.Drawing.Size(72, 52);
            this.pictureBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxLogo.TabIndex = 3;
            this.pictureBoxLogo.TabStop = false;
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(0, 68);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(600, 2);
            this.label1.TabIndex = 4;
            this.label1.Text = "label1";
            // 
            // labelFormTitle
            // 
            this.labelFormTitle.AutoSize = true;
            this.labelFormTitle.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Bold);
            this.labelFormTitle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelFormTitle.Location = new System.Drawing.Point(9, 9);
            this.labelFormTitle.Name = "labelFormTitle";
            this.labelFormTitle.Size = new System.Drawing.Size(69, 25);
            this.labelFormTitle.TabIndex = 0;
            this.labelFormTitle.Text = "Report";
            // 
            // buttonPrint
            // 
            this.buttonPrint.Location = new System.Drawing.Point(84, 14);
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.Size = new System.Drawing.Size(75, 23);
            this.buttonPrint.TabIndex = 1;
            this.buttonPrint.Text = "&Print";
            this.buttonPrint.UseVisualStyleBackColor = true;
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // FormReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(600, 366);
            this.Controls.Add(this.panelFill);
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.panelTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "FormReport";
            this.Text = "Report Form";
            this.Load += new System.EventHandler(this.FormReport_Load);
            this.panelFill.ResumeLayout(false);
            this.panelActions.ResumeLayout(false);
            this.statusBar.ResumeLayout(false);
            this.statusBar.PerformLayout();
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.panelPictureProcessing.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
