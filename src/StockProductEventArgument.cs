using System;

namespace POSApplication
{
    /// <summary>
    /// A product picked in the stock tree, and the action it was picked for.
    /// </summary>
    public class StockProductEventArgument : EventArgs
    {
        public object Product { get; set; }
        public string EventOriginAction { get; set; }
    }
}
