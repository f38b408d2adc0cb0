/*
 * Handler signature taking the source and an ObjectEventArgument with its value.
 */
namespace POSApplication
{
    public delegate void ObjectParamEventDelegate(object source, ObjectEventArgument e);
}
