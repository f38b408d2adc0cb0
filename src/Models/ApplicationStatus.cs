namespace POSApplication.Models
{
    /// <summary>
    /// What a transaction window reports to the main window: its number, title and value.
    /// </summary>
    public class ApplicationStatus
    {
        public long Number { get; set; }
        public string Title { get; set; }
        public decimal Value { get; set; }
        public bool Canceled { get; set; }
        public bool Credit { get; set; }
    }
}
