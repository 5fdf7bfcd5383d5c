/*
 * Marks a class or interface with an entity type id, parsed from a GUID string when the attribute
 * is constructed.
 */
using System;

namespace Melnotro.Data.XLibraries.DataSource
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface)]
    public class EntityTypeAttribute : Attribute
    {
        public EntityTypeAttribute(string entityTypeGuid)
        {
            EntityTypeId = new Guid(entityTypeGuid);
        }
        
        public Guid EntityTypeId { get; }
    }
}
