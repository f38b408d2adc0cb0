using System.Collections.Generic;
using IDataAccess.Models.AdapterType;

namespace IDataAccess.Models.ReportParams
{
    /// <summary>
    /// Orders sold items as they were entered, by serial number.
    /// </summary>
    public class StockSoldComparer : IComparer<StockSold>
    {
        public int Compare(StockSold x, StockSold y)
        {
            return x.SerialNumber.CompareTo(y.SerialNumber);
        }
    }
}
