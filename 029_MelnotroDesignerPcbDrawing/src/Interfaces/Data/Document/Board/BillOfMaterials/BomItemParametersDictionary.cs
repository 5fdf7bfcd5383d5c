/*
 * Holds the display text for a BOM item's columns, keyed by BomColumn, in a read-only map fixed at
 * construction. GetDisplayValue returns the caller's placeholder for any column without an entry.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;

public class BomItemParametersDictionary
{
    public class Value
    {
        public Value(BomColumn column, string displayValue)
        {
            DisplayValue = displayValue;
            Column = column;
        }

        public string DisplayValue { get; }
        public BomColumn Column { get; }
    }

    public static BomItemParametersDictionary Empty { get; } = new BomItemParametersDictionary(Enumerable.Empty<BomItemParametersDictionary.Value>(), false);

    /// <summary>
    /// A repeated column throws ArgumentException unless swallowNonUniqueKeysSilently is set; in
    /// that case the last value for the column wins.
    /// </summary>
    public BomItemParametersDictionary(IEnumerable<Value> values, bool swallowNonUniqueKeysSilently = false)
    {
        var dictionary = new Dictionary<BomColumn, Value>();

        foreach (var value in values)
        {
            if (!swallowNonUniqueKeysSilently && dictionary.ContainsKey(value.Column))
            {
                throw new System.ArgumentException($"Parameters values set contains non unique keys {value.Column}");
            }

            dictionary[value.Column] = value;
        }

        Values = new ReadOnlyDictionary<BomColumn, Value>(dictionary);
    }

    internal ReadOnlyDictionary<BomColumn, Value> Values { get; }

    public string GetDisplayValue(BomColumn bomColumn, string emptyValue)
    {
        return !Values.TryGetValue(bomColumn, out var result)
            ? emptyValue
            : result.DisplayValue;
    }

    /// <summary>
    /// The copy shares the same read-only map instead of rebuilding it. The private constructor is
    /// chosen because a ReadOnlyDictionary is not an IEnumerable&lt;Value&gt;.
    /// </summary>
    public BomItemParametersDictionary Clone() => new BomItemParametersDictionary(Values);

    private BomItemParametersDictionary(ReadOnlyDictionary<BomColumn, Value> values)
    {
        Values = values;
    }
}
