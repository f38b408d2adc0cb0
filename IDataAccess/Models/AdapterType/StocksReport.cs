/*
 * Holds one flat purchase report row with no nested lists: three long reference numbers, names,
 * flags, discounts, purchase total, payment amount, place and product names, quantity, unit price
 * and taxes. Only DiscountAmount may be null; the other amounts read 0 when left unset.
 */
using System;

namespace IDataAccess.Models.AdapterType
{
    public class StocksReport
    {
        public long RefNumber { get; set; }
        public long RefNumberStockItem { get; set; }
        public long RefNumberPayment { get; set; }
        public string LegalName { get; set; }
        public string RefName { get; set; }
        public bool Credit { get; set; }
        public bool Active { get; set; }
        public decimal? DiscountAmount { get; set; }
        public decimal DiscountTotal { get; set; }
        public long LinkTransaction { get; set; }
        public DateTime TransactionTime { get; set; }
        public decimal TotalPurchase { get; set; }
        public decimal PaymentAmount { get; set; }
        public string PlaceName { get; set; }
        public string ProductName { get; set; }
        public int Quantity { get; set; }
        public decimal UnitPrice { get; set; }
        public decimal SalesTax { get; set; }
        public decimal IncomeTax { get; set; }
    }
}
