using System;
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;

/// <summary>
/// The values a component has in the columns of a group pattern; components with equal keys share
/// a BOM row. <see cref="Component"/> is the component the key was taken from.
/// </summary>
public class ComponentGroupingKey : IEquatable<ComponentGroupingKey>
{
    private readonly object[] values;

    public ComponentGroupingKey(BoardComponent component, IEnumerable<BomColumn> groupPattern)
    {
        Component = component;
        values = groupPattern.Select(column => column.BomColumnType == BomColumnType.Parameters
                ? component.NamedParameters.GetDisplayValue(column, null)
                : component.GetValueByColumn(column))
            .ToArray();
    }

    public BoardComponent Component { get; }

    public bool Equals(ComponentGroupingKey other) => other != null && values.SequenceEqual(other.values);

    public override bool Equals(object obj) => Equals(obj as ComponentGroupingKey);

    public override int GetHashCode()
    {
        unchecked
        {
            var hash = 17;
            foreach (var value in values)
                hash = hash * 31 + (value?.GetHashCode() ?? 0);
            return hash;
        }
    }
}
