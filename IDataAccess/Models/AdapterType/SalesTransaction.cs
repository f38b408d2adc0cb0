/*
 * Carries one sale with everything attached: header fields, totals, two transaction times, the
 * buyer's Guid and Company record, the items sold and the payments. It also holds integration
 * numbers, message and error strings, and tax, payment and invoice fields. The totals are stored
 * values; nothing here sums StockSolds or SalesPayments into them.
 */
using System;
using System.Collections.Generic;

namespace IDataAccess.Models.AdapterType
{
    public class SalesTransaction
    {
        public Guid UID { get; set; }
        public long RefNumber { get; set; }
        public string RefName { get; set; }
        public string LegalName { get; set; }
        public string Address { get; set; }
        public string Note { get; set; }
        public bool Active { get; set; }
        public bool Credit { get; set; }
        public decimal? DiscountAmount { get; set; }
        public decimal DiscountTotal { get; set; }
        public decimal TotalTax { get; set; }
        public decimal TotalSales { get; set; }
        public decimal TotalPayments { get; set; }
        public long LinkTransaction { get; set; }
        public DateTime TransactionTime { get; set; }
        public DateTime TransactionTimeLocal { get; set; }
        public Guid BuyerID { get; set; }
        public Company Company { get; set; }
        /// <summary>
        /// Both lists start empty rather than null, so code can add to or loop over them without a
        /// null check, unlike the lists in StockTransaction and Order.
        /// </summary>
        public List<StockSold> StockSolds { get; set; } = new List<StockSold>();
        public List<SalesPayment> SalesPayments { get; set; } = new List<SalesPayment>();
        public string IntegrationNumber1 { get; set; }
        public string IntegrationNumber2 { get; set; }
        public string IntegrationMessage { get; set; }
        public string IntegrationError { get; set; }
        public string TaxNumber { get; set; }
        public decimal? OtherTax { get; set; }
        public string PaymentMode { get; set; }
        public string InvoiceType { get; set; }
        public string ReferenceID { get; set; }
        public string UserID { get; set; }
        public byte[] RowVersion { get; set; }
    }
}
