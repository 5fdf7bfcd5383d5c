/*
 * Converts one BOM row, a sequence of column and value pairs, to a data contract and back. Each
 * column key is converted with the BomColumn extensions, and each value is copied as it is.
 */
using System.Linq;
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    internal static class BomRowDataDataExtensions
    {
        public static BomRowDataData ToData(this System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<BomColumn, object?>> obj)
        {
            // The row is copied into an array of pairs, in the same order as the source sequence.
            return new BomRowDataData { Values = obj.Select(i => new System.Collections.Generic.KeyValuePair<BomColumnData, object?>(i.Key.ToData(), i.Value)).ToArray() };
        }

        public static System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<BomColumn, object?>> ToObject(this BomRowDataData data)
        {
            // Values must be non-null here, because Select on a null sequence throws
            // ArgumentNullException.
            return data.Values!.Select(i => new System.Collections.Generic.KeyValuePair<BomColumn, object?>(i.Key.ToObject(), i.Value)).ToArray();
        }
    }

    [DataContract(Name = "BomRowData")]
    internal class BomRowDataData
    {
        [DataMember]
        public System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<BomColumnData, object?>>? Values { get; set; }
    }
}
