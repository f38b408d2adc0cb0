/*
 * Carries one stock purchase with header fields, purchase and payment totals, two transaction
 * times, lists of purchased lines and of payments, a UserID and RowVersion bytes.
 */
using System;
using System.Collections.Generic;

namespace IDataAccess.Models.AdapterType
{
    public class StockTransaction
    {
        public Guid UID { get; set; }
        public long RefNumber { get; set; }
        public string RefName { get; set; }
        public string LegalName { get; set; }
        public string Note { get; set; }
        public string Address { get; set; }
        public bool Credit { get; set; }
        public bool Active { get; set; }
        public decimal? DiscountAmount { get; set; }
        public decimal DiscountTotal { get; set; }
        public decimal TotalPurchase { get; set; }
        public decimal TotalPayments { get; set; }
        public long LinkTransaction { get; set; }
        public DateTime TransactionTime { get; set; }
        public DateTime TransactionTimeLocal { get; set; }
        /// <summary>
        /// Neither list has an initializer, so both are null until assigned; check them before
        /// looping or adding.
        /// </summary>
        public List<StockPurchased> StockPurchaseds { get; set; }
        public List<StockPayment> StockPayments { get; set; }
        public string UserID { get; set; }
        public byte[] RowVersion { get; set; }
    }
}
