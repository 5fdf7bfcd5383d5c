/*
 * Describes a view item that draws a board assembly projection for one side, with an assembly
 * variant, a line style for the board outline and a flag for parts without BOM. Projection data
 * starts as the board's own projection object, and GetViewSideBounds reads the chosen side's
 * bounds from it. Clone copies the view settings and then decides whether the copy shares,
 * deep-copies or drops that projection data, depending on the clone target.
 */
using System;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Data.Document;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Data.Document.Board;
using Melnotro.Designer.PcbDrawing.Interfaces.Board;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public class BoardProjectionView : BoardViewBase
    {
        private BoardProjectionInformation projectionInfo;
        private BoardAssemblyProjectionSide viewSide;
        private LineStyle boardShapeLineStyle;
        private string variant;
        private bool showNoBom;

        public BoardProjectionView(int id) : base(id)
        {
        }

        public BoardProjectionView(DrawingDocument document, IPcbBoardReference boardReference = null) : base(document, boardReference)
        {
            // The document constructor starts from the board's shared projection object; the
            // id-only constructor leaves projectionInfo null until it is assigned.
            projectionInfo = BoardData.Projection;
        }

        public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.BoardProjectionView;

        public BoardAssemblyProjectionSide ViewSide
        {
            get => viewSide;
            set
            {
                if (viewSide == value)
                {
                    return;
                }

                viewSide = value;
                OnPropertyChanged(nameof(ViewSide));
            }
        }

        public LineStyle BoardShapeLineStyle
        {
            get
            {
                // Each read passes the stored style through ActualizeLineStyle before returning
                // it.
                ActualizeLineStyle(boardShapeLineStyle);
                return boardShapeLineStyle;
            }
            set
            {
                if (boardShapeLineStyle == value)
                {
                    return;
                }

                boardShapeLineStyle = value;
                OnPropertyChanged(nameof(BoardShapeLineStyle));
            }
        }

        public string Variant
        {
            get => variant;
            set
            {
                if (variant == value)
                {
                    return;
                }

                variant = value;
                OnPropertyChanged(nameof(Variant));
            }
        }

        public BoardProjectionInformation ProjectionInfo
        {
            get => projectionInfo;
            set
            {
                // Reference comparison: assigning an equal but distinct object still counts as a
                // change.
                if (ReferenceEquals(projectionInfo, value))
                {
                    return;
                }

                projectionInfo = value;
                // The field is always updated, but the notification is suppressed when there is no
                // document or while BoardData.Updating is true.
                if (Document != null && !BoardData.Updating)
                    OnPropertyChanged(nameof(ProjectionInfo));
            }
        }

        /// <summary>
        /// True only when the variant string equals the default variant's name and ShowNoBom is
        /// off.
        /// </summary>
        public bool IsDefaultProjectionInfo => string.Equals(Contracts.Variant.Default.Name, variant) && !ShowNoBom;

        public override Rect GetViewSideBounds()
        {
            // Missing projection data, or no data for the current side, throws a plain Exception,
            // so callers need projection data for viewSide before asking for bounds.
            if (projectionInfo == null ||
                projectionInfo.GetBoardAssemblyProjectionData(viewSide) == null)
            {
                throw new Exception();
            }

            return projectionInfo.GetBoardAssemblyProjectionData(viewSide).Bound;
        }

        public override DrawingDocumentItem Clone(DrawingDocument document, CloneTarget target)
        {
            var clone = new BoardProjectionView(document);
            clone.CopyFrom(this);
            // Reads through the getter, so the copy is cloned from the style as ActualizeLineStyle
            // left it.
            clone.BoardShapeLineStyle = BoardShapeLineStyle.Clone();
            // Variant and side go straight into the clone's fields, so no change notification
            // fires for them.
            clone.variant = variant;
            clone.viewSide = viewSide;
            clone.ShowNoBom = ShowNoBom;
            if (target == CloneTarget.TempDocument || target == CloneTarget.SameDocument)
            {
                // A custom projection, one that is not the board's own object, is deep-cloned so
                // the copy can change independently.
                if (ProjectionInfo != null && !ReferenceEquals(ProjectionInfo, BoardData.Projection))
                {
                    clone.ProjectionInfo = ProjectionInfo.Clone();
                }
                else
                {
                    // The board's shared projection is dropped for a temporary document and, for
                    // the same document, taken from the clone's board data.
                    clone.ProjectionInfo = target == CloneTarget.TempDocument ? null : clone.BoardData.Projection;
                }
            }
            else
            {
                // Any other target resets the variant to the default and uses the destination
                // document's board projection.
                clone.Variant = Contracts.Variant.Default.Name;
                clone.ProjectionInfo = document.BoardData.Projection;
            }

            return clone;
        }

        public override string GetCaption()
        {
            if (!Title.IsShow || string.IsNullOrWhiteSpace(Title.Title))
            {
                // Without a shown, non-blank title, the caption is the item-type caption followed
                // by " - =ViewSide"; nameof yields the property name, not the current side.
                return GetItemTypeCaption() + " - =" + nameof(ViewSide);
            }

            return Title.Title;
        }

        public HoleDisplayMode HoleDisplayMode
        {
            // Stored in the document options, so every projection view in the same document reads
            // and writes one shared value.
            get => Document.DocumentOptions.ProjectionHoleDisplayMode;
            set => Document.DocumentOptions.ProjectionHoleDisplayMode = value;
        }

        public bool ShowNoBom
        {
            get => showNoBom;
            set
            {
                if (showNoBom == value)
                {
                    return;
                }

                showNoBom = value;
                OnPropertyChanged(nameof(ShowNoBom));
            }
        }
    }
}
