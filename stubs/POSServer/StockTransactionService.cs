// Stand-in for the back-end service (not part of the product): purchases.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using IDataAccess.Models.AdapterType;
using WindnTrees.ICRUDS;

namespace POSServer
{
    /// <summary>
    /// A purchase is numbered on create; delete returns it, which takes its stock back.
    /// </summary>
    public class StockTransactionService : EntityService<StockTransaction>
    {
        protected override bool IsKey(StockTransaction item, string key)
        {
            return base.IsKey(item, key) || item.RefNumber.ToString() == key;
        }

        protected override void OnCreate(StockTransaction purchase)
        {
            purchase.RefNumber = Table.Select(s => s.RefNumber).DefaultIfEmpty(0).Max() + 1;
            purchase.TransactionTime = DateTime.UtcNow;
            purchase.TransactionTimeLocal = purchase.TransactionTime.ToLocalTime();
            purchase.Active = true;
            purchase.StockPurchaseds = purchase.StockPurchaseds ?? new List<StockPurchased>();
            purchase.StockPayments = purchase.StockPayments ?? new List<StockPayment>();
            purchase.TotalPurchase = purchase.StockPurchaseds.Sum(s => s.Quantity * (s.UnitPrice + (s.SalesTax ?? 0)));
            purchase.TotalPayments = purchase.StockPayments.Sum(p => p.Amount);
        }

        public override StockTransaction Delete(StockTransaction purchase)
        {
            lock (Store.Sync)
            {
                var stored = Read(purchase.UID);
                if (stored == null || !stored.Active)
                    throw new FaultException("The purchase does not exist or is returned already.");
                stored.Active = false;
                return stored;
            }
        }

        public override List<StockTransaction> MethodSearchList(SearchInput input, string target)
        {
            lock (Store.Sync)
            {
                if (target == "GetStockTransactions")
                    return Page(Find(input), input);
                if (target == "ListTransactionsWithStockAndPayments")
                    return Find(input);
            }
            throw Unknown(target);
        }

        /// <summary>
        /// Active "true" lists the returned purchases, "false" the others.
        /// </summary>
        protected override bool Matches(StockTransaction item, SearchField option)
        {
            if (option.field == "Active")
                return item.Active != (option.value == "true");
            return base.Matches(item, option);
        }

        protected override bool InRange(StockTransaction item, DateTime start, DateTime end)
        {
            return item.TransactionTimeLocal >= start && item.TransactionTimeLocal < end;
        }
    }
}
