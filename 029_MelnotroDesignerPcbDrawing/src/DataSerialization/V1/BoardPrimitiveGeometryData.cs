/*
 * Converts the geometry of one board primitive to and from a serializable record named
 * "Primitive". Its copper, copper cutout and board hole item arrays go through
 * BoardPrimitiveGeometryItemData. The primitive type is written both through the older typed
 * converter and as a V2 int. The component fields are copied as they are, and the optional
 * override color passes through only when present.
 */
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Contracts;
using System.Windows;
using System.Linq;
using System.ComponentModel;

using PCB;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1 {
    [DataContract(Name = "Primitive")]
    internal class BoardPrimitiveGeometryData {

        /// <summary>
        /// Each of the three item arrays is converted element by element. None of them is
        /// null-checked, so all three must be present in both directions.
        /// </summary>
        [DataMember]
        public BoardPrimitiveGeometryItemData[] CopperItems { get; set; }

        [DataMember]
        public BoardPrimitiveGeometryItemData[] CopperCutoutItems { get; set; }

        [DataMember]
        public BoardPrimitiveGeometryItemData[] BoardHoleItems { get; set; }

        /// <summary>
        /// Marked ObsoleteV19 but still filled on save, so the record carries both forms of the
        /// type.
        /// </summary>
        [DataMember]
        [ObsoleteV19]
        public BoardPrimitiveTypeData PrimitiveType { get; set; }

        /// <summary>
        /// Read in preference to PrimitiveType through Extensions.ToObject, which also receives the
        /// older field's converted value.
        /// </summary>
        [DataMember]
        public int? PrimitiveTypeV2 { get; set; }

        [DataMember]
        public bool InComponent { get; set; }

        [DataMember]
        public string ComponentDesignator { get; set; }

        [DataMember]
        public string ComponentFootprint { get; set; }

        /// <summary>
        /// Optional: a null color is saved and loaded as null instead of being replaced by a
        /// default.
        /// </summary>
        [DataMember]
        public ColorData OverrideColor { get; set; }

        /// <summary>
        /// InComponent, designator and footprint are copied independently. A record may hold a
        /// designator even when InComponent is false.
        /// </summary>
        public static BoardPrimitiveGeometryData FromObject(BoardPrimitiveGeometry obj)
        {
            var result = new BoardPrimitiveGeometryData 
            {
                CopperItems = obj.CopperItems.Select(x => BoardPrimitiveGeometryItemData.FromObject(x)).ToArray(),
                CopperCutoutItems = obj.CopperCutoutItems.Select(x => BoardPrimitiveGeometryItemData.FromObject(x)).ToArray(),
                BoardHoleItems = obj.BoardHoleItems.Select(x => BoardPrimitiveGeometryItemData.FromObject(x)).ToArray(),
                InComponent = obj.InComponent,
                PrimitiveType = BoardPrimitiveTypeDataConverter.FromObject(obj.PrimitiveType),
                PrimitiveTypeV2 = obj.PrimitiveType.ToDataV2(),
                ComponentDesignator = obj.ComponentDesignator,
				ComponentFootprint = obj.ComponentFootprint ,
                OverrideColor = obj.OverrideColor?.ToData()
            };
            return result;
        }

        /// <summary>
        /// Builds a new primitive with fresh arrays. The type comes from PrimitiveTypeV2, with the
        /// older PrimitiveType passed along as the alternative.
        /// </summary>
        public BoardPrimitiveGeometry ToObject() {
            var result = new BoardPrimitiveGeometry {
                CopperItems = CopperItems.Select(x => x.ToObject()).ToArray(),
                CopperCutoutItems = CopperCutoutItems.Select(x => x.ToObject()).ToArray(),
                BoardHoleItems = BoardHoleItems.Select(x => x.ToObject()).ToArray(),
                InComponent = InComponent,
                PrimitiveType = Extensions.ToObject(PrimitiveTypeV2, BoardPrimitiveTypeDataConverter.ToObject(PrimitiveType)),
                ComponentDesignator = ComponentDesignator,
                ComponentFootprint = ComponentFootprint,
                OverrideColor = OverrideColor?.ToObject()
            };
            return result;
        }
    }
}
