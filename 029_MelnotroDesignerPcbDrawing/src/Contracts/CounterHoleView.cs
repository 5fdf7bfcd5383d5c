/*
 * Shows one counter hole of the board, picked by hole id, with a view side, two line styles and a
 * distance to the board edge. The hole name is looked up lazily in the board's drill table and
 * exposed to text parameters under the name "HoleName". Clone builds a new view for the target
 * document, clones the line styles and then applies the base CopyFrom.
 */
using System.Linq;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Geometry;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics.Items.VectorText;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.Assembly;
using Melnotro.Designer.PcbDrawing.Interfaces.Board;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public class CounterHoleView : BoardViewBase
    {
        private string holeId;
        private string holeName;
        private BoardAssemblyViewSide viewSide;
        private LineStyle boardLineStyle;
        private LineStyle lineStyle;
        private double distanceToBoardEdge;

        public CounterHoleView(DrawingDocument document, IPcbBoardReference boardReference = null, string holeId = null) : base(document, boardReference)
        {
            HoleId = holeId;
        }

        public CounterHoleView(int id, string holeId = null) : base(id)
        {
            HoleId = holeId;
        }

        public override DrawingDocumentItem Clone(DrawingDocument document, CloneTarget target)
        {
            // The line styles are cloned so the copy does not share style objects with this view.
            var view = new CounterHoleView(document)
            {
                HoleId = HoleId,
                ViewSide = ViewSide,
                LineStyle = LineStyle.Clone(),
                BoardLineStyle = BoardLineStyle.Clone(),
                DistanceToBoardEdge = DistanceToBoardEdge,
            };

            view.CopyFrom(this);

            return view;
        }

        public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.CounterHole;

        /// <summary>
        /// The cached name is cleared before Set, even when the id is unchanged.
        /// </summary>
        public string HoleId { get => holeId; set { holeName = null; Set(ref holeId, value); } }

        /// <summary>
        /// Returns a cached non-empty name, or the cached value when the id is empty. Otherwise it
        /// takes the name of the first counter hole with a matching id. A hole that is not found
        /// caches null, so the lookup runs again on the next read.
        /// </summary>
        public string HoleName => !string.IsNullOrEmpty(holeName) || string.IsNullOrEmpty(HoleId) ? holeName : (holeName = BoardData?.DrillTable?.CounterHoles?.FirstOrDefault(x => x.Id == HoleId)?.Name);

        public BoardAssemblyViewSide ViewSide
        {
            get => viewSide;
            set => Set(ref viewSide, value);
        }

        /// <summary>
        /// Both style getters run the base ActualizeLineStyle before returning the stored style.
        /// </summary>
        public LineStyle BoardLineStyle
        {
            get
            {
                ActualizeLineStyle(boardLineStyle);
                return boardLineStyle;
            }
            set => this.Set(ref boardLineStyle, value);
        }

        public LineStyle LineStyle
        {
            get
            {
                ActualizeLineStyle(lineStyle);
                return lineStyle;
            }
            set => this.Set(ref lineStyle, value);
        }

        public double DistanceToBoardEdge
        {
            get => distanceToBoardEdge;
            set => this.Set(ref distanceToBoardEdge, value);
        }

        public override string GetItemParam(string paramName)
        {
            // Supplies the lazily resolved hole name; every other parameter is left to the base
            // class.
            if (paramName == "HoleName")
                return HoleName;
            return base.GetItemParam(paramName);
        }
    }
}
