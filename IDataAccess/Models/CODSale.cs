/*
 * Carries one COD record: Guid key, two times, consignee, reference and product detail, a piece
 * count, amount and weight, a special handling flag, service type, address and contact fields,
 * remarks, the Guid of the COD company, a UserID and RowVersion bytes. No field is checked here.
 */
using System;

namespace IDataAccess.Models
{
    public class CODSale
    {
        public Guid UID { get; set; }
        public DateTime CODTime { get; set; }
        public DateTime CODTimeLocal { get; set; }
        public string Consignee { get; set; }
        public string Reference { get; set; }
        public string ProductDetail { get; set; }
        public int Pieces { get; set; }
        public decimal Amount { get; set; }
        public decimal Weight { get; set; }
        public bool SpecialHandling { get; set; }
        public string ServiceType { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string Mobile { get; set; }
        public string Email { get; set; }
        public string Remarks { get; set; }
        public Guid CODCompanyID { get; set; }
        public string UserID { get; set; }
        public byte[] RowVersion { get; set; }
    }
}
