/*
 * Lists the kinds of action; Create is pinned to 0, so Read=1, Update=2, Delete=3 and List=4.
 */
namespace POSApplication.Controls.ParentForms
{
    public enum ActionType
    {
        Create=0,
        Read,
        Update,
        Delete,
        List
    }
}
