/*
 * Converts an explicitly parameterized BOM group, meaning its named parameters plus its
 * components, to a data contract and back. A null component list or parameter set stays null in
 * both directions.
 */
using System.Linq;
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    internal static class BomGroupDataExtensions
    {
        public static BomGroupData ToData(this ExplicitlyParameterizedBomGroup bomGroup)
        {
            return new BomGroupData
            {
                NamedParameters = bomGroup.Parameters.ToData(),
                Components = bomGroup.Components?.Select(i => i.ToData()).ToArray()
            };
        }

        public static ExplicitlyParameterizedBomGroup ToObject(this BomGroupData data)
        {
            // The Select here is lazy. Each BoardComponentData is converted only when the group's
            // constructor or a later caller enumerates the sequence.
            return new ExplicitlyParameterizedBomGroup(data.Components?.Select(c => c.ToObject()), data.NamedParameters?.ToObject());
        }
    }

    [DataContract(Name = "BomGroup")]
    internal class BomGroupData
    {
        [DataMember]
        public NamedValuesDictionaryData? NamedParameters { get; set; }
        [DataMember]
        public System.Collections.Generic.IEnumerable<BoardComponentData>? Components { get; set; }
    }
}
