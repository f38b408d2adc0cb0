using System;
using System.Windows.Forms;
using IDataAccess.Models;
using POSApplication.Controls.ParentForms;

namespace POSApplication.Token
{
    /// <summary>
    /// Issues or edits a token of the office the list window picked.
    /// </summary>
    public class FormStationToken : FormEntity
    {
        internal Guid m_CounterStationID;

        public FormStationToken(string title, EntityPersistanceState entityPersistanceState) : base(title, entityPersistanceState)
        {
            AddField("Attendant", new TextBox(), "Attendant");
            AddField("Legal ID", new TextBox(), "LegalID");
            AddField("Contact Number", new TextBox(), "ContactNumber");
            AddField("Address", new TextBox(), "Address");
            AddField("Reference", new TextBox(), "TokenReference");
            AddField("Description", new TextBox(), "Description");
            for (int i = 1; i <= 4; i++)
                AddField(string.Format("Measurement {0}", i), new TextBox(), string.Format("Measurement{0}", i));
        }

        /// <summary>
        /// The token belongs to the office the form was opened for.
        /// </summary>
        protected override void Save()
        {
            ((StationToken)bindingSourceEntity.Current).StationID = m_CounterStationID;
            base.Save();
        }
    }
}
