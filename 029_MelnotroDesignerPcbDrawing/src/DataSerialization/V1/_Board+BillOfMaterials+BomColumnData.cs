/*
 * Converts a BOM column definition to a data contract and back. It keeps column type and parameter
 * source in both a legacy enum field and a V2 int field.
 */
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    internal static class BomColumnDataExtensions
    {
        /// <summary>
        /// Both generations of type and source are written. If Source is null, both source fields
        /// are null.
        /// </summary>
        public static BomColumnData ToData(this BomColumn obj)
        {
            return new BomColumnData
            {
                BomColumnType = obj.BomColumnType.ToBomColumnTypeData(),
                BomColumnTypeV2 = obj.BomColumnType.ToDataV2(),

                SchematicParameter = obj.SchematicParameter,

                ParameterSource = obj.Source?.ToData(),
                ParameterSourceV2 = obj.Source?.ToDataV2(),

                DataType = obj.DataType
            };
        }

        /// <summary>
        /// Each pair is read V2 first, with the converted legacy value passed as the fallback. The
        /// constructor order is type, data type, schematic parameter, then source.
        /// </summary>
        public static BomColumn ToObject(this BomColumnData data)
        {
            return new BomColumn(
                data.BomColumnTypeV2.ToObject(data.BomColumnType.ToBomColumnType()),
                data.DataType,
                data.SchematicParameter,
                data.ParameterSourceV2.ToObject(data.ParameterSource?.FromData()));
        }
    }

    [DataContract(Name = "BomColumn")]
    internal class BomColumnData
    {
        /// <summary>
        /// Legacy type enum, marked ObsoleteV19, paired with BomColumnTypeV2.
        /// </summary>
        [DataMember]
        [ObsoleteV19]
        public BomColumnTypeData BomColumnType { get; set; }
        [DataMember]
        public int? BomColumnTypeV2 { get; set; }

        [DataMember]
        public string? SchematicParameter { get; set; }

        /// <summary>
        /// Legacy source, marked ObsoleteV19, paired with ParameterSourceV2; either may be null.
        /// </summary>
        [DataMember]
        [ObsoleteV19]
        public TBomParameterSourceData? ParameterSource { get; set; }
        [DataMember]
        public int? ParameterSourceV2 { get; set; }

        [DataMember]
        public int DataType { get; set; }
    }
}
