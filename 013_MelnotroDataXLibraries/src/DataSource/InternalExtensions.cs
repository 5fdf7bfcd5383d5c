/*
 * Normalises a property dictionary in place against type metadata: each value with a metadata
 * entry is converted, and keys holding null or a null conversion result are removed. Optionally,
 * keys with no metadata entry are also removed. The entity and entity-extension overloads only
 * choose the metadata source (the type's aggregated properties or the type extension's properties)
 * and delegate to the dictionary overload.
 */
using System.Linq;
using Melnotro.Data.XLibraries.DataContracts;
using System.Collections.Generic;

namespace Melnotro.Data.XLibraries.DataSource
{
    internal static class InternalExtensions
    {
        internal static void ApplyTypeMetadata(this Entity entity, bool removeNotExisted = false, bool removeNotConvertible = false)
        {
            entity.Properties.ApplyTypeMetadata(entity.Type.AggregatedProperties, removeNotExisted, removeNotConvertible);
        }

        internal static void ApplyTypeMetadata(this EntityExtension entityExtension, bool removeNotExisted = false, bool removeNotConvertible = false)
        {
            entityExtension.Properties.ApplyTypeMetadata(entityExtension.TypeExtension.Properties, removeNotExisted, removeNotConvertible);
        }

        internal static void ApplyTypeMetadata(this IDictionary<PropertyId, object> properties, IEnumerable<PropertyMetadata> propertiesMetadata, bool removeNotExisted, bool removeNotConvertible = false)
        {
            // Records every metadata id visited, whether or not the dictionary held it, so the
            // removeNotExisted pass keeps exactly the keys described by metadata.
            var propertiesManuallySet = new HashSet<PropertyId>();

            foreach (var propertyMetadata in propertiesMetadata)
            {
                object propertyValue;
                bool propertySet = properties.TryGetValue(propertyMetadata.Id, out propertyValue);

                if (propertySet && propertyValue == null)
                {
                    // No need to convert null properties
                    properties.Remove(propertyMetadata.Id);
                }

                // The value stays null when the key is absent, so missing properties are skipped
                // and never added.
                if (propertyValue != null)
                {
                    var convertedPropertyValue = PropertyValueConverter.Convert(propertyValue, propertyMetadata, !removeNotConvertible);

                    if (convertedPropertyValue == null)
                    {
                        // A null conversion result drops the key rather than storing null,
                        // consistent with the null handling above.
                        properties.Remove(propertyMetadata.Id);
                    }
                    else
                    {
                        properties[propertyMetadata.Id] = convertedPropertyValue;
                    }
                }

                propertiesManuallySet.Add(propertyMetadata.Id);
            }

            if (removeNotExisted)
            {
                // ToList copies the keys first so removal doesn't modify the collection being
                // enumerated; e.g. keys {A, B} with metadata {A} removes only B.
                foreach (var invalidPropertyId in properties.Keys.Except(propertiesManuallySet).ToList())
                {
                    // We remove properties which we didn't manually set
                    properties.Remove(invalidPropertyId);
                }
            }
        }
    }
}
