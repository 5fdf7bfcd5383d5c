/*
 * Converts a BOM item parameter dictionary to a list of column and display-value tuples and back.
 * It also offers Set, which replaces the entry for one column.
 */
using System.Linq;
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    internal static class NamedValuesDictionaryDataExtensions
    {
        /// <summary>
        /// Only each value's DisplayValue is stored with its converted column key; other members of
        /// the value are not written.
        /// </summary>
        public static NamedValuesDictionaryData ToData(this BomItemParametersDictionary obj)
        {
            return new NamedValuesDictionaryData
            {
                DisplayValues = System.Linq.Enumerable.ToList(
                    obj.Values.Select(v => System.Tuple.Create(v.Key.ToData(), v.Value.DisplayValue))
                )
            };
        }

        /// <summary>
        /// DisplayValues must be non-null. The second constructor argument is passed as true.
        /// </summary>
        public static BomItemParametersDictionary ToObject(this NamedValuesDictionaryData namedValues)
        {
            return new BomItemParametersDictionary(
                namedValues.DisplayValues!.Select(v =>
                    new BomItemParametersDictionary.Value(v.Item1.ToObject()!, v.Item2)),
                true);
        }
    }

    [DataContract(Name = "BomItemParametersDictionary")]
    internal class NamedValuesDictionaryData
    {
        [DataMember]
        public System.Collections.Generic.IEnumerable<System.Tuple<BomColumnData, string>>? DisplayValues { get; set; }

        /// <summary>
        /// Drops every tuple whose column equals the given one, then appends the new pair at the
        /// end. For example, entries [A, B, A] with Set(A, "x") become [B, (A, "x")].
        /// </summary>
        public void Set(BomColumnData column, string value)
        {
            // An existing IList is modified in place; any other sequence is first copied into a
            // new List.
            var values = DisplayValues as System.Collections.Generic.IList<System.Tuple<BomColumnData, string>> ??
                         DisplayValues!.ToList();
            // The loop walks backward, so RemoveAt does not shift entries that are still to be
            // checked.
            for (var i = values.Count - 1; i >= 0; --i)
            {
                // BomColumnData declares no Equals override, so a match here means the very same
                // instance.
                if (values[i].Item1.Equals(column))
                    values.RemoveAt(i);
            }

            values.Add(System.Tuple.Create(column, value));
            DisplayValues = values;
        }
    }
}
