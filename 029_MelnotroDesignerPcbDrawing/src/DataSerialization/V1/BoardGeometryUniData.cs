/*
 * Maps a board geometry shape to and from a serializable record with contract name "Uni". The
 * record holds a location, a direction vector, a size and a radius, each nested value going
 * through its own data type's FromObject or ToObject.
 */
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    [DataContract(Name = "Uni")]
    internal class BoardGeometryUniData
    {
        [DataMember]
        public PointData Location { get; set; }

        [DataMember]
        public VectorData Direction { get; set; }

        [DataMember]
        public SizeData Size { get; set; }

        [DataMember]
        public double Radius { get; set; }

        public static BoardGeometryUniData FromObject(BoardGeometryUni obj)
        {
            return new BoardGeometryUniData
            {
                Direction = VectorData.FromObject(obj.Direction),
                Location = PointData.FromObject(obj.Location),
                Radius = obj.Radius,
                Size = SizeData.FromObject(obj.Size)
            };
        }

        /// <summary>
        /// Rebuilds the shape from the stored parts. Radius is copied directly, while direction,
        /// location and size are each converted back from their data form.
        /// </summary>
        public BoardGeometryUni ToObject()
        {
            return new BoardGeometryUni
            {
                Direction = Direction.ToObject(),
                Location = Location.ToObject(),
                Radius = Radius,
                Size = Size.ToObject()
            };
        }
    }
}
