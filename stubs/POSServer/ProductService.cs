// Stand-in for the back-end service (not part of the product): products and their stock.
using System;
using System.Linq;
using IDataAccess.Models.AdapterType;
using WindnTrees.ICRUDS;

namespace POSServer
{
    /// <summary>
    /// A product is read by UID, code or reference. GetProduct gives the product at a place with
    /// the stock left there: purchased less sold, in whole packs and in units of opened packs.
    /// </summary>
    public class ProductService : EntityService<Product>
    {
        protected override bool IsKey(Product item, string key)
        {
            return base.IsKey(item, key)
                || String.Equals(item.Code, key, StringComparison.OrdinalIgnoreCase)
                || String.Equals(item.Reference, key, StringComparison.OrdinalIgnoreCase);
        }

        public override Product MethodSearch(SearchInput input, string target)
        {
            if (target != "GetProduct")
                throw Unknown(target);
            lock (Store.Sync)
            {
                var product = Read(input.key);
                if (product == null)
                    return null;
                string place = input.source ?? "";
                Func<string, bool> atPlace = name => place.Length == 0 || String.Equals(name, place, StringComparison.OrdinalIgnoreCase);
                int purchased = Store.Items<StockTransaction>().Where(t => t.Active)
                    .SelectMany(t => t.StockPurchaseds)
                    .Where(s => s.ProductName == product.Name && atPlace(s.PlaceName))
                    .Sum(s => s.Quantity);
                var sold = Store.Items<SalesTransaction>().Where(t => t.Active)
                    .SelectMany(t => t.StockSolds)
                    .Where(s => s.ProductID == product.UID && atPlace(s.PlaceName)).ToList();
                int openUnits = sold.Sum(s => s.OpenQuantity);
                int packSize = sold.Select(s => s.PackQuantity).DefaultIfEmpty(0).Max();
                int opened = packSize > 0 ? (openUnits + packSize - 1) / packSize : 0;
                product.AvailableQuantity = purchased - sold.Sum(s => s.Quantity) - opened;
                product.AvailableOpenQuantity = opened * packSize - openUnits;
                return product;
            }
        }

        protected override object Command(SearchInput input, string target)
        {
            if (target != "PublishAllProducts" && target != "UnPublishAllProducts")
                throw Unknown(target);
            foreach (var product in Table)
                product.Published = target == "PublishAllProducts";
            return Table.Count;
        }
    }
}
