/*
 * Event data carrying one untyped value; handlers cast Value themselves.
 */
using System;

namespace POSApplication
{
    public class ObjectEventArgument : EventArgs
    {
        public object Value { get; set; }
    }
}
