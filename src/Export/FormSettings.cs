/*
 * Builds a fixed dialog with two labeled text boxes in a two-column table and an OK button; the
 * owner fills the boxes, shows the dialog and reads them back.
 */
using System.Windows.Forms;

namespace POSApplication.Export
{
    /// <summary>
    /// Shows and overrides the address of the export service.
    /// </summary>
    public class FormSettings : Form
    {
        /// <summary>
        /// Internal so the owner can read and write them; the boxes accept any text, so whoever
        /// reads them must parse the address and port.
        /// </summary>
        internal TextBox textBoxIPAddress;
        internal TextBox textBoxPort;
        private Button buttonOK;

        public FormSettings()
        {
            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 3, Padding = new Padding(8) };
            textBoxIPAddress = new TextBox { Dock = DockStyle.Fill, Name = "textBoxIPAddress" };
            textBoxPort = new TextBox { Dock = DockStyle.Fill, Name = "textBoxPort" };
            buttonOK = new Button { Text = "&OK", DialogResult = DialogResult.OK, Name = "buttonOK" };
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 35F));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 65F));
            layout.Controls.Add(new Label { Text = "IP Address", AutoSize = true }, 0, 0);
            layout.Controls.Add(textBoxIPAddress, 1, 0);
            layout.Controls.Add(new Label { Text = "Port", AutoSize = true }, 0, 1);
            layout.Controls.Add(textBoxPort, 1, 1);
            // OK sits in the value column of the third row and closes the dialog with
            // DialogResult.OK; there is no Cancel button, so closing the window gives Cancel.
            layout.Controls.Add(buttonOK, 1, 2);
            Controls.Add(layout);
            AcceptButton = buttonOK;
            ClientSize = new System.Drawing.Size(320, 120);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Settings";
        }
    }
}
