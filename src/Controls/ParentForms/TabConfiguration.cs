/*
 * Handler signature that receives the raising object and a TabOrderEventInformation.
 */
namespace POSApplication.Controls.ParentForms
{
    public delegate void TabConfiguration(object source, TabOrderEventInformation tabOrderEventInformation);
}
