/*
 * Flattens a type's property metadata into one collection keyed by PropertyId and a view keyed by
 * name. The sources are its extensions, its own properties, then its base type's
 * AggregatedProperties. Because extensions come first, an extension property shadows a same-named
 * own or inherited one in DefaultProperties. The collection is filled only when Update is called.
 */
using System;
using System.Linq;
using Melnotro.Infrastructure.Collections;
using Melnotro.Data.XLibraries.DataContracts;
using System.Collections.Generic;
using static Melnotro.Infrastructure.Extensions.CollectionExtensions;

namespace Melnotro.Data.XLibraries.DataSource
{
  internal class AggregatedTypePropertyCollection : ObservableHashedCollection<PropertyId, PropertyMetadata>
  {
    public AggregatedTypePropertyCollection(TypeMetadata typeMetadata) : base(x => x.Id)
    {
      Type = typeMetadata;
    }

    public TypeMetadata Type { get; }

    public ObservableHashedCollection<string, PropertyMetadata>
      DefaultProperties { get; } = new ObservableHashedCollection<string, PropertyMetadata>(p => p.Id.Name);

    public void Update()
    {
      this.SynchronizeWith(OrderedProperties.ToDictionary(x => x.Id));

      DefaultProperties.SynchronizeWith(OrderedProperties.GroupBy(x => x.Id.Name).Select(x => x.First())
        .ToDictionary(x => x.Id.Name));
    }

    private IEnumerable<PropertyMetadata> OrderedProperties => OrderedPropertySets.SelectMany(x => x);

    private IEnumerable< IEnumerable<PropertyMetadata> > OrderedPropertySets
    {
      get
      {
        foreach (var typeExtension in Type.TypeExtensions)
        {
          yield return typeExtension.Properties;
        }

        yield return Type.Properties;

        // A type without a base contributes only its extension and own properties.
        if (Type.BaseType != null)
        {
          yield return Type.BaseType.AggregatedProperties;
        }
      }
    }
  }
}
