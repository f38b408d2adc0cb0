using System;
using System.Windows.Forms;
using WindnTrees.ICRUDS;

namespace POSApplication.Controls.ParentForms
{
    /// <summary>
    /// The edit window of one entity, bound through BindingSource. Save raises OnSave with the
    /// entity and whether it is created or updated; the list window that opened it saves it.
    /// </summary>
    public class FormEntity : Form
    {
        private System.ComponentModel.IContainer components = null;

        public event DelegateSaveEntity OnSave;

        protected Panel panelTop;
        protected Label labelFormTitle;
        protected Panel panelFill;
        protected TableLayoutPanel tableLayoutPanelFields;
        protected Panel panelBottom;
        protected Panel panelFormActions;
        protected Button buttonSave;
        protected Button buttonClose;
        protected StatusStrip statusBar;
        protected ToolStripStatusLabel statusBarText;
        protected BindingSource bindingSourceEntity;
        protected ErrorProvider errorProviderEntity;

        /// <summary>
        /// Persistance state of the entity.
        /// </summary>
        protected EntityPersistanceState EntityPersistanceState { get; set; }

        public FormEntity()
        {
            InitializeComponent();
        }

        public FormEntity(string title, EntityPersistanceState entityPersistanceState = EntityPersistanceState.Create)
        {
            InitializeComponent();
            Text = string.Format("{0} Form", title);
            labelFormTitle.Text = title;
            EntityPersistanceState = entityPersistanceState;
        }

        /// <summary>
        /// The binding source of the entity the form edits.
        /// </summary>
        public BindingSource BindingSource
        {
            get { return bindingSourceEntity; }
        }

        /// <summary>
        /// Raises OnSave with the entity.
        /// </summary>
        protected virtual void Save()
        {
            bindingSourceEntity.EndEdit();
            DisplayStatus(StandardMessages.Saving);
            OnSave?.Invoke(bindingSourceEntity.Current, new EntityPersistanceEventArgument { EntityPersistanceState = EntityPersistanceState });
        }

        /// <summary>
        /// Readies the form for the next entity after a save: a new one in create mode.
        /// </summary>
        public virtual void Reset()
        {
            if (InvokeRequired)
                BeginInvoke(new NoParamDelegate(Reset));
            else if (EntityPersistanceState == EntityPersistanceState.Create && bindingSourceEntity.Current != null)
                bindingSourceEntity.DataSource = Activator.CreateInstance(bindingSourceEntity.Current.GetType());
        }

        /// <summary>
        /// Shows a status text, or the message of a service reply.
        /// </summary>
        public void DisplayStatus(object statusMessage)
        {
            if (InvokeRequired)
                BeginInvoke(new ObjectParamDelegate(DisplayStatus), statusMessage);
            else
            {
                var actionMessage = statusMessage as ActionMessage;
                statusBarText.Text = actionMessage != null ? actionMessage.Message : Convert.ToString(statusMessage);
            }
        }

        /// <summary>
        /// Adds a labelled field to the form, bound to the property of the entity.
        /// </summary>
        protected T AddField<T>(string label, T control, string property, string controlProperty = "Text") where T : Control
        {
            int row = tableLayoutPanelFields.RowCount++;
            tableLayoutPanelFields.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tableLayoutPanelFields.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
            control.Dock = DockStyle.Fill;
            if (property != null)
            {
                control.Name = property;
                control.DataBindings.Add(new Binding(controlProperty, bindingSourceEntity, property, true));
            }
            tableLayoutPanelFields.Controls.Add(control, 1, row);
            return control;
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            ValidateChildren();
            Save();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            panelTop = new Panel { Dock = DockStyle.Top, Height = 44 };
            labelFormTitle = new Label { AutoSize = true, Location = new System.Drawing.Point(9, 9), Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Bold) };
            panelFill = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
            tableLayoutPanelFields = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2, Padding = new Padding(8) };
            panelBottom = new Panel { Dock = DockStyle.Bottom, Height = 36 };
            panelFormActions = new Panel { Dock = DockStyle.Fill, Padding = new Padding(4) };
            buttonSave = new Button { Text = "&Save", Dock = DockStyle.Right, Name = "buttonSave" };
            buttonClose = new Button { Text = "&Close", Dock = DockStyle.Right, Name = "buttonClose", CausesValidation = false };
            statusBar = new StatusStrip { SizingGrip = false };
            statusBarText = new ToolStripStatusLabel("Ready.");
            bindingSourceEntity = new BindingSource(components);
            errorProviderEntity = new ErrorProvider(components) { ContainerControl = this, DataSource = null };

            panelTop.Controls.Add(labelFormTitle);
            tableLayoutPanelFields.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            tableLayoutPanelFields.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 70F));
            panelFill.Controls.Add(tableLayoutPanelFields);
            panelFormActions.Controls.Add(buttonSave);
            panelFormActions.Controls.Add(buttonClose);
            panelBottom.Controls.Add(panelFormActions);
            statusBar.Items.Add(statusBarText);

            buttonSave.Click += buttonSave_Click;
            buttonClose.Click += (s, e) => Close();

            ClientSize = new System.Drawing.Size(640, 480);
            Controls.Add(panelFill);
            Controls.Add(panelTop);
            Controls.Add(panelBottom);
            Controls.Add(statusBar);
        }
    }
}
