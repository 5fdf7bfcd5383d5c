/*
 * Builds the effective property values of one entity, keyed by PropertyId, plus a second
 * dictionary keyed by property name. Update walks the aggregated property metadata of the entity's
 * type and resolves each value in turn: first the matching entity extension, then the entity's own
 * properties, then the metadata default. Both results are passed to SynchronizeWith. Update runs
 * once in the constructor and again whenever it is called.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Melnotro.Infrastructure.Collections;
using Melnotro.Data.XLibraries.DataContracts;
using static Melnotro.Infrastructure.Extensions.CollectionExtensions;

namespace Melnotro.Data.XLibraries.DataSource
{
  internal class AggregatedEntityPropertyCollection : ObservableDictionary<PropertyId, object>
  {
    public AggregatedEntityPropertyCollection(Entity entity)
    {
      Entity = entity ?? throw new ArgumentNullException(nameof(entity));
      Update();
    }

    public Entity Entity { get; }

    public ObservableDictionary<string, object> DefaultProperties { get; } = new ObservableDictionary<string, object>();

    public void Update()
    {
      this.SynchronizeWith(OrderedProperties.ToDictionary(x => x.Key, x => x.Value));

      // When several properties share a name, the first one in AggregatedProperties order wins,
      // because GroupBy keeps source order and First takes the earliest.
      DefaultProperties.SynchronizeWith(OrderedProperties.GroupBy(x => x.Key.Name)
        .Select(x => x.First()).ToDictionary(x => x.Key.Name, x => x.Value));
    }

    private IEnumerable<KeyValuePair<PropertyId, object>> OrderedProperties
    {
      get
      {
        var type = Entity.Type;
        // An entity with no type yields no properties.
        if (type != null)
        {
          foreach (var propertyMetadata in type.AggregatedProperties)
          {
            var value = (object) null;

            // For an extension-scoped property, the extension instance is looked up by entity id
            // plus extension type id. If the extension is missing or holds no value, the lookup
            // falls through to the entity's own properties.
            if (propertyMetadata.Id.TypeExtensionId.HasValue)
            {
              var typeExtension = Entity.EntityExtensions.Dictionary.GetOrDefault(
                new EntityExtensionId(Entity.Id, propertyMetadata.Id.TypeExtensionId.Value));

              if (typeExtension != null)
              {
                value = typeExtension.Properties.GetOrDefault(propertyMetadata.Id);
              }
            }

            if (value == null)
            {
              value = Entity.Properties.GetOrDefault(propertyMetadata.Id);
            }

            if (value == null)
            {
              value = propertyMetadata.DefaultValue;
            }

            // Properties that are still null after all three lookups are left out.
            if (value != null)
            {
              yield return new KeyValuePair<PropertyId, object>(propertyMetadata.Id, value);
            }
          }
        }
      }
    }
  }
}
