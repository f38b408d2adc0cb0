/*
 * Event data carrying only an EntityPersistanceState value.
 */
using System;

namespace POSApplication.Controls.ParentForms
{
    public class EntityPersistanceEventArgument : EventArgs
    {
        public EntityPersistanceState EntityPersistanceState { get; set; }
    }
}
