/*
 * Carries only the amount of one payment as a decimal.
 */
using System;

namespace IDataAccess.Models.AdapterType
{
    public class StockPayment
    {
        public decimal Amount { get; set; }
    }
}
