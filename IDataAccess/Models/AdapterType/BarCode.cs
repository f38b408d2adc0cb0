/*
 * Holds one image as a raw byte array and nothing more.
 */
using System;

namespace IDataAccess.Models.AdapterType
{
    public class BarCode
    {
        public byte[] Image { get; set; }
    }
}
