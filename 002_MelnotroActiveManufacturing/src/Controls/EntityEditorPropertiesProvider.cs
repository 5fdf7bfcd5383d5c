/*
 * Lists the properties an editor shows for an entity: the type's default properties, sorted by
 * DefaultOrdering.
 */
using Melnotro.Data.XLibraries.DataSource;
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.ActiveManufacturing.Controls
{
    public class EntityEditorPropertiesProvider : IEntityEditorPropertiesProvider
    {
        public static readonly EntityEditorPropertiesProvider Instance = new EntityEditorPropertiesProvider();

        public virtual IEnumerable<IPropertyMetadata> GetProperties(IEntity entity)
        {
            // A writable property is always kept; a read-only one is kept only if it has a display
            // name.
            return entity.Type.DefaultProperties
                .Where(x => !x.IsReadOnly || !string.IsNullOrEmpty(x.DisplayName))
                .OrderBy(p => p.DefaultOrdering)
                .AsEnumerable();
        }
    }
}
