/*
 * Serializes a drawing contour as an array of segment records, converting each segment through
 * DrawingPolySegmentData in both directions.
 */
using System.Runtime.Serialization;
using System.Windows;
using System.Linq;
using Melnotro.Designer.PcbDrawing.Contracts;
using PCB;
namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1 {
    /// <summary>
    /// Shares the contract name Contour with DrawingContourWithThicknessData. The segment array is
    /// built eagerly with ToArray and keeps its order, and ToObject needs Segments to be non-null.
    /// </summary>
    [DataContract(Name = "Contour")]
    internal class DrawingContourData {
        [DataMember]
        public DrawingPolySegmentData[] Segments {get;set;}

        public static DrawingContourData FromObject (Melnotro.Designer.PcbDrawing.Contracts.DrawingContour obj) {
            return new DrawingContourData() {
                Segments = obj.Segments.Select((x) => {
                    return DrawingPolySegmentData.FromObject(x);
                }).ToArray()
            };
        }

        public Melnotro.Designer.PcbDrawing.Contracts.DrawingContour ToObject () {
            return new Melnotro.Designer.PcbDrawing.Contracts.DrawingContour() {
                Segments = Segments.Select(x => x.ToObject()).ToArray()
            };
        }
    }
}
