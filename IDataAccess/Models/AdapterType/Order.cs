/*
 * Carries one order with its lines: a Guid key, a long order number, title, and type and status as
 * free strings rather than the OrderType or OrderStatusType classes. It also holds contact and
 * address fields, remarks, a secret word and two order times.
 */
using System;
using System.Collections.Generic;

namespace IDataAccess.Models.AdapterType
{
    public class Order
    {
        public Guid UID { get; set; }
        public long OrderNo { get; set; }
        public string Title { get; set; }
        public string OrderType { get; set; }
        public string Status { get; set; }
        public string Company { get; set; }
        public string Cell { get; set; }
        public string Token { get; set; }
        public string Email { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string Country { get; set; }
        public string PostalCode { get; set; }
        public string Remarks { get; set; }
        public string SecretWord { get; set; }
        public DateTime OrderTime { get; set; }
        public DateTime OrderTimeLocal { get; set; }
        /// <summary>
        /// No initializer, so the list is null until assigned; check it before looping or adding.
        /// </summary>
        public List<OrderItem> OrderItems { get; set; }
        public string UserID { get; set; }
        public byte[] RowVersion { get; set; }
    }
}
