/*
 * Maps a board geometry arc to and from a serializable record with contract name "Arc", copying
 * the five values field for field. The center goes through PointData in each direction.
 */
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    [DataContract(Name = "Arc")]
    internal class BoardGeometryArcData
    {
        [DataMember]
        public PointData Center { get; set; }

        [DataMember]
        public double Radius { get; set; }

        [DataMember]
        public double StartAngle { get; set; }

        [DataMember]
        public double EndAngle { get; set; }

        [DataMember]
        public double Thickness { get; set; }

        public static BoardGeometryArcData FromObject(BoardGeometryArc obj)
        {
            return new BoardGeometryArcData
            {
                Center = PointData.FromObject(obj.Center),
                Radius = obj.Radius,
                Thickness = obj.Thickness,
                StartAngle = obj.StartAngle,
                EndAngle = obj.EndAngle
            };
        }

        /// <summary>
        /// The angles and thickness are copied as stored, with no unit conversion, normalization or
        /// check that StartAngle comes before EndAngle.
        /// </summary>
        public BoardGeometryArc ToObject()
        {
            return new BoardGeometryArc
            {
                Center = Center.ToObject(),
                Radius = Radius,
                StartAngle = StartAngle,
                EndAngle = EndAngle,
                Thickness = Thickness
            };
        }
    }
}
