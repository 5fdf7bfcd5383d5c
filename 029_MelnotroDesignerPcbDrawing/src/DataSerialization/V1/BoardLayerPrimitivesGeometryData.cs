/*
 * Pairs one board layer with the geometry of the primitives drawn on it, converting both to and
 * from a serializable record. Each primitive goes through BoardPrimitiveGeometryData, and the
 * layer goes through BoardLayerData.
 */
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Contracts;
using System.Windows;
using System.Linq;
using System.ComponentModel;

using PCB;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    [DataContract(Name = "BoardLayerPrimitivesGeometry")]
    internal class BoardLayerPrimitivesGeometryData
    {
        [DataMember]
        public BoardPrimitiveGeometryData[] Primitives { get; set; }

        [DataMember]
        public BoardLayerData Layer { get; set; }

        /// <summary>
        /// A null primitive list stays null in both directions rather than becoming an empty array.
        /// Layer, on the other hand, is converted without a null check.
        /// </summary>
        public static BoardLayerPrimitivesGeometryData FromObject(BoardLayerPrimitivesGeometry obj)
        {
            return new BoardLayerPrimitivesGeometryData
            {
                Primitives = obj.Primitives?.Select(x => BoardPrimitiveGeometryData.FromObject(x)).ToArray(),
                Layer = BoardLayerData.FromObject(obj.Layer)
            };
        }

        public BoardLayerPrimitivesGeometry ToObject()
        {
            return new BoardLayerPrimitivesGeometry
            {
                Primitives = Primitives?.Select(x => x.ToObject()).ToArray(),
                Layer = Layer.ToObject()
            };
        }
    }
}
