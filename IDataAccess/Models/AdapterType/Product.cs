/*
 * Carries one product record: identity and text fields, price and tax amounts, category,
 * manufacturer and color as plain strings, flags, a picture as bytes and stock counts. Prices,
 * costs, commission, discount and the tax amounts are nullable decimals, so a missing value stays
 * apart from zero. StockLevel is a non-null decimal and the three tax rates are nullable doubles.
 * No member computes or checks another, so amounts and rates are not kept in step here.
 */
using System;

namespace IDataAccess.Models.AdapterType
{
    public class Product
    {
        public Guid UID { get; set; }
        public string Name { get; set; }
        public string SecondTitle { get; set; }
        public string Description { get; set; }
        public string Reference { get; set; }
        public string Code { get; set; }
        public decimal? SalesPrice { get; set; }
        public decimal? SalesTaxPrice { get; set; }
        public decimal? PurchaseCost { get; set; }
        public decimal? Commission { get; set; }
        public decimal? Discount { get; set; }
        public decimal? PublishedPrice { get; set; }
        public decimal StockLevel { get; set; }
        public double? IncomeTaxRate { get; set; }
        public decimal? IncomeTax { get; set; }
        public double? SalesTaxRate { get; set; }
        public decimal? SalesTax { get; set; }
        public double? FurtherTax { get; set; }
        public string Category { get; set; }
        public string Manufacturer { get; set; }
        public string Color { get; set; }
        public bool Published { get; set; }
        public bool Top { get; set; }
        public bool Favourite { get; set; }
        public byte[] Picture { get; set; }
        public int AvailableQuantity { get; set; }
        public int AvailableOpenQuantity { get; set; }
        public string UserID { get; set; }
        public byte[] RowVersion { get; set; }
    }
}
