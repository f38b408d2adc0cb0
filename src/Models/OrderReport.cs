/*
 * A plain data holder for one order's report fields, from number, token and time to the customer's
 * contact details; it holds no logic.
 */
using System;

namespace POSApplication.Models
{
    /// <summary>
    /// An order as its report shows it.
    /// </summary>
    public class OrderReport
    {
        public string Title { get; set; }
        public long OrderNo { get; set; }
        public string Token { get; set; }
        public DateTime OrderTime { get; set; }
        public string OrderType { get; set; }
        public string Status { get; set; }
        public string Company { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string Cell { get; set; }
        public string Country { get; set; }
        public string Email { get; set; }
        public string Remarks { get; set; }
    }
}
