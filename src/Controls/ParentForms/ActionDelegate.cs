/*
 * Handler signature that receives the raising object and an ActionEventArgument.
 */
namespace POSApplication.Controls.ParentForms
{
    public delegate void ActionDelegate(object source, ActionEventArgument actionEventArgument);
}
