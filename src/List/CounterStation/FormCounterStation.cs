/*
 * Builds a counter station entry form on FormEntity: text boxes for its fields, four measurement
 * pairs and a check box.
 */
using System.Windows.Forms;
using POSApplication.Controls.ParentForms;

namespace POSApplication.List.CounterStation
{
    /// <summary>
    /// Adds or edits a counter station.
    /// </summary>
    public class FormCounterStation : FormEntity
    {
        public FormCounterStation(string title, EntityPersistanceState entityPersistanceState) : base(title, entityPersistanceState)
        {
            AddField("Title", new TextBox(), "Title");
            AddField("Counter", new TextBox(), "CounterTitle");
            AddField("Description", new TextBox(), "Description");
            AddField("Fee", new TextBox(), "Fee");
            AddField("Token Limit", new TextBox(), "TokenLimit");
            AddField("Token Limit Note", new TextBox(), "TokenLimitNote");
            // For i = 1 this adds "Measurement 1", bound to Measurement1Title, and "Measurement 1
            // Unit", bound to Measurement1Unit; the loop makes eight fields, up to
            // Measurement4Unit.
            for (int i = 1; i <= 4; i++)
            {
                AddField(string.Format("Measurement {0}", i), new TextBox(), string.Format("Measurement{0}Title", i));
                AddField(string.Format("Measurement {0} Unit", i), new TextBox(), string.Format("Measurement{0}Unit", i));
            }
            // The fourth argument names the control property that is bound, here the check box's
            // Checked.
            AddField("Measurements", new CheckBox(), "EnableMeasurements", "Checked");
        }
    }
}
