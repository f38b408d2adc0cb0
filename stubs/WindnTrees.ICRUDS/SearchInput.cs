// Stand-in for the maker's WCF client library WindnTrees.ICRUDS, which cannot be had here:
// only the members the program calls, written from its callers.
using System;
using System.Collections.Generic;

namespace WindnTrees.ICRUDS
{
    /// <summary>
    /// What a search sends: a key, a keyword or keyword fields, option filters, a time range, a
    /// source and the page (1-based) of a size.
    /// </summary>
    public class SearchInput
    {
        public string key { get; set; }
        public string keyword { get; set; }
        public List<SearchField> keywords { get; set; }
        public List<SearchField> keys { get; set; }
        public List<SearchField> options { get; set; }
        public int page { get; set; }
        public int size { get; set; }
        public DateTime starttime { get; set; }
        public DateTime endtime { get; set; }
        public string source { get; set; }
    }
}
