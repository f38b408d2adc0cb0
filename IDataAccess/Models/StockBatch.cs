/*
 * Carries one stock batch, tied to a product by ProductID, with product, stock and batch codes,
 * start and end dates, an alert message and a flag marking that alert as reported.
 */
using System;

namespace IDataAccess.Models
{
    public class StockBatch
    {
        public Guid UID { get; set; }
        public Guid ProductID { get; set; }
        public string ProductName { get; set; }
        public string ProductCode { get; set; }
        public string StockCode { get; set; }
        public string BatchCode { get; set; }
        public DateTime BatchStartDate { get; set; }
        public DateTime BatchEndDate { get; set; }
        public string BatchAlertMessage { get; set; }
        public bool BatchAlertReported { get; set; }
        public byte[] RowVersion { get; set; }
    }
}
