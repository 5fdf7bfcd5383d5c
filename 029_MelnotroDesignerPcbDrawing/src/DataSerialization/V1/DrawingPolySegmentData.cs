/*
 * Converts one segment of a drawing contour into a record and back. Every geometric member (point,
 * center, radius and both angles) is written whatever the segment kind is. The kind itself is
 * written twice: as the obsolete PolySegmentKindData member through its converter, and as the
 * integer KindV2 from ToDataV2. On load the legacy Kind is converted and handed to KindV2's
 * ToObject extension, while the remaining members are copied straight across.
 */
using System;
using System.Runtime.Serialization;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using PCB;
namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1 {
    [DataContract(Name = "Segment")]
    internal class DrawingPolySegmentData {
        #pragma warning disable CS0618 // Type or member is obsolete
        [DataMember]
        [ObsoleteV19]
        public PolySegmentKindData Kind {get;set;}
        #pragma warning restore CS0618 // Type or member is obsolete
        /// <summary>
        /// Nullable, so a record can lack it. ToObject pairs it with the converted legacy Kind.
        /// </summary>
        [DataMember]
        public int? KindV2 {get;set;}
        [DataMember]
        public PointData Point {get;set;}
        [DataMember]
        public PointData Center {get;set;}
        [DataMember]
        public double Radius {get;set;}
        [DataMember]
        public double Angle1 {get;set;}
        [DataMember]
        public double Angle2 {get;set;}

        /// <summary>
        /// Kind and KindV2 both come from the same obj.Kind, so a record written here holds
        /// matching values in both.
        /// </summary>
        public static DrawingPolySegmentData FromObject (Melnotro.Designer.PcbDrawing.Contracts.DrawingPolySegment obj) {
            return new DrawingPolySegmentData() {
                #pragma warning disable CS0612 // Type or member is obsolete
                Kind = PolySegmentKindDataConverter.FromObject(obj.Kind),
                #pragma warning restore CS0612 // Type or member is obsolete
                KindV2 = obj.Kind.ToDataV2(),
                Angle1 = obj.Angle1,
                Angle2 = obj.Angle2,
                Center = PointData.FromObject(obj.Center),
                Point = PointData.FromObject(obj.Point),
                Radius = obj.Radius
            };
        }

        public Melnotro.Designer.PcbDrawing.Contracts.DrawingPolySegment ToObject () {
            return new Melnotro.Designer.PcbDrawing.Contracts.DrawingPolySegment() {
                Kind = KindV2.ToObject(PolySegmentKindDataConverter.ToObject(Kind)),
                Angle1 = Angle1,
                Angle2 = Angle2,
                Center = Center.ToObject(),
                Point = Point.ToObject(),
                Radius = Radius
            };
        }
    }
}
