// Stand-in for the back-end service (not part of the product): customer orders.
using System;
using System.Collections.Generic;
using System.Linq;
using IDataAccess.Models.AdapterType;

namespace POSServer
{
    /// <summary>
    /// An order is read by UID or number. Create numbers it and gives it a token; CopyOrder
    /// makes a new order with new lines; CancelOrder sets its status to Canceled.
    /// </summary>
    public class OrderService : EntityService<Order>
    {
        protected override bool IsKey(Order item, string key)
        {
            return base.IsKey(item, key) || item.OrderNo.ToString() == key;
        }

        protected override void OnCreate(Order order)
        {
            order.OrderNo = Table.Select(o => o.OrderNo).DefaultIfEmpty(0).Max() + 1;
            order.Token = order.OrderNo.ToString();
            order.OrderTime = DateTime.UtcNow;
            order.OrderTimeLocal = order.OrderTime.ToLocalTime();
            order.OrderItems = order.OrderItems ?? new List<OrderItem>();
            foreach (var item in order.OrderItems)
            {
                Records.Stamp(item);
                item.OrderID = order.UID;
                item.ActualCost = item.Quantity * item.Cost - item.Quantity * (item.Discount ?? 0);
            }
        }

        public override Order MethodContent(Order order, string target)
        {
            if (target != "CopyOrder")
                throw Unknown(target);
            order.UID = Guid.Empty;
            foreach (var item in order.OrderItems ?? new List<OrderItem>())
                item.UID = Guid.Empty;
            return Create(order);
        }

        public override object MethodObject(object input, string target)
        {
            if (target != "CancelOrder")
                throw Unknown(target);
            lock (Store.Sync)
            {
                var order = Read(input);
                if (order == null || order.Status == "Canceled")
                    return 0;
                order.Status = "Canceled";
                return 1;
            }
        }
    }
}
