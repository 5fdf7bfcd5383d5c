/*
 * Stores a straight line item as its two end points and a line style id, and rebuilds the line
 * from them. The save environment numbers styles as they are met, and the load side looks the same
 * number up in the restored style table. FillData adds the shared fields and FillObject restores
 * them.
 */
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    [DataContract(Name = "Line")]
    internal class LineDocumentItemData : DrawingDocumentItemData
    {
        [DataMember]
        public PointData StartPoint { get; set; }

        [DataMember]
        public PointData EndPoint { get; set; }

        [DataMember]
        public int StyleId { get; set; }

        /// <summary>
        /// Saves the end points and the style id, then the common item fields.
        /// </summary>
        public static LineDocumentItemData FromObject(LineDocumentItem obj, IFillDataEnvironment environment)
        {
            var result = new LineDocumentItemData
            {
                StartPoint = PointData.FromObject(obj.StartPoint),
                EndPoint = PointData.FromObject(obj.EndPoint),
                StyleId = environment.GetResourceId(obj.LineStyle)
            };

            FillData(result, obj, environment);
            return result;
        }

        public override DrawingDocumentItem ToObject(DrawingDocumentPage page, IFillObjectEnvironment environment)
        {
            var result = new LineDocumentItem(Id)
            {
                StartPoint = StartPoint.ToObject(),
                EndPoint = EndPoint.ToObject()
            };
            // Ids start at 1, so files that stored no style (0) leave the line as before.
            if (environment.LineStyleProvider.Contains(StyleId))
            {
                result.LineStyle = environment.LineStyleProvider.GetResource(StyleId);
            }
            // FillObject runs last, after the line's own fields, to set template origin,
            // selectability and anchor.
            FillObject(result, environment);
            return result;
        }
    }
}
