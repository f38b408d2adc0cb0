using System;
using System.Collections.Generic;
using IDataAccess.Models.AdapterType;

namespace POSApplication.Util
{
    /// <summary>
    /// Orders purchased items by place, then by product name.
    /// </summary>
    public class StockPurchasedComparer : IComparer<StockPurchased>
    {
        public int Compare(StockPurchased x, StockPurchased y)
        {
            int place = String.Compare(x.PlaceName, y.PlaceName, StringComparison.OrdinalIgnoreCase);
            return place != 0 ? place : String.Compare(x.ProductName, y.ProductName, StringComparison.OrdinalIgnoreCase);
        }
    }
}
