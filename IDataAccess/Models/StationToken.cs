/*
 * Carries one token issued for a station, linked by StationID, with a date, an integer token
 * number, the station's title, description and fee, a reference, attendant, contact and address
 * fields, four measurement strings, a Cancelled flag, a UserID and RowVersion bytes. Measurements
 * are free strings, and nothing here checks them against the station's title and unit pairs.
 */
using System;

namespace IDataAccess.Models
{
    public class StationToken
    {
        public Guid UID { get; set; }
        public Guid StationID { get; set; }
        public DateTime TokenDate { get; set; }
        public int TokenNo { get; set; }
        public string StationTitle { get; set; }
        public string StationDescription { get; set; }
        public decimal Fee { get; set; }
        public string TokenReference { get; set; }
        public string Attendant { get; set; }
        public string LegalID { get; set; }
        public string ContactNumber { get; set; }
        public string Address { get; set; }
        public string Description { get; set; }
        public string Measurement1 { get; set; }
        public string Measurement2 { get; set; }
        public string Measurement3 { get; set; }
        public string Measurement4 { get; set; }
        public bool Cancelled { get; set; }
        public string UserID { get; set; }
        public byte[] RowVersion { get; set; }
    }
}
