/*
 * Wraps one category name string; the class holds nothing else.
 */
using System;

namespace IDataAccess.Models
{
    public class Category
    {
        public string Name { get; set; }
    }
}
