// Stand-in for the maker's WCF client library WindnTrees.ICRUDS, which cannot be had here:
// only the members the program calls, written from its callers.
namespace WindnTrees.ICRUDS
{
    /// <summary>
    /// Kind of call a reply answers, named after its call without "Async". Authenticate and
    /// Save name the targets of calls; Search and Method are the kinds the program gives its
    /// own status messages.
    /// </summary>
    public enum MethodType
    {
        Read,
        List,
        Create,
        Update,
        Delete,
        MethodSearch,
        MethodSearchObject,
        MethodSearchList,
        MethodObject,
        MethodContent,
        Authenticate,
        Save,
        Search,
        Method
    }
}
