/*
 * Entry form for a single expense type, with two text boxes bound through bindingSourceEntity to
 * the entity's Name and Description and laid out in a five-column, four-row table. Save first runs
 * ValidateForm. ValidateForm forces the title's Validating handler, so the error provider reflects
 * the current text. If any title error is set, the user sees a message box and base.Save is never
 * called. Reset clears both boxes and focuses the title, and it re-queues itself on the UI thread
 * when called from another thread.
 */
#pragma warning disable 1591

namespace POSApplication.List.ExpenseType
{
    public class FormExpenseType : POSApplication.Controls.ParentForms.FormEntity
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the controls and uses the base form's parameterless constructor.
        /// </summary>
        public FormExpenseType()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes the title and the persistence state to the base form, which defaults to Create;
        /// FormManageExpenseType passes Create from Add and Update from Edit.
        /// </summary>
        public FormExpenseType(string title, POSApplication.Controls.ParentForms.EntityPersistanceState entityPersistanceState = POSApplication.Controls.ParentForms.EntityPersistanceState.Create) : base(title, entityPersistanceState)
        {
            InitializeComponent();
        }

        private void ResetForm()
        {
            // Reset can be reached from a service reply handler, which runs off the UI thread, so
            // the call is queued with BeginInvoke and returns without waiting.
            if (this.InvokeRequired)
            {
                BeginInvoke(new WindnTrees.ICRUDS.NoParamDelegate(ResetForm));
            }
            else
            {
                this.textBoxTitle.Text = "";
                this.textBoxDescription.Text = "";
                this.textBoxTitle.Focus();
            }
        }

        /// <summary>
        /// Validates the title first, so an empty title is refused even when its box never lost
        /// focus, then reads the error that textBoxTitle_Validating sets.
        /// </summary>
        private bool ValidateForm()
        {
            textBoxTitle_Validating(this.textBoxTitle, new System.ComponentModel.CancelEventArgs());
            // The Validating handler clears the error with an empty string, so an empty error
            // means the title is accepted.
            if (string.IsNullOrEmpty(this.errorProviderEntity.GetError(this.textBoxTitle)))
            {
                return true;
            }
            else
                return false;
        }

        protected override void Save()
        {
            if (ValidateForm())
            {
                base.Save();
            }
            else
            {
                // The entity is not saved and the form stays open, so the user can correct the
                // title and save again.
                System.Windows.Forms.MessageBox.Show("Enter (select) correct input data to proceed.", POSApplication.Controls.StandardMessages.DefaultMsgBoxCaption, System.Windows.Forms.MessageBoxButtons.OK);
            }
        }

        public override void Reset()
        {
            ResetForm();
        }

        /// <summary>
        /// Only sets or clears the error icon and never sets e.Cancel, so focus may still leave the
        /// box. A title of spaces passes because only null or empty text is refused.
        /// </summary>
        private void textBoxTitle_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (string.IsNullOrEmpty(this.textBoxTitle.Text))
            {
                this.errorProviderEntity.SetError(this.textBoxTitle, "Enter title here.");
            }
            else
            {
                this.errorProviderEntity.SetError(this.textBoxTitle, "");
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxTitle = new System.Windows.Forms.TextBox();
            this.textBoxDescription = new System.Windows.Forms.TextBox();
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelDescription = new System.Windows.Forms.Label();
            this.panelBottom.SuspendLayout();
            this.panelFill.SuspendLayout();
            this.panelFormActions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceEntity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderEntity)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelFill
            // 
            this.panelFill.Controls.Add(this.tableLayoutPanel1);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.Controls.Add(this.textBoxTitle, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxDescription, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelTitle, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelDescription, 1, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(739, 330);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // textBoxTitle
            // 
            this.textBoxTitle.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceEntity, "Name", true));
            this.textBoxTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxTitle.Location = new System.Drawing.Point(223, 36);
            this.textBoxTitle.MaxLength = 100;
            this.textBoxTitle.Name = "textBoxTitle";
            this.textBoxTitle.Size = new System.Drawing.Size(289, 23);
            this.textBoxTitle.TabIndex = 0;
            this.textBoxTitle.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxTitle_Validating);
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceEntity, "Description", true));
            this.textBoxDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxDescription.Location = new System.Drawing.Point(223, 69);
            this.textBoxDescription.MaxLength = 200;
            this.textBoxDescription.Multiline = true;
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.Size = new System.Drawing.Size(289, 225);
            this.textBoxDescription.TabIndex = 1;
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Location = new System.Drawing.Point(76, 33);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(31, 17);
            this.labelTitle.TabIndex = 2;
            this.labelTitle.Text = "Title";
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSize = true;
            this.labelDescription.Location = new System.Drawing.Point(76, 66);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(69, 17);
            this.labelDescription.TabIndex = 3;
            this.labelDescription.Text = "Description";
            // 
            // FormExpenseType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.ClientSize = new System.Drawing.Size(739, 502);
            this.Name = "FormExpenseType";
            this.panelBottom.ResumeLayout(false);
            this.panelFill.ResumeLayout(false);
            this.panelFormActions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceEntity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderEntity)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TextBox textBoxTitle;
        private System.Windows.Forms.TextBox textBoxDescription;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelDescription;
    }
}
#pragma warning restore 1591
