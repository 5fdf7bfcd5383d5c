/*
 * Converts a wiring diagram view between WiringDiagramView and its stored form. It carries border
 * and auto-size flags and the source document name alongside the members handled by the
 * BoardViewBaseData FillData and FillObject calls.
 */
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    using View = WiringDiagramView;
    [DataContract]
    internal class WiringDiagramViewData : BoardViewBaseData
    {
        [DataMember]
        public bool? ShowBorder { get; set; }

        [DataMember]
        public bool AutoSize { get; set; }

        [DataMember]
        public string SourceDocumentName { get; set; }

        public static WiringDiagramViewData FromObject(View obj, IFillDataEnvironment environment)
        {
            WiringDiagramViewData data = new WiringDiagramViewData()
            {
                ShowBorder = obj.ShowBorder,
                AutoSize = obj.AutoSize,
                SourceDocumentName = obj.SourceDocumentName
            };

            FillData(data, obj, environment);

            return data;
        }

        public override DrawingDocumentItem ToObject(DrawingDocumentPage page, IFillObjectEnvironment environment)
        {
            // A null ShowBorder, as in data written without it, defaults to true, and
            // SourceDocumentName is copied as stored, including null.
            WiringDiagramView view = new WiringDiagramView(Id)
            {
                ShowBorder = ShowBorder ?? true,
                AutoSize = AutoSize,
                SourceDocumentName = SourceDocumentName
            };

            FillObject(view, environment);

            return view;
        }
    }
}
