/*
 * Carries one sold stock line: a serial number, Guid keys for itself, the product and an optional
 * place and stock, the SalesID string, names and codes, prices, quantities, taxes and two stock
 * times. Money amounts are decimals, while OtherTax, Discount and TaxRate are nullable doubles, so
 * mixing them in arithmetic needs an explicit cast. Total, TotalDiscount and UnitPrice are stored
 * values, not computed here.
 */
using System;

namespace IDataAccess.Models.AdapterType
{
    public class StockSold
    {
        public int SerialNumber { get; set; }
        public Guid UID { get; set; }
        public string LegalID { get; set; }
        public Guid? PlaceID { get; set; }
        public Guid ProductID { get; set; }
        public string SalesID { get; set; }
        public Guid? StockID { get; set; }
        public string PlaceName { get; set; }
        public string ProductName { get; set; }
        public decimal SalesPrice { get; set; }
        public int Quantity { get; set; }
        public int OpenQuantity { get; set; }
        public int PackQuantity { get; set; }
        public decimal Expense { get; set; }
        public decimal? SalesTax { get; set; }
        public decimal? IncomeTax { get; set; }
        public double? OtherTax { get; set; }
        public double? Discount { get; set; }
        public decimal TotalDiscount { get; set; }
        public decimal Total { get; set; }
        public decimal UnitPrice { get; set; }
        public double? TaxRate { get; set; }
        public DateTime StockTime { get; set; }
        public DateTime StockTimeLocal { get; set; }
        public string Description { get; set; }
        public string InventoryCode { get; set; }
        public string ProductCode { get; set; }
        public string LegalCode { get; set; }
        public string ReferenceID { get; set; }
        public byte[] RowVersion { get; set; }
    }
}
