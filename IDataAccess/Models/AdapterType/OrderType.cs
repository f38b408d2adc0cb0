/*
 * Wraps a single order type name string and holds nothing else.
 */
using System;

namespace IDataAccess.Models.AdapterType
{
    public class OrderType
    {
        public string Name { get; set; }
    }
}
