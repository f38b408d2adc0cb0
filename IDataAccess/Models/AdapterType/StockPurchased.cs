/*
 * Holds one purchased stock line by place and product name, with an integer quantity, a unit price
 * and optional taxes.
 */
using System;

namespace IDataAccess.Models.AdapterType
{
    public class StockPurchased
    {
        public string PlaceName { get; set; }
        public string ProductName { get; set; }
        public int Quantity { get; set; }
        public decimal UnitPrice { get; set; }
        public decimal? SalesTax { get; set; }
        public decimal? IncomeTax { get; set; }
    }
}
