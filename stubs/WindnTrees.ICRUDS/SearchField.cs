// Stand-in for the maker's WCF client library WindnTrees.ICRUDS, which cannot be had here:
// only the members the program calls, written from its callers.
namespace WindnTrees.ICRUDS
{
    public class SearchField
    {
        public string field { get; set; }
        public string value { get; set; }
    }
}
