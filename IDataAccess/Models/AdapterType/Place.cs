/*
 * Pairs a Guid key with a place name; nothing else is held.
 */
using System;

namespace IDataAccess.Models.AdapterType
{
    public class Place
    {
        public Guid UID { get; set; }
        public string Name { get; set; }
    }
}
