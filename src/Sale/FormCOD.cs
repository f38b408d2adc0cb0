/*
 * Builds a cash-on-delivery entry form on FormEntity with bound text boxes, a special-handling
 * check box and a city lookup box.
 */
using System.Windows.Forms;
using POSApplication.Controls.ParentForms;

namespace POSApplication.Sale
{
    /// <summary>
    /// Adds or edits a cash-on-delivery sale; the list window fills the city list.
    /// </summary>
    public class FormCOD : FormEntity
    {
        internal ComboBox comboBoxCity;

        public FormCOD(string title, EntityPersistanceState entityPersistanceState) : base(title, entityPersistanceState)
        {
            AddField("Consignee", new TextBox(), "Consignee");
            AddField("Reference", new TextBox(), "Reference");
            AddField("Product Detail", new TextBox(), "ProductDetail");
            AddField("Pieces", new TextBox(), "Pieces");
            AddField("Amount", new TextBox(), "Amount");
            AddField("Weight", new TextBox(), "Weight");
            // The fourth argument names the control property that is bound, here Checked.
            AddField("Special Handling", new CheckBox(), "SpecialHandling", "Checked");
            AddField("Service Type", new TextBox(), "ServiceType");
            AddField("Address", new TextBox(), "Address");
            // The city box is kept in an internal field so it stays reachable after construction.
            comboBoxCity = AddLookup("City", "City");
            AddField("Mobile", new TextBox(), "Mobile");
            AddField("Email", new TextBox(), "Email");
            AddField("Remarks", new TextBox(), "Remarks");
        }
    }
}
