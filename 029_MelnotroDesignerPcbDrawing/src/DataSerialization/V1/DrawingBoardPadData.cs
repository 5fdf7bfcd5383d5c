/*
 * Converts a board pad to and from the V1 "Pad" contract. The designator and pad type are copied
 * directly, while the center point and each geometry item go through their own data types.
 */
using System.Runtime.Serialization;
using System.Linq;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    [DataContract(Name = "Pad")]
    internal class DrawingBoardPadData
    {
        [DataMember]
        public BoardPrimitiveGeometryItemData[] Geometry { get; set; }

        [DataMember]
        public PointData CenterPoint { get; set; }

        [DataMember]
        public string Designator { get; set; }

        [DataMember]
        public PadType PadType { get; set; }

        public static DrawingBoardPadData FromObject(DrawingBoardPad obj)
        {
            // Geometry is rebuilt as a new array of converted items, so the data does not share
            // the pad's collection.
            return new DrawingBoardPadData
            {
                Designator = obj.Designator,
                CenterPoint = PointData.FromObject(obj.CenterPoint),
                Geometry = obj.Geometry.Select(x => BoardPrimitiveGeometryItemData.FromObject(x)).ToArray(),
                PadType = obj.PadType
            };
        }

        public DrawingBoardPad ToObject()
        {
            return new DrawingBoardPad
            {
                Designator = Designator,
                CenterPoint = CenterPoint.ToObject(),
                Geometry = Geometry.Select(x => x.ToObject()).ToArray(),
                PadType = PadType
            };
        }
    }
}
