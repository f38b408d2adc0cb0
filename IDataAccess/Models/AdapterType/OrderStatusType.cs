/*
 * Wraps a single order status name string and holds nothing else.
 */
using System;

namespace IDataAccess.Models.AdapterType
{
    public class OrderStatusType
    {
        public string Name { get; set; }
    }
}
