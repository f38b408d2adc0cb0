/*
 * Handler signature that receives the entity object and an EntityPersistanceEventArgument.
 */
namespace POSApplication.Controls.ParentForms
{
    public delegate void DelegateSaveEntity(object entity, EntityPersistanceEventArgument entityPersistanceEventArgument);
}
