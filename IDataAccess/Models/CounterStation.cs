/*
 * Carries one counter station: a Guid key, titles, a description, a decimal fee, an integer
 * TokenLimit with a note, four title and unit pairs for measurements, an EnableMeasurements flag,
 * a UserID and RowVersion bytes. Nothing here enforces the limit or ties the measurement pairs to
 * the flag.
 */
using System;

namespace IDataAccess.Models
{
    public class CounterStation
    {
        public Guid UID { get; set; }
        public string Title { get; set; }
        public string CounterTitle { get; set; }
        public string Description { get; set; }
        public decimal Fee { get; set; }
        public int TokenLimit { get; set; }
        public string TokenLimitNote { get; set; }
        public string Measurement1Title { get; set; }
        public string Measurement1Unit { get; set; }
        public string Measurement2Title { get; set; }
        public string Measurement2Unit { get; set; }
        public string Measurement3Title { get; set; }
        public string Measurement3Unit { get; set; }
        public string Measurement4Title { get; set; }
        public string Measurement4Unit { get; set; }
        public bool EnableMeasurements { get; set; }
        public string UserID { get; set; }
        public byte[] RowVersion { get; set; }
    }
}
