/*
 * Exposes one string constant, EmptyUID, usable wherever a constant expression is required.
 */
using System;

namespace IDataAccess.Models
{
    public class EmptyValue
    {
        public const string EmptyUID = "00000000-0000-0000-0000-000000000000";
    }
}
