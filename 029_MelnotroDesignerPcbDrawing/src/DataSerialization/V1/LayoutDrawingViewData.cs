/*
 * Converts a layout drawing view between LayoutDrawingView and its stored form, adding border and
 * auto-size flags to the members handled by the BoardViewBaseData FillData and FillObject calls.
 */
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Harness;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    using View = LayoutDrawingView;
    [DataContract]
    internal class LayoutDrawingViewData : BoardViewBaseData
    {
        [DataMember]
        public bool? ShowBorder { get; set; }

        [DataMember]
        public bool AutoSize { get; set; }

        public static LayoutDrawingViewData FromObject(View obj, IFillDataEnvironment environment)
        {
            LayoutDrawingViewData data = new LayoutDrawingViewData
            {
                ShowBorder = obj.ShowBorder,
                AutoSize = obj.AutoSize
            };
            FillData(data, obj, environment);
            return data;
        }

        public override DrawingDocumentItem ToObject(DrawingDocumentPage page, IFillObjectEnvironment environment)
        {
            // A stored null ShowBorder, as when the field is absent, becomes true, while a missing
            // AutoSize reads as false.
            LayoutDrawingView view = new LayoutDrawingView(Id)
            {
                ShowBorder = ShowBorder ?? true,
                AutoSize = AutoSize,
            };
            FillObject(view, environment);
            return view;
        }
    }
}
