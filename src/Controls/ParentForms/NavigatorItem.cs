/*
 * Holds one settable integer, ListNumber, which defaults to 0.
 */
namespace POSApplication.Controls.ParentForms
{
    public class NavigatorItem
    {
        public int ListNumber { get; set; }
    }
}
