/*
 * Stores a straight drawing line as its two end points plus a separate Z value for each end, and
 * rebuilds it with a fixed parameter range.
 */
using System.Runtime.Serialization;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using PCB;
namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1 {
    [DataContract(Name = "DrawingLineData")]
    internal class DrawingLineData {
        [DataMember]
        public PointData Start {get;set;}
        [DataMember]
        public PointData End {get;set;}
        /// <summary>
        /// Heights are stored beside the points, one for each end.
        /// </summary>
        [DataMember]
        public double StartZ {get;set;}
        [DataMember]
        public double EndZ {get;set;}

        public static DrawingLineData FromObject (Melnotro.Designer.PcbDrawing.Contracts.DrawingLine obj) {
            return new DrawingLineData() {
                Start = PointData.FromObject(obj.Start),
                End = PointData.FromObject(obj.End),
                StartZ = obj.StartZ,
                EndZ = obj.EndZ
            };
        }

        /// <summary>
        /// StartParameter and EndParameter are not stored. Every restored line spans 0 to 1,
        /// whatever range it had before saving.
        /// </summary>
        public Melnotro.Designer.PcbDrawing.Contracts.DrawingLine ToObject () {
            return new Melnotro.Designer.PcbDrawing.Contracts.DrawingLine() {
                StartParameter = 0,
                EndParameter = 1,
                Start = Start.ToObject(),
                End = End.ToObject(),
                StartZ = StartZ,
                EndZ = EndZ
            };
        }
    }
}
