/*
 * Performs the same segment conversion as DrawingContourData, with a Thickness value added. Both
 * directions copy the thickness unchanged and convert the segments one by one, in order.
 */
using System.Runtime.Serialization;
using System.Windows;
using System.Linq;
using Melnotro.Designer.PcbDrawing.Contracts;
using PCB;
namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1 {
    [DataContract(Name = "Contour")]
    internal class DrawingContourWithThicknessData {
        /// <summary>
        /// Named explicitly in the contract, matching the property name. A record without this
        /// member reads back as thickness 0, the default for a missing double member.
        /// </summary>
        [DataMember(Name="Thickness")]
        public double Thickness {get;set;}
        [DataMember]
        public DrawingPolySegmentData[] Segments {get;set;}

        public static DrawingContourWithThicknessData FromObject (Melnotro.Designer.PcbDrawing.Contracts.DrawingContourWithThickness obj) {
            return new DrawingContourWithThicknessData() {
                Thickness = obj.Thickness,
                Segments = obj.Segments.Select((x) => {
                    return DrawingPolySegmentData.FromObject(x);
                }).ToArray()
            };
        }

        /// <summary>
        /// Segments must be non-null here, since Select throws on a null source.
        /// </summary>
        public Melnotro.Designer.PcbDrawing.Contracts.DrawingContourWithThickness ToObject () {
            return new Melnotro.Designer.PcbDrawing.Contracts.DrawingContourWithThickness() {
                Thickness = Thickness,
                Segments = Segments.Select(x => x.ToObject()).ToArray()
            };
        }
    }
}
