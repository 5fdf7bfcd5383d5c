/*
 * Draws the page decorations of a board detail view: the outline of its source area on the board,
 * and either a connection line from that area to the detail view or a leader ending in a label.
 * Board-space rendering strokes the source-area shape twice, first as a wide hit-test band and
 * then in the view's border style. View-space rendering undoes the board positioning shift and
 * picks the connection line or the leader by display mode. All strokes go through GetLineStyle,
 * which swaps in the selection colour on screen. Selection changes and property changes of the
 * current board view both trigger a redraw.
 */
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;

namespace Melnotro.Designer.PcbDrawing
{
    internal class BoardDetailViewOverlay : BoardViewOverlayBase
    {
        /// <summary>
        /// Both spacing constants are page distances and are applied directly to page points.
        /// </summary>
        private const double LeaderElbowWidth = 20;
        /// <summary>
        /// Gap between the end of the leader elbow and the near edge of the label; on the left side
        /// the label width is subtracted as well.
        /// </summary>
        private const double LeaderElbowToLabelHorizontalSpace = 7;

        /// <summary>
        /// Injected through MEF composition and used here to measure the label's width and height
        /// before it is placed.
        /// </summary>
        [Import] private ITextCachingService textCachingService;

        public BoardDetailViewOverlay(BoardDetailViewRenderer ownerRenderer) : base(ownerRenderer)
        {
            // Kept with its concrete type so detail-view members such as View and PlaceViewOn can
            // be reached; Dispose unsubscribes through this same chain, so replacing it before
            // disposal would leave the original handler attached.
            OwnerRenderer = ownerRenderer;
            // WPF hit testing skips this element; clickability comes from the strokes drawn in
            // HitTestColor instead.
            IsHitTestVisible = false;
            // Selection affects stroke colour in GetLineStyle, so a selection change must redraw;
            // Dispose removes this handler.
            OwnerRenderer.PageRenderer.ParentDocumentControl.OwnerUI.Editing.SelectionChanged += Editing_SelectionChanged;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (disposing)
            {
                OwnerRenderer.PageRenderer.ParentDocumentControl.OwnerUI.Editing.SelectionChanged -= Editing_SelectionChanged;
            }
        }

        private void Editing_SelectionChanged(object sender, System.EventArgs e)
        {
            InvalidateVisual();
        }

        public BoardDetailViewRenderer OwnerRenderer { get; set; }

        /// <summary>
        /// Moves the PropertyChanged subscription from the previous board view to the new one, so
        /// only the current view's changes cause redraws and the old view no longer holds this
        /// overlay.
        /// </summary>
        protected override void OnBoardRendererChanged(IDrawingBoardViewItemRenderer oldValue,
            IDrawingBoardViewItemRenderer newValue)
        {
            if (oldValue != null)
            {
                oldValue.ViewBase.PropertyChanged -= BoardView_PropertyChanged;
            }

            if (newValue != null)
            {
                newValue.ViewBase.PropertyChanged += BoardView_PropertyChanged;
            }
        }

        private void BoardView_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            InvalidateVisual();
        }

        /// <summary>
        /// PlaceViewOn writes the source-area outline into the new geometry and is told whether a
        /// fill will be applied; a null fill style draws the outline only.
        /// </summary>
        private void RenderSourceAreaShape(DrawingContextWrapper wrapper, LineStyle lineStyle, FillStyle fillStyle)
        {
            var sourceGeometry = wrapper.CreateStreamGeometry();
            OwnerRenderer.PlaceViewOn(sourceGeometry, fillStyle != null);
            sourceGeometry.Draw(lineStyle, fillStyle);
        }

        protected override void RenderBoardOverlayInBoardSpace(DrawingContextWrapper wrapper, double drawingScale)
        {
            var detailView = OwnerRenderer.View;

            // Drawn first so the visible border lands on top of this wide band. Thickness is
            // divided by the board scale so it stays 10 page units: at drawingScale 2 it is 5
            // board units.
            RenderSourceAreaShape(wrapper, new LineStyle
            {
                Color     = DrawingItemRendererBase.HitTestColor,
                Thickness = 10 / drawingScale,
            }, null);

            RenderSourceAreaShape(wrapper, GetLineStyle(wrapper, detailView.SourceAreaBorderLineStyle, 1 / drawingScale), null);
        }

        protected override void RenderBoardOverlayInViewSpace(DrawingContextWrapper wrapper)
        {
            // When exporting, the wrapper is drawing under a translatation transform
            // that places the top left corner of the rendered detail view item onto (0, 0).
            // Pushing another transformation cancels the first,
            // disabling the coordinate system normalization it provides.
            // We must conditionally disable the second translation to compensate and preserve export behavior.
            var shouldUndoTransformTranslation = wrapper.IsScreen;

            // alwaysDrawLeader is true here so that in NoLeader mode the leader still gets a
            // clickable band even though its visible stroke is not drawn.
            if (shouldUndoTransformTranslation)
            {
                // Draw a hit-test color highlight under the leader or connection line to simplify making clicks.
                // Hit test renders do not push a custom translation transformation, so use this only on the screen.
                DrawLeaderOrConnectionLine(wrapper, 
                    new LineStyle
                    {
                        Color = DrawingItemRendererBase.HitTestColor,
                        Thickness = 15
                    }, true);
            }

            // The visible pass passes false, so in NoLeader mode only the label is visible, while
            // the hit-test pass above still covers the leader.
            DrawLeaderOrConnectionLine(wrapper, OwnerRenderer.View.ConnectionLineStyle, false);
        }

        private void DrawLeaderOrConnectionLine(DrawingContextWrapper wrapper, LineStyle connectionLineStyle, bool alwaysDrawLeader)
        {
            var detailView = OwnerRenderer.View;

            //Undo board space positioning shift
            var topLeftItemCornerInPage = BoardRenderer.PageRenderer.RectOnPageToCanvas(BoardRenderer.GetBoundsUnrotated()).TopLeft;
            // Negates the item's top-left canvas corner: a corner at (120, 80) gives a translation
            // of (-120, -80), so page points converted with PointOnPageToCanvas land correctly
            // inside the overlay.
            var boardDepositPosition = (Point)(-(Vector)topLeftItemCornerInPage);
            if (wrapper.IsExport)
            {
                //When exporting, the drawing wrapper is already shifted.
                boardDepositPosition = default;
            }

            // The finally block pops this transform even when drawing throws, including the
            // exception for an unknown display mode.
            wrapper.PushTranslateTransform(boardDepositPosition.X, boardDepositPosition.Y);
            try
            {
                // Connected draws a single clipped line; WithLeader always draws leader, elbow and
                // label; NoLeader draws the leader only when asked and places the label directly
                // at the leader end.
                if (detailView.DisplayMode == BoardDetailViewDisplayMode.Connected)
                {
                    DrawConnectionLine(wrapper, connectionLineStyle);
                }
                else if (detailView.DisplayMode == BoardDetailViewDisplayMode.WithLeader)
                {
                    DrawLeaderAndLabel(wrapper, connectionLineStyle, true, true, false);
                }
                else if (detailView.DisplayMode == BoardDetailViewDisplayMode.NoLeader)
                {
                    //HACK: no-leader detail view leader is absolutely positioned. it has to be rendered even when
                    //exporting, where we should not push additional transformations.
                    DrawLeaderAndLabel(wrapper, connectionLineStyle, alwaysDrawLeader, true, true);
                }
                else
                {
                    throw new System.Exception();
                }
            }
            finally
            {
                wrapper.PopTransform();
            }
        }

        private void DrawConnectionLine(DrawingContextWrapper wrapper, LineStyle connectionLineStyle)
        {
            var detailView = OwnerRenderer.View;

            // The source centre comes from board content coordinates, while the target centre is
            // the middle of the detail view's own bounds on the page.
            var sourceCenterOnPage = BoardRenderer.ItemContentToPointOnPage(detailView.SourceAreaCenter);
            var targetCenterOnPage = detailView.Location + 0.5 * (Vector) OwnerRenderer.GetBounds().Size;
            var intersectionDirection = (targetCenterOnPage - sourceCenterOnPage).Normalized();

            // Both centres are moved outward to their borders along the same direction. The source
            // distance is converted from content units to page units; the target distance is used
            // as returned. Example: centres (10,10) and (110,10), source distance 5, target 20
            // give a line from (15,10) to (90,10).
            var sourceBorderToCenterDistance = BoardRenderer.ItemContentDistanceToPage(
                detailView.CalculateSourceBorderIntersection(intersectionDirection));
            var elementaryStart = sourceCenterOnPage + intersectionDirection * sourceBorderToCenterDistance;
            double targetBorderToCenterDistance = detailView.CalculateTargetBorderIntersection(intersectionDirection);
            var elementaryEnd = targetCenterOnPage - intersectionDirection * targetBorderToCenterDistance;

            var pageRenderer = OwnerRenderer.PageRenderer;

            wrapper.DrawLine(pageRenderer.PointOnPageToCanvas(elementaryStart), 
                pageRenderer.PointOnPageToCanvas(elementaryEnd), 
                GetLineStyle(wrapper, connectionLineStyle, 1), PenLineCap.Round, PenLineCap.Round);
        }

        private void DrawLeaderAndLabel(DrawingContextWrapper wrapper, LineStyle connectionLineStyle, bool drawLeader, bool drawLabel, bool drawLabelFixed)
        {
            var detailView = OwnerRenderer.View;
            // Before the source area exists, nothing is drawn at all, not even the label.
            if(!detailView.SourceAreaInitialized)
            {
                return;
            }

            CalculateDetailViewLeader(detailView, out var leaderStart, out var leaderEnd);

            var pageRenderer = OwnerRenderer.PageRenderer;

            // Send to renderer
            if(drawLeader)
            {
                wrapper.DrawLine(pageRenderer.PointOnPageToCanvas(leaderStart),
                        pageRenderer.PointOnPageToCanvas(leaderEnd), 
                        GetLineStyle(wrapper, connectionLineStyle, 1), PenLineCap.Round, PenLineCap.Round);
            }

            // Signed angle from the leader to the down vector (0,1): a leader (-1,1) gives -45 and
            // a left-side label, while (1,1) gives +45 and a right-side label.
            var labelStartedOnLeftSide = Vector.AngleBetween(detailView.Leader, new Vector(0, 1)) < 0;

            // End of the horizontal elbow, 20 page units to the left or right of the leader end.
            var labelStartInLeater = leaderEnd + new Vector(LeaderElbowWidth, 0) * (labelStartedOnLeftSide ? -1 : 1);

            if (drawLeader)
            {
                wrapper.DrawLine(pageRenderer.PointOnPageToCanvas(leaderEnd),
                    pageRenderer.PointOnPageToCanvas(labelStartInLeater),
                    GetLineStyle(wrapper, connectionLineStyle, 1), PenLineCap.Round, PenLineCap.Round);
            }

            if (drawLabel)
            {
                // The label colour is read straight from the view's style and does not pass
                // through GetLineStyle, so it keeps its colour when the view is selected.
                Color color = OwnerRenderer.View.ConnectionLineStyle.Color;
                var formattedText
                    = textCachingService.GetFormattedText(detailView.Label, detailView.Title.FontStyle, color,
                        Contracts.HorizontalAlignment.Left, null, null);

                Point labelLocation;

                if (!drawLabelFixed)
                {
                    labelLocation = labelStartInLeater;
                    //Add a little offset
                    if (labelStartedOnLeftSide)
                    {
                        // The label's right edge ends 7 units before the elbow end: elbow end x
                        // 100 and text width 40 give x = 100 - 47 = 53.
                        labelLocation -= new Vector(LeaderElbowToLabelHorizontalSpace + formattedText.Width, 0);
                    }
                    else
                    {
                        labelLocation += new Vector(LeaderElbowToLabelHorizontalSpace, 0);
                    }
                }
                else
                {
                    labelLocation = leaderEnd;
                }

                // Centres the text vertically on the leader or elbow height.
                labelLocation.Y -= formattedText.Height / 2;

                wrapper.DrawText(detailView.Label,
                    pageRenderer.PointOnPageToCanvas(labelLocation),
                    detailView.Title.FontStyle, color, Contracts.HorizontalAlignment.Left,
                    Contracts.VerticalAlignment.Top, null, null);
            }
        }

        /// <summary>
        /// The leader vector is in page units and is added directly to a page point. The start is
        /// the source centre pushed out to the border along the leader: centre (50,50), leader
        /// (30,0) and border distance 10 give start (60,50) and end (90,50).
        /// </summary>
        private void CalculateDetailViewLeader(BoardDetailView detailView, out Point leaderStart, out Point leaderEnd)
        {
            Vector intersectionDirection = detailView.Leader.Normalized();
            var sourceBorderOffset = -BoardRenderer.ItemContentDistanceToPage(
                detailView.CalculateSourceBorderIntersection(intersectionDirection)) * intersectionDirection;

            // Geoemtry of leader and connection
            leaderStart  = BoardRenderer.ItemContentToPointOnPage(detailView.SourceAreaCenter) - sourceBorderOffset;
            leaderEnd = leaderStart + detailView.Leader;
        }

        /// <summary>
        /// Copies the base style scaled by downscale. The selection colour applies only on screen,
        /// only while this view is selected, and never when the base colour is transparent, so
        /// hidden lines stay hidden.
        /// </summary>
        private LineStyle GetLineStyle(DrawingContextWrapper wrapper, LineStyle baseLineStyle, double downscale)
        {
            var detailView = OwnerRenderer.View;
            var selectedItems = OwnerRenderer.PageRenderer.ParentDocumentControl.OwnerUI.Editing.SelectedItems;
            var lineStyle = new LineStyle(baseLineStyle, downscale);
            if (wrapper.IsScreen
                                            && selectedItems != null  
                                            && selectedItems.Contains(detailView) 
                                            && baseLineStyle.Color != Colors.Transparent)
            {
                lineStyle.Color = RenderingDefaults.SelectedBoardViewOverlayColor;
            }
            return lineStyle;
        }

        /// <inheritdoc />
        public override ControlPointData[] ControlPoints
        {
            get
            {
                var detailView = OwnerRenderer.View;

                // Connected views (a connection line, no leader) expose no control points;
                // otherwise the single point is at the leader end.
                if (BoardRenderer == null || detailView.DisplayMode == BoardDetailViewDisplayMode.Connected)
                {
                    return [];
                }

                Point leaderStart, leaderEnd;
                // Uses the same leader calculation as drawing, so the single control point sits
                // exactly on the drawn leader end.
                CalculateDetailViewLeader(detailView, out leaderStart, out leaderEnd);

                return [
                    new ControlPointData
                    {
                        Index = 0,
                        IsHidden = false,
                        Location = leaderEnd,
                    }
                ];
            }
        }
    }
}
