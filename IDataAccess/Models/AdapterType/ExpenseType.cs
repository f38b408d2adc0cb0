/*
 * Carries an expense type: Guid key, name, description, UserID string and RowVersion bytes.
 */
using System;

namespace IDataAccess.Models.AdapterType
{
    public class ExpenseType
    {
        public Guid UID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string UserID { get; set; }
        public byte[] RowVersion { get; set; }
    }
}
