/*
 * Wraps one city name string; the class holds nothing else.
 */
using System;

namespace IDataAccess.Models
{
    public class City
    {
        public string Name { get; set; }
    }
}
