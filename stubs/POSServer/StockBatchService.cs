// Stand-in for the back-end service (not part of the product): stock batches.
using System;
using IDataAccess.Models;
using WindnTrees.ICRUDS;

namespace POSServer
{
    /// <summary>
    /// ExpiredStock "Yes" keeps the batches past their end date; ReportedStock "No" keeps those
    /// whose alert is not reported.
    /// </summary>
    public class StockBatchService : EntityService<StockBatch>
    {
        protected override bool Matches(StockBatch item, SearchField option)
        {
            if (option.field == "ExpiredStock")
                return option.value != "Yes" || item.BatchEndDate < DateTime.Now;
            if (option.field == "ReportedStock")
                return option.value != "No" || !item.BatchAlertReported;
            return base.Matches(item, option);
        }
    }
}
