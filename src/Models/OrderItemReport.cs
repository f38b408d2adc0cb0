namespace POSApplication.Models
{
    /// <summary>
    /// An order line as the order report shows it.
    /// </summary>
    public class OrderItemReport
    {
        public long OrderNo { get; set; }
        public string ItemCode { get; set; }
        public string ItemName { get; set; }
        public string Description { get; set; }
        public int Quantity { get; set; }
        public decimal Cost { get; set; }
        public decimal? Discount { get; set; }
    }
}
