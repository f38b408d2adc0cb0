/*
 * Event data with an action type, form action string and untyped argument.
 */
using System;

namespace POSApplication.Controls.ParentForms
{
    public class ActionEventArgument : EventArgs
    {
        public ActionType ActionType { get; set; }
        public String FormAction { get; set; }
        public Object ActionArgument { get; set; }
    }
}
