/*
 * EventArgs subclass that carries a tab name with a boolean value; the value defaults to false.
 */
using System;

namespace POSApplication.Controls.ParentForms
{
    public class TabOrderEventInformation : EventArgs
    {
        public string TabName { get; set; }
        public bool TabValue { get; set; }
    }
}
