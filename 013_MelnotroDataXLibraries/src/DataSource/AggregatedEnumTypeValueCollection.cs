/*
 * Gathers the values of an enum type and of its extensions into one collection keyed by
 * EnumValueId, plus a view keyed by value name. The type's own values come first, then each
 * extension's values, all sorted by DefaultOrdering. The constructor does not call Update, so
 * nothing is filled until Update runs.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Infrastructure.Collections;
using static Melnotro.Infrastructure.Extensions.CollectionExtensions;

namespace Melnotro.Data.XLibraries.DataSource
{
  internal class AggregatedEnumTypeValueCollection : ObservableHashedCollection<EnumValueId, EnumValueMetadata>
  {
    public AggregatedEnumTypeValueCollection(EnumTypeMetadata enumTypeMetadata)
      : base(x => x.Id)
    {
      EnumType = enumTypeMetadata;
    }

    public EnumTypeMetadata EnumType { get; }

    public ObservableHashedCollection<string, EnumValueMetadata> DefaultValues { get; } =
      new ObservableHashedCollection<string, EnumValueMetadata>(p => p.Id.Name);

    public void Update()
    {
      this.SynchronizeWith(OrderedValues.ToDictionary(x => x.Id));

      // For duplicate names, the first value after sorting is kept.
      DefaultValues.SynchronizeWith(OrderedValues.GroupBy(x => x.Id.Name).Select(x => x.First()).ToDictionary(x => x.Id.Name));
    }

    /// <summary>
    /// Index keeps the original position, so values with equal DefaultOrdering stay in set order.
    /// For example, two values with ordering 0, one from the type and one from an extension, stay
    /// type first.
    /// </summary>
    private IEnumerable<EnumValueMetadata> OrderedValues => OrderedValueSets.SelectMany(x => x)
      .Select((x, i) => new { Item = x, Index = i }).OrderBy(x => x.Item.DefaultOrdering).ThenBy(x => x.Index)
      .Select(x => x.Item);

    private IEnumerable< IEnumerable<EnumValueMetadata> > OrderedValueSets
    {
      get
      {
        yield return EnumType.Values;

        foreach (var extension in EnumType.EnumTypeExtensions)
        {
          yield return extension.Values;
        }
      }
    }
  }
}
