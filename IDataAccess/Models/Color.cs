/*
 * Wraps one color name string; the class holds nothing else.
 */
using System;

namespace IDataAccess.Models
{
    public class Color
    {
        public string Name { get; set; }
    }
}
