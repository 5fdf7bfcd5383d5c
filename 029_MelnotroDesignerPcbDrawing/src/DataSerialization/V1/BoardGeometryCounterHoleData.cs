/*
 * Maps a counter hole (a center plus inner, top and bottom radii) to and from a serializable
 * record. The center goes through PointData and the radii are copied as they are.
 */
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    [DataContract]
    internal class BoardGeometryCounterHoleData
    {
        [DataMember]
        public PointData Center { get; set; }

        [DataMember]
        public double RadiusInner { get; set; }

        [DataMember]
        public double RadiusTop { get; set; }

        [DataMember]
        public double RadiusBottom { get; set; }

        /// <summary>
        /// The three radii are copied unchanged. Neither direction checks their relative sizes, so
        /// an inner radius larger than the top radius round-trips as is.
        /// </summary>
        public static BoardGeometryCounterHoleData FromObject(BoardGeometryCounterHole obj)
        {
            return new BoardGeometryCounterHoleData
            {
                Center = PointData.FromObject(obj.Center),
                RadiusInner = obj.RadiusInner,
                RadiusTop = obj.RadiusTop,
                RadiusBottom = obj.RadiusBottom
            };
        }

        public BoardGeometryCounterHole ToObject()
        {
            return new BoardGeometryCounterHole
            {
                Center = Center.ToObject(),
                RadiusInner = RadiusInner,
                RadiusBottom = RadiusBottom,
                RadiusTop = RadiusTop
            };
        }
    }
}
