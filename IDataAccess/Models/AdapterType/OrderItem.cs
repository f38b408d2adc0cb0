/*
 * Carries one order line, tied to its order by OrderID and to an item by ItemID, with an integer
 * quantity, cost, an optional discount and ActualCost; nothing here computes ActualCost.
 */
using System;

namespace IDataAccess.Models.AdapterType
{
    public class OrderItem
    {
        public Guid UID { get; set; }
        public Guid OrderID { get; set; }
        public Guid ItemID { get; set; }
        public string ItemCode { get; set; }
        public string ItemName { get; set; }
        public string Description { get; set; }
        public int Quantity { get; set; }
        public decimal Cost { get; set; }
        public decimal? Discount { get; set; }
        public decimal ActualCost { get; set; }
        public byte[] RowVersion { get; set; }
    }
}
