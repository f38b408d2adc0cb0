// Stand-in for the back-end service (not part of the product): companies.
using System;
using IDataAccess.Models.AdapterType;

namespace POSServer
{
    /// <summary>
    /// A company is read by UID, legal name or cell number.
    /// </summary>
    public class CompanyService : EntityService<Company>
    {
        protected override bool IsKey(Company item, string key)
        {
            return base.IsKey(item, key)
                || String.Equals(item.LegalName, key, StringComparison.OrdinalIgnoreCase)
                || String.Equals(item.Cell, key, StringComparison.OrdinalIgnoreCase);
        }
    }
}
