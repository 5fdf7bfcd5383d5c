using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Interfaces.Board;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// Multi-board assembly view: a flat projection of the chosen parts (<see cref="ProjectionParams"/>)
    /// from one side, with the board outlines drawn in <see cref="BoardShapeLineStyle"/>.
    /// </summary>
    public class MbaView : BoardViewBase
    {
        private MbaProjectionParams projectionParams = new MbaProjectionParams();
        private LineStyle boardShapeLineStyle;
        private IEnumerable<string> partNames;

        public MbaView(DrawingDocument document, IPcbBoardReference boardReference = null) : base(document, boardReference)
        {
        }

        public MbaView(int id) : base(id)
        {
        }

        public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.MbaView;

        public MbaProjectionParams ProjectionParams
        {
            get => projectionParams;
            set => Set(ref projectionParams, value);
        }

        public LineStyle BoardShapeLineStyle
        {
            get
            {
                ActualizeLineStyle(boardShapeLineStyle);
                return boardShapeLineStyle;
            }
            set => Set(ref boardShapeLineStyle, value);
        }

        public IEnumerable<string> PartNames
        {
            get => partNames;
            set => Set(ref partNames, value);
        }

        /// <summary>
        /// Bounds of the projection stored for the view's parameters; the default rectangle until it is retrieved.
        /// </summary>
        public override Rect GetViewSideBounds()
        {
            return BoardData?.Projection?.GetMbaProjectionData(ProjectionParams)?.Bound ?? DefaultRect;
        }

        public override DrawingDocumentItem Clone(DrawingDocument document, CloneTarget target)
        {
            var clone = new MbaView(document);
            clone.CopyFrom(this);
            clone.ProjectionParams = ProjectionParams?.Clone();
            clone.BoardShapeLineStyle = BoardShapeLineStyle?.Clone();
            clone.PartNames = PartNames?.ToArray();
            clone.HorizontalAlignment = HorizontalAlignment;
            clone.VerticalAlignment = VerticalAlignment;
            return clone;
        }
    }

    /// <summary>
    /// What an <see cref="MbaView"/> projects: the side and the part ids (null = all parts). Equal parameters
    /// find the same stored projection.
    /// </summary>
    public class MbaProjectionParams
    {
        public BoardAssemblyProjectionSide ViewSide { get; set; }

        public int[] PartIds { get; set; }

        public MbaProjectionParams Clone()
        {
            return new MbaProjectionParams { ViewSide = ViewSide, PartIds = PartIds?.ToArray() };
        }

        public override bool Equals(object obj)
        {
            return obj is MbaProjectionParams other
                && ViewSide == other.ViewSide
                && (PartIds ?? new int[0]).SequenceEqual(other.PartIds ?? new int[0]);
        }

        public override int GetHashCode()
        {
            int hash = (int)ViewSide;
            if (PartIds != null)
            {
                foreach (int id in PartIds)
                    hash = hash * 31 + id;
            }
            return hash;
        }
    }
}
