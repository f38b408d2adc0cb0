// Stand-in for the maker's WCF client library WindnTrees.ICRUDS, which cannot be had here:
// only the members the program calls, written from its callers.
using System.Collections.Generic;

namespace WindnTrees.ICRUDS
{
    public delegate void NoParamDelegate();
    public delegate void ObjectParamDelegate(object obj);
    public delegate void BoolParamDelegate(bool value);
    public delegate void ListParamDelegate(List<object> list);
}
