// Stand-in for the back-end service (not part of the product): cash-on-delivery sales.
using System;
using IDataAccess.Models;

namespace POSServer
{
    /// <summary>
    /// Create stamps the COD sale's time and local time, as the sales service does.
    /// </summary>
    public class CODSaleService : EntityService<CODSale>
    {
        protected override void OnCreate(CODSale sale)
        {
            sale.CODTime = DateTime.UtcNow;
            sale.CODTimeLocal = sale.CODTime.ToLocalTime();
        }
    }
}
