/*
 * Serializable form of a counter-hole view, adding hole id, view side, two line styles and edge
 * distance to the shared board-view fields. Each direction sets its own members first, then
 * delegates to the base class: FillData when writing, FillObject when reading.
 */
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    [DataContract]
    internal class CounterHoleViewData : BoardViewBaseData
    {
        [DataMember]
        public string? HoleId { get; set; }

        [DataMember]
        public int ViewSide { get; set; }

        [DataMember]
        public int LineStyleId { get; set; }

        [DataMember]
        public int BoardLineStyleId { get; set; }
        
        [DataMember]
        public double DistanceToBoardEdge { get; set; }

        public static CounterHoleViewData FromObject(Melnotro.Designer.PcbDrawing.Contracts.CounterHoleView obj, IFillDataEnvironment environment)
        {
            var data = new CounterHoleViewData
            {
                HoleId = obj.HoleId,
                ViewSide = obj.ViewSide.ToDataV2(),
                LineStyleId = environment.LineStyleIdProvider.GetResourceId(obj.LineStyle),
                BoardLineStyleId = environment.LineStyleIdProvider.GetResourceId(obj.BoardLineStyle),
                DistanceToBoardEdge = obj.DistanceToBoardEdge
            };
            FillData(data, obj, environment);
            return data;
        }

        public override DrawingDocumentItem ToObject(DrawingDocumentPage page, IFillObjectEnvironment environment)
        {
            // The view is created with the stored Id, and FillObject below then restores location,
            // scale, board reference and title.
            var view = new CounterHoleView(Id)
            {
                HoleId = HoleId,
                ViewSide = ViewSide.ToObject<BoardAssemblyViewSide>(),
                DistanceToBoardEdge = DistanceToBoardEdge
            };
            // An id of -1 leaves the view's own line style unchanged instead of looking up a
            // resource.
            if (LineStyleId != -1)
                view.LineStyle = environment.LineStyleProvider.GetResource(LineStyleId);
            if (BoardLineStyleId != -1)
                view.BoardLineStyle = environment.LineStyleProvider.GetResource(BoardLineStyleId);
            FillObject(view, environment);
            return view;
        }
    }
}
