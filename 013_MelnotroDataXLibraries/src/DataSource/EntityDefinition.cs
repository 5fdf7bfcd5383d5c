/*
 * A mutable entity record holding ids, a revision, an optional category and a property bag, which
 * the interface sees only as read-only.
 */
using System;
using System.Collections.Generic;

namespace Melnotro.Data.XLibraries.DataSource
{
    public class EntityDefinition : IEntityDefinition
    {
        public Guid Id { get; set; }
        public Guid TypeId { get; set; }
        public int RevisionId { get; set; }
        public Guid? CategoryId { get; set; }
        public Dictionary<string, object> Properties { get; } = new Dictionary<string, object>();

        IReadOnlyDictionary<string, object> IEntityDefinition.Properties => Properties;
    }
}
