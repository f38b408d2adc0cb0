/*
 * Handler signature that receives the raising object and a StockProductEventArgument.
 */
namespace POSApplication
{
    public delegate void TreeStockProductDelegate(object source, StockProductEventArgument stockProductEventArgument);
}
