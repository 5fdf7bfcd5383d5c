/*
 * Marks a class or enum with an enum type id, parsed from a GUID string at construction.
 */
using System;

namespace Melnotro.Data.XLibraries.DataSource
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Enum)]
    public class EnumTypeAttribute : Attribute
    {
        public EnumTypeAttribute(string enumTypeGuid)
        {
            EnumTypeId = new Guid(enumTypeGuid);
        }
        
        public Guid EnumTypeId { get; }
    }
}
