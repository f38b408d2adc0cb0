// Stand-in for the back-end service (not part of the product): what every kind of record shares.
using System;
using System.Linq;
using System.Reflection;

namespace POSServer
{
    /// <summary>
    /// Reads and stamps the members records share by name: UID, RowVersion and the text fields.
    /// </summary>
    public static class Records
    {
        public static Guid Uid(object record)
        {
            var property = record.GetType().GetProperty("UID");
            return property == null ? Guid.Empty : (Guid)property.GetValue(record);
        }

        /// <summary>
        /// Gives a record without one a UID, and every record a new RowVersion.
        /// </summary>
        public static void Stamp(object record)
        {
            var uid = record.GetType().GetProperty("UID");
            if (uid != null && (Guid)uid.GetValue(record) == Guid.Empty)
                uid.SetValue(record, Guid.NewGuid());
            var rowVersion = record.GetType().GetProperty("RowVersion");
            if (rowVersion != null)
                rowVersion.SetValue(record, Guid.NewGuid().ToByteArray());
        }

        public static bool HasText(object record, string keyword)
        {
            return record.GetType().GetProperties()
                .Where(p => p.PropertyType == typeof(string))
                .Select(p => (string)p.GetValue(record))
                .Any(v => v != null && v.IndexOf(keyword, StringComparison.OrdinalIgnoreCase) >= 0);
        }

        public static PropertyInfo Property(object record, string name)
        {
            return record.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
        }
    }
}
