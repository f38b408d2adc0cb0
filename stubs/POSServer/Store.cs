// Stand-in for the back-end service (not part of the product): the data it keeps in memory.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using IDataAccess.Models;
using IDataAccess.Models.AdapterType;

namespace POSServer
{
    /// <summary>
    /// The records of every kind, in memory while the server runs. Callers lock Sync.
    /// </summary>
    public static class Store
    {
        public static readonly object Sync = new object();
        private static readonly Dictionary<Type, IList> m_Tables = new Dictionary<Type, IList>();

        public static List<T> Items<T>()
        {
            lock (Sync)
            {
                IList table;
                if (!m_Tables.TryGetValue(typeof(T), out table))
                    m_Tables[typeof(T)] = table = new List<T>();
                return (List<T>)table;
            }
        }

        /// <summary>
        /// Empties the store and loads the seed file: the records the client has no window for.
        /// </summary>
        public static void Seed(string path)
        {
            SeedData seed;
            using (var stream = File.OpenRead(path))
                seed = (SeedData)new XmlSerializer(typeof(SeedData)).Deserialize(stream);
            lock (Sync)
            {
                m_Tables.Clear();
                Add(seed.Cities);
                Add(seed.Places);
                Add(seed.Categories);
                Add(seed.Manufacturers);
                Add(seed.Colors);
                Add(seed.OrderTypes);
                Add(seed.OrderStatusTypes);
                Add(seed.Companies);
                Add(seed.Products);
                foreach (var purchase in seed.StockTransactions)
                    new StockTransactionService().Create(purchase);
            }
        }

        private static void Add<T>(List<T> items)
        {
            foreach (var item in items)
                Records.Stamp(item);
            Items<T>().AddRange(items);
        }
    }

    public class SeedData
    {
        public List<City> Cities { get; set; }
        public List<Place> Places { get; set; }
        public List<Category> Categories { get; set; }
        public List<Manufacturer> Manufacturers { get; set; }
        public List<Color> Colors { get; set; }
        public List<OrderType> OrderTypes { get; set; }
        public List<OrderStatusType> OrderStatusTypes { get; set; }
        public List<Company> Companies { get; set; }
        public List<Product> Products { get; set; }
        public List<StockTransaction> StockTransactions { get; set; }
    }
}
