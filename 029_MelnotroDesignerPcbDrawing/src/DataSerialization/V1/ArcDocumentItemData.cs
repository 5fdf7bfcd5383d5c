/*
 * Converts an arc drawing item to a serializable record and back. FromObject copies the center,
 * the two extreme points, the middle point, the radius and the angles. It replaces the line style
 * object with a numeric id from the save environment, then lets the base class add the fields
 * every item shares. ToObject rebuilds the arc from those values, looks the id up in the load
 * environment and finishes with the shared FillObject step.
 */
using System;
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    [DataContract(Name = "Arc")]
    internal class ArcDocumentItemData : DrawingDocumentItemData
    {
        [DataMember] public PointData CenterPoint { get; set; }

        [DataMember] public double Radius { get; set; }

        [DataMember] public int LineStyleId { get; set; }

        [DataMember] public double StartAngle { get; set; }

        [DataMember] public double EndAngle { get; set; }

        [DataMember] public PointData ExtremePoint1 { get; set; }

        [DataMember] public PointData ExtremePoint2 { get; set; }

        [DataMember] public PointData MiddlePoint { get; set; }
        
        [DataMember] public bool IsClockwiseAngle { get; set; }

        public static ArcDocumentItemData FromObject(ArcDocumentItem obj, IFillDataEnvironment environment)
        {
            // GetResourceId registers the style the first time it is seen, so saving an arc also
            // puts its line style into the id table; with ResourceIdProvider a null style comes
            // back as -1.
            var result = new ArcDocumentItemData
            {
                CenterPoint = PointData.FromObject(obj.CenterPoint),
                ExtremePoint1 = PointData.FromObject(obj.ExtremePoint1),
                ExtremePoint2 = PointData.FromObject(obj.ExtremePoint2),
                MiddlePoint = PointData.FromObject(obj.MiddlePoint),
                Radius = obj.Radius,
                StartAngle = obj.StartAngle,
                EndAngle = obj.EndAngle,
                LineStyleId = environment.GetResourceId(obj.LineStyle)
            };

            DrawingDocumentItemData.FillData(result, obj, environment);
            return result;
        }

        public override DrawingDocumentItem ToObject(DrawingDocumentPage page, IFillObjectEnvironment environment)
        {      
            // The absolute value is taken for the radius, so a stored -2.5 loads as 2.5.
            var result = new ArcDocumentItem(Id)
            {
                CenterPoint = CenterPoint.ToObject(),
                ExtremePoint1 = ExtremePoint1.ToObject(),
                ExtremePoint2 = ExtremePoint2.ToObject(),
                MiddlePoint = MiddlePoint.ToObject(),
                Radius = Math.Abs(Radius),
                StartAngle = StartAngle,
                EndAngle = EndAngle
            };
            // The style is assigned only when the id is known; otherwise the arc keeps whatever
            // style its constructor gave it, and this includes the -1 written for a null style.
            if (environment.LineStyleProvider.Contains(LineStyleId))
            {
                result.LineStyle = environment.LineStyleProvider.GetResource(LineStyleId);
            }
            FillObject(result, environment);

            return result;
        }
    }
}
