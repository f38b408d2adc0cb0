// Stand-in for the maker's WCF client library WindnTrees.ICRUDS, which cannot be had here:
// only the members the program calls, written from its callers.
namespace WindnTrees.ICRUDS
{
    /// <summary>
    /// Kind of call a reply answers. A reply is named after its call without "Async"; the other
    /// names are kept for the callers that name them.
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
        SEARCH,
        SearchObject,
        Custom,
        Other,
        Method,
        ObjectCommand,
        GetListCount,
        DELETE,
        MethodDelete,
        MethodCreate,
        Insert,
        Select,
        Load,
        ReadByKey,
        UpdateByCondition,
        Edit
    }
}
