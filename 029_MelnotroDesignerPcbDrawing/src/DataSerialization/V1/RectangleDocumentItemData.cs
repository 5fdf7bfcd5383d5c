/*
 * Serializes a rectangle item with its bounds, rotation, and line and fill styles stored as
 * resource ids. FillData stamps Version 1 on every record it writes. ToObject creates an empty
 * item and does all reading in the FillObject override. That override applies the base members
 * first and then the rectangle's own. It falls back to new default styles when an id is unknown to
 * the providers and gives records below Version 1 a transparent fill.
 */
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    [DataContract(Name = "Rectangle")]
    internal class RectangleDocumentItemData : DrawingDocumentItemData
    {
        /// <summary>
        /// A record without this member reads as 0, which FillObject treats as having no stored
        /// fill style.
        /// </summary>
        [DataMember]
        public int Version { get; set; } = 0;

        [DataMember]
        public RectData Rect { get; set; }

        [DataMember]
        public int LineStyleId { get; set; }

        [DataMember]
        public int FillStyleId { get; set; }

        [DataMember]
        public double Rotation { get; set; }

        /// <summary>
        /// Writes Version 1 and the rectangle fields, then the base members via
        /// DrawingDocumentItemData.FillData; ToData calls it on a new record.
        /// </summary>
        public static void FillData(RectangleDocumentItemData data, RectangleDocumentItem obj, IFillDataEnvironment environment)
        {
            data.Version = 1;
            data.Rect = RectData.FromObject(obj.Rect);
            data.Rotation = obj.Rotation;
            data.LineStyleId = environment.GetResourceId(obj.LineStyle);
            data.FillStyleId = environment.GetResourceId(obj.FillStyle);
            DrawingDocumentItemData.FillData(data, obj, environment);
        }

        public static RectangleDocumentItemData ToData(RectangleDocumentItem obj, IFillDataEnvironment environment)
        {
            var data = new RectangleDocumentItemData();
            FillData(data, obj, environment);
            
            return data;
        }

        public override DrawingDocumentItem ToObject(DrawingDocumentPage page, IFillObjectEnvironment environment)
        {
            var obj = new RectangleDocumentItem(Id);
            
            FillObject(obj, environment);

            return obj;
        }
        
        /// <summary>
        /// obj must be a RectangleDocumentItem, since it is cast below after the base members are
        /// applied.
        /// </summary>
        protected override void FillObject(DrawingDocumentItem obj, IFillObjectEnvironment environment)
        {
            base.FillObject(obj, environment);

            var i = (RectangleDocumentItem)obj;
            // A missing Rect becomes an empty System.Windows.Rect.
            i.Rect = Rect?.ToObject() ?? new System.Windows.Rect();
            i.Rotation = Rotation;
            
            if (environment.LineStyleProvider.Contains(LineStyleId))
            {
                i.LineStyle = environment.LineStyleProvider.GetResource(LineStyleId);
            }
            else
            {
                i.LineStyle = new LineStyle();
            }

            // Example: a Version 0 record gets a transparent fill whatever its FillStyleId; a
            // Version 1 record looks up FillStyleId, or falls back to new FillStyle().
            if (Version < 1)
            {
                i.FillStyle = new FillStyle()
                {
                    Color = System.Windows.Media.Colors.Transparent
                };
            }
            else
            {
                if (environment.FillStyleProvider.Contains(FillStyleId))
                {
                    i.FillStyle = environment.FillStyleProvider.GetResource(FillStyleId);
                }
                else
                {
                    i.FillStyle = new FillStyle();
                }
            }
        }
    }
}
