/*
 * Builds a company entry form on FormEntity, with one labeled control per company property and the
 * city as a lookup box.
 */
using System.Windows.Forms;
using POSApplication.Controls.ParentForms;

namespace POSApplication.List.Company
{
    /// <summary>
    /// Adds or edits a company; the list window fills the city list.
    /// </summary>
    public class FormCompany : FormEntity
    {
        internal ComboBox comboBoxCity;

        public FormCompany(string title, EntityPersistanceState entityPersistanceState) : base(title, entityPersistanceState)
        {
            // The third argument names the entity property each text box is bound to, here
            // LegalName and LegalCode behind the Name and Code labels.
            AddField("Name", new TextBox(), "LegalName");
            AddField("Code", new TextBox(), "LegalCode");
            AddField("Secretary", new TextBox(), "Secretary");
            AddField("Cell", new TextBox(), "Cell");
            AddField("Phone", new TextBox(), "Phone");
            AddField("Email", new TextBox(), "Email");
            AddField("NTN", new TextBox(), "NTN");
            AddField("STRN", new TextBox(), "STRN");
            AddField("Description", new TextBox(), "Description");
            AddField("Address", new TextBox(), "Address");
            // The lookup box is kept in an internal field so code outside this form can reach it
            // after construction.
            comboBoxCity = AddLookup("City", "City");
            AddField("State", new TextBox(), "State");
            AddField("Country", new TextBox(), "Country");
            AddField("Postal Code", new TextBox(), "PostalCode");
        }
    }
}
