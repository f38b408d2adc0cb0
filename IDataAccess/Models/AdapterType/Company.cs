/*
 * Carries one company record: a Guid key, legal name and code, contact details, the NTN and STRN
 * values, an address split into parts, a UserID string and RowVersion bytes. Every member is a
 * plain auto-property with no checks.
 */
using System;

namespace IDataAccess.Models.AdapterType
{
    public class Company
    {
        public Guid UID { get; set; }
        public string LegalName { get; set; }
        public string LegalCode { get; set; }
        public string Secretary { get; set; }
        public string Cell { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
        public string NTN { get; set; }
        public string STRN { get; set; }
        public string Description { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Country { get; set; }
        public string PostalCode { get; set; }
        public string UserID { get; set; }
        public byte[] RowVersion { get; set; }
    }
}
