/*
 * Holds a shorter order shape than the AdapterType Order: number, title, type, status, contact and
 * address fields, secret word and order time. It has no key, items, UserID or RowVersion.
 */
using System;

namespace IDataAccess.Models
{
    public class Order
    {
        public long OrderNo { get; set; }
        public string Title { get; set; }
        public string OrderType { get; set; }
        public string Status { get; set; }
        public string Company { get; set; }
        public string Cell { get; set; }
        public string Email { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string Country { get; set; }
        public string PostalCode { get; set; }
        public string SecretWord { get; set; }
        public DateTime OrderTime { get; set; }
    }
}
