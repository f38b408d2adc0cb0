// Stand-in for the back-end service (not part of the product): sales.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using IDataAccess.Models.AdapterType;
using WindnTrees.ICRUDS;

namespace POSServer
{
    /// <summary>
    /// A sale is read by UID or reference number. Create numbers it, stamps its lines and
    /// payments and resolves its buyer; an update that links another sale makes a new linked
    /// sale; delete and CancelSalesTransaction return the sale, which gives its stock back.
    /// </summary>
    public class SalesTransactionService : EntityService<SalesTransaction>
    {
        protected override bool IsKey(SalesTransaction item, string key)
        {
            return base.IsKey(item, key) || item.RefNumber.ToString() == key;
        }

        protected override void OnCreate(SalesTransaction sale)
        {
            sale.RefNumber = Table.Select(s => s.RefNumber).DefaultIfEmpty(0).Max() + 1;
            sale.TransactionTime = DateTime.UtcNow;
            sale.TransactionTimeLocal = sale.TransactionTime.ToLocalTime();
            sale.Active = true;
            if (sale.Company != null)
            {
                var companies = new CompanyService();
                var buyer = companies.Read(sale.BuyerID) ?? companies.Read(sale.Company.Cell) ?? companies.Read(sale.Company.LegalName)
                    ?? companies.Create(sale.Company);
                sale.BuyerID = buyer.UID;
                sale.Company = buyer;
                sale.LegalName = buyer.LegalName;
                if (String.IsNullOrEmpty(sale.RefName))
                    sale.RefName = buyer.Cell;
            }
            sale.StockSolds = sale.StockSolds ?? new List<StockSold>();
            sale.SalesPayments = sale.SalesPayments ?? new List<SalesPayment>();
            foreach (var line in sale.StockSolds)
            {
                Records.Stamp(line);
                line.StockTime = sale.TransactionTime;
                line.StockTimeLocal = sale.TransactionTimeLocal;
                int quantity = line.Quantity > 0 ? line.Quantity : 1;
                line.Total = quantity * (line.SalesPrice + (line.SalesTax ?? 0) + (decimal)(line.OtherTax ?? 0));
                line.TotalDiscount = quantity * (decimal)(line.Discount ?? 0);
            }
            foreach (var payment in sale.SalesPayments)
            {
                Records.Stamp(payment);
                payment.TransactionID = sale.UID;
                payment.PaymentTime = sale.TransactionTime;
                payment.PaymentTimeLocal = sale.TransactionTimeLocal;
            }
            sale.TotalSales = sale.StockSolds.Sum(l => l.Total);
            sale.TotalPayments = sale.SalesPayments.Sum(p => p.Amount);
        }

        public override SalesTransaction Update(SalesTransaction sale)
        {
            if (sale.LinkTransaction == 0)
                return base.Update(sale);
            sale.UID = Guid.Empty;
            foreach (var line in sale.StockSolds ?? new List<StockSold>())
                line.UID = Guid.Empty;
            foreach (var payment in sale.SalesPayments ?? new List<SalesPayment>())
                payment.UID = Guid.Empty;
            return Create(sale);
        }

        public override SalesTransaction Delete(SalesTransaction sale)
        {
            lock (Store.Sync)
            {
                var stored = Read(sale.UID);
                if (stored == null || !stored.Active)
                    throw new FaultException("The sale does not exist or is returned already.");
                stored.Active = false;
                return stored;
            }
        }

        public override object MethodObject(object input, string target)
        {
            if (target != "CancelSalesTransaction")
                throw Unknown(target);
            lock (Store.Sync)
            {
                var stored = Read(input);
                if (stored == null || !stored.Active)
                    return 0;
                stored.Active = false;
                return 1;
            }
        }

        public override List<SalesTransaction> MethodSearchList(SearchInput input, string target)
        {
            lock (Store.Sync)
            {
                if (target == "GetSalesTransactions")
                    return Page(Find(input), input);
                if (target == "ListTransactionsWithSalesAndPayments")
                    return Find(input);
            }
            throw Unknown(target);
        }

        /// <summary>
        /// Active "true" lists the returned sales, "false" the others; Credit "true" the credit
        /// sales.
        /// </summary>
        protected override bool Matches(SalesTransaction item, SearchField option)
        {
            if (option.field == "Active")
                return item.Active != (option.value == "true");
            return base.Matches(item, option);
        }

        protected override bool InRange(SalesTransaction item, DateTime start, DateTime end)
        {
            return item.TransactionTimeLocal >= start && item.TransactionTimeLocal < end;
        }
    }
}
