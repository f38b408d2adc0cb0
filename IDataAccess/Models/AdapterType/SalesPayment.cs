/*
 * Carries one payment against a sale, linked by TransactionID, with an amount, a note, two payment
 * times, a UserID and RowVersion bytes.
 */
using System;

namespace IDataAccess.Models.AdapterType
{
    public class SalesPayment
    {
        public Guid UID { get; set; }
        public Guid TransactionID { get; set; }
        public DateTime PaymentTime { get; set; }
        public DateTime PaymentTimeLocal { get; set; }
        public decimal Amount { get; set; }
        public string Note { get; set; }
        public string UserID { get; set; }
        public byte[] RowVersion { get; set; }
    }
}
