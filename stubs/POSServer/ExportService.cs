// Stand-in for the back-end service (not part of the product): the export to the accounting application.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.ServiceModel;
using IDataAccess.Models.AdapterType;
using WindnTrees.ICRUDS;

namespace POSServer
{
    /// <summary>
    /// "Save" writes the records of each named kind, the one named by source or those of the
    /// time range, to the file of the subscription in the export folder, and returns how many.
    /// </summary>
    public class ExportService : EntityService<SearchInput>
    {
        protected override object Command(SearchInput input, string target)
        {
            if (target != "Save")
                throw Unknown(target);
            if (String.IsNullOrEmpty(input.key))
                throw new FaultException("No subscription.");
            var lines = new List<string>();
            foreach (var kind in (input.keywords ?? new List<SearchField>()).Select(k => k.field))
                foreach (var record in Records(kind, input))
                    lines.Add(kind + "\t" + Line(record));
            string folder = ConfigurationManager.AppSettings["ExportFolder"] ?? "export";
            Directory.CreateDirectory(folder);
            File.AppendAllLines(Path.Combine(folder, input.key + ".txt"), lines);
            return lines.Count;
        }

        private static IEnumerable<object> Records(string kind, SearchInput input)
        {
            switch (kind)
            {
                case "Company": return Pick(Store.Items<Company>(), input, null);
                case "Product": return Pick(Store.Items<Product>(), input, null);
                case "Place": return Pick(Store.Items<Place>(), input, null);
                case "ExpenseType": return Pick(Store.Items<ExpenseType>(), input, null);
                case "Sales":
                case "SalesReturn": return Pick(Store.Items<SalesTransaction>(), input, s => s.TransactionTimeLocal);
                case "Stock":
                case "StockReturn": return Pick(Store.Items<StockTransaction>(), input, s => s.TransactionTimeLocal);
                default: return new object[0];
            }
        }

        /// <summary>
        /// The record named by source; else those in the time range, or all of a kind without
        /// a time.
        /// </summary>
        private static IEnumerable<object> Pick<T>(List<T> table, SearchInput input, Func<T, DateTime> time)
        {
            if (!String.IsNullOrEmpty(input.source))
                return table.Where(r => POSServer.Records.Uid(r).ToString() == input.source).Cast<object>();
            return table.Where(r => time == null || (time(r) >= input.starttime && time(r) < input.endtime)).Cast<object>();
        }

        private static string Line(object record)
        {
            return String.Join("\t", record.GetType().GetProperties()
                .Where(p => p.PropertyType.IsValueType || p.PropertyType == typeof(string))
                .Select(p => p.Name + "=" + p.GetValue(record)));
        }
    }
}
