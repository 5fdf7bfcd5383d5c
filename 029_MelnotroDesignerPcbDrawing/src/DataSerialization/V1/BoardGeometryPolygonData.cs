/*
 * Serializes a polygon under the contract name "Poly" as a jagged array of points. Each inner
 * array is one contour, kept in its original point order.
 */
using System.Linq;
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    [DataContract(Name = "Poly")]
    internal class BoardGeometryPolygonData
    {
        [DataMember]
        public PointData[][] Contours { get; set; }

        /// <summary>
        /// Both directions build fresh arrays, so the record and the object never share contour
        /// arrays. Contours must not be null on the source side, because Select is called on it
        /// directly.
        /// </summary>
        public static BoardGeometryPolygonData FromObject(BoardGeometryPolygon obj)
        {
            return new BoardGeometryPolygonData
            {
                Contours = obj.Contours.Select(x => x.Select(y => PointData.FromObject(y)).ToArray()).ToArray(),
            };
        }

        public BoardGeometryPolygon ToObject()
        {
            return new BoardGeometryPolygon
            {
                Contours = Contours.Select(x => x.Select(y => y.ToObject()).ToArray()).ToArray()
            };
        }
    }
}
