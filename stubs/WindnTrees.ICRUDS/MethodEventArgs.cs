// Stand-in for the maker's WCF client library WindnTrees.ICRUDS, which cannot be had here:
// only the members the program calls, written from its callers.
using System;

namespace WindnTrees.ICRUDS
{
    /// <summary>
    /// Describes a reply: the call it answers, its target, and the failure if there was one.
    /// </summary>
    public class MethodEventArgs : EventArgs
    {
        public bool Exception { get; set; }
        public string ExceptionMessage { get; set; }
        public MethodType MethodType { get; set; }
        public MethodInput MethodInput { get; set; }
    }
}
