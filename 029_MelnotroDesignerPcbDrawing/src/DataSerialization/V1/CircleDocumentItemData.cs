/*
 * Saves a circle item as its center, its radius and the ids of its line and fill styles, and
 * restores it from that record. Both directions end with the shared item step, FillData when
 * saving and FillObject when loading, so template origin, anchor and the base object fields travel
 * with the circle.
 */
using System;
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    [DataContract(Name = "Circle")]
    internal class CircleDocumentItemData : DrawingDocumentItemData
    {
        [DataMember]
        public int Version { get; set; }

        [DataMember]
        public PointData Center { get; set; }

        [DataMember]
        public double Radius { get; set; }

        [DataMember]
        public int LineStyleId { get; set; }

        [DataMember]
        public int FillStyleId { get; set; }

        public static CircleDocumentItemData FromObject(CircleDocumentItem obj, IFillDataEnvironment environment)
        {
            // Version is always written as 1; ToObject does not read it.
            var result = new CircleDocumentItemData
            {
                Version = 1,
                Center = PointData.FromObject(obj.Center),
                Radius = obj.Radius,
                LineStyleId = environment.GetResourceId(obj.LineStyle),
                FillStyleId = environment.GetResourceId(obj.FillStyle)
            };
            FillData(result, obj, environment);
            return result;
        }

        public override DrawingDocumentItem ToObject(DrawingDocumentPage page, IFillObjectEnvironment environment)
        {
            var result = new CircleDocumentItem(Id)
            {
                Center = Center.ToObject(),
                Radius = Math.Abs(Radius)
            };
            if (environment.LineStyleProvider.Contains(LineStyleId))
            {
                result.LineStyle = environment.LineStyleProvider.GetResource(LineStyleId);
            }
            // The fill style follows the same rule as the line style: an unknown id, such as the
            // -1 for a circle saved without a fill, leaves the constructor's fill in place.
            if (environment.FillStyleProvider.Contains(FillStyleId))
            {
                result.FillStyle = environment.FillStyleProvider.GetResource(FillStyleId);
            }
            FillObject(result, environment);
            return result;
        }
    }
}
