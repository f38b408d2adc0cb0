/*
 * Builds a fixed modal dialog with two radio choices and OK and Cancel buttons; the caller shows
 * it and reads which choice is checked.
 */
using System.Windows.Forms;

namespace POSApplication.Controls.ParentForms
{
    /// <summary>
    /// Asks which report to print: the list as shown, or the detail with items and payments.
    /// </summary>
    public class FormReportSelector : Form
    {
        /// <summary>
        /// Internal so the caller can read Checked after the dialog closes; List starts checked, so
        /// pressing OK without a change chooses the list report.
        /// </summary>
        internal RadioButton radioButtonNormal;
        internal RadioButton radioButtonDetail;
        private Button buttonOK;
        private Button buttonCancel;

        public FormReportSelector()
        {
            radioButtonNormal = new RadioButton { Text = "&List", Checked = true, AutoSize = true, Location = new System.Drawing.Point(16, 12), Name = "radioButtonNormal" };
            radioButtonDetail = new RadioButton { Text = "&Detail with items and payments", AutoSize = true, Location = new System.Drawing.Point(16, 36), Name = "radioButtonDetail" };
            // Each button's DialogResult closes the dialog with that result, and AcceptButton and
            // CancelButton map Enter and Escape to these buttons.
            buttonOK = new Button { Text = "&OK", DialogResult = DialogResult.OK, Location = new System.Drawing.Point(112, 68), Name = "buttonOK" };
            buttonCancel = new Button { Text = "&Cancel", DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(196, 68), Name = "buttonCancel" };
            Controls.AddRange(new Control[] { radioButtonNormal, radioButtonDetail, buttonOK, buttonCancel });
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new System.Drawing.Size(284, 104);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Report";
        }
    }
}
