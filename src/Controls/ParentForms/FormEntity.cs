using System;
using System.Collections.Generic;
using System.Reflection;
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
        /// The lists the list window fills, each with the entity's property that names its item.
        /// </summary>
        private readonly Dictionary<ComboBox, string> m_Lookups = new Dictionary<ComboBox, string>();

        /// <summary>
        /// A copy of the entity the window was shown with, before any edit.
        /// </summary>
        private object m_Blank;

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
        /// Readies the form for the next entity after a save: in create mode a new one, with the
        /// values the list window gave the first (dates, station).
        /// </summary>
        public virtual void Reset()
        {
            if (InvokeRequired)
                BeginInvoke(new NoParamDelegate(Reset));
            else if (EntityPersistanceState == EntityPersistanceState.Create && m_Blank != null)
                bindingSourceEntity.DataSource = Copy(m_Blank);
        }

        /// <summary>
        /// Keeps a copy of the entity for Reset and shows the entity's own item in each list.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            object entity = bindingSourceEntity.Current;
            if (entity == null)
                return;
            m_Blank = Copy(entity);
            foreach (var lookup in m_Lookups)
            {
                var value = entity.GetType().GetProperty(lookup.Value).GetValue(entity, null) as string;
                int index = value == null ? -1 : lookup.Key.FindStringExact(value);
                if (index >= 0)
                    lookup.Key.SelectedIndex = index;
            }
        }

        private static object Copy(object entity)
        {
            return typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(entity, null);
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

        /// <summary>
        /// Adds a list the list window fills; the item shown is the one whose text is the value of
        /// the entity's property.
        /// </summary>
        protected ComboBox AddLookup(string label, string property)
        {
            var comboBox = AddField(label, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, null);
            m_Lookups[comboBox] = property;
            return comboBox;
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
