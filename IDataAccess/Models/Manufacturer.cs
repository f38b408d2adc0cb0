/*
 * Wraps one manufacturer name string; the class holds nothing else.
 */
using System;

namespace IDataAccess.Models
{
    public class Manufacturer
    {
        public string Name { get; set; }
    }
}
