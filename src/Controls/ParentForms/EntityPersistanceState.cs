/*
 * Two states with implicit values, Create = 0 and Update = 1.
 */
namespace POSApplication.Controls.ParentForms
{
    public enum EntityPersistanceState
    {
        Create,
        Update
    }
}
