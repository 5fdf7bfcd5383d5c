using System;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using FontStyle = Melnotro.Designer.PcbDrawing.Contracts.FontStyle;
using SWM = System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing
{
    internal class BoardSectionViewOverlay : BoardViewOverlayBase
    {
        private Melnotro.Designer.PcbDrawing.Contracts.SectionViewBase sectionView;

        // Our board gets a padding of 15 on top and bottom. The text is displayed
        // top right, which means it is aligned to the right of the cutting line even though it is displayed above
        // the cutting line (unless flip view direction is true, in which case it is opposite). This means the horizontal
        // and vertical spacing are the same correctly.
        private const double ArrowToLabelHorizontalSpace = 10;
        private const double ArrowToLabelVerticalSpace = 10;
        private const double EntireBoardPadding = 15;

        // The line length, as described below, needs to be shorter than this number to avoid clipping the arrow
        private const double ArrowLineLength = 20;

        // These cutting lines are short, on the edge of the baord
        private const double StandardCuttingLineLength = 20;

        // AlternativeArrowEdgePadding is how long the connector sticks out of the edge of our expanded board.
        // The alternative connector lines are short, on the inside of the board by two short lines
        // (ArrowLineLength, slightly shorter than the alternative connector cutting length), plus some padding
        private const double AlternativeArrowEdgePadding = 5;

        private const double HitTestLineSize = 6;

        [System.ComponentModel.Composition.Import]
        private Melnotro.Designer.PcbDrawing.Contracts.ITextCachingService textCachingService;

        [System.ComponentModel.Composition.Import]
        private Melnotro.Designer.PcbDrawing.Contracts.IArrowDrawingService arrowDrawingService;

        public BoardSectionViewOverlay(Melnotro.Designer.PcbDrawing.Contracts.IDrawingItemRenderer ownerRenderer, Melnotro.Designer.PcbDrawing.Contracts.SectionViewBase view)
            : base(ownerRenderer)
        {
            OwnerRenderer = ownerRenderer;
            sectionView = view;

            // The overlay itself takes no mouse input; hit testing relies on the shapes drawn in
            // HitTestColor during rendering.
            IsHitTestVisible = false;
            // Selection changes restyle the marker, so each one triggers a redraw; the handler is
            // removed in Dispose to release the editing service's reference.
            OwnerRenderer.PageRenderer.ParentDocumentControl.OwnerUI.Editing.SelectionChanged += Editing_SelectionChanged;
        }

        protected override void Dispose(bool disposing)
        {
            // Unsubscribes only on an explicit dispose, because the editing object may already be
            // gone when finalizing.
            base.Dispose(disposing);

            if (disposing)
            {
                OwnerRenderer.PageRenderer.ParentDocumentControl.OwnerUI.Editing.SelectionChanged -= Editing_SelectionChanged;
            }
        }

        private void Editing_SelectionChanged(object sender, EventArgs e)
        {
            InvalidateVisual();
        }

        public IDrawingItemRenderer OwnerRenderer { get; }

        /// <summary>
        /// Moves the property-change subscription from the old board view to the new one so only
        /// the current board's edits trigger a redraw.
        /// </summary>
        protected override void OnBoardRendererChanged(Melnotro.Designer.PcbDrawing.Contracts.IDrawingBoardViewItemRenderer oldValue, Melnotro.Designer.PcbDrawing.Contracts.IDrawingBoardViewItemRenderer newValue)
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

        protected override void RenderBoardOverlayInBoardSpace(DrawingContextWrapper wrapper, double drawingScale)
        {
            // Line thickness, arrow sizes and text are multiplied by this so they keep a constant
            // on-screen size at any zoom; at a drawing scale of 2, a 6 unit hit-test line becomes
            // 3 board units.
            double downscale = 1 / drawingScale;

            double arrowToLabelSpace = ArrowToLabelHorizontalSpace * downscale;

            bool isSelected = IsSelected;

            // We draw the hit test area first, and make it fairly thick then the actual visual stuff
            // over it to use the same shape/path as our visuals, allowing arrow heads to be part of the
            // hit test area
            LineStyle hitTestStyle = new LineStyle()
            {
                Color = DrawingItemRendererBase.HitTestColor,
                Thickness = HitTestLineSize * downscale,
            };
            // The hit-test pass passes true for the connector flag, so the connector always counts
            // for hit testing even when it is hidden.
            DoRender(wrapper, hitTestStyle, hitTestStyle, null, true, drawingScale, arrowToLabelSpace);

            // FontStyle is the share for both export and screen rendering paths here since
            // our overlay requires a downscale by 1/zoom 
            FontStyle labelFontStyle = new FontStyle(EffectiveTitleFontStyle, downscale);
            // The visible pass draws over the hit-test pass, so it must come second; the connector
            // line appears only when ShowCuttingLineConnector is set or the marker is selected.
            DoRender(wrapper, GetCuttingLineStyle(wrapper, downscale), GetCuttingLineConnectorLineStyle(wrapper, downscale), labelFontStyle, isSelected, drawingScale, arrowToLabelSpace);
        }

        private LineStyle GetCuttingLineStyle(DrawingContextWrapper context, double downscale)
        {
            return GetLineStyleWithSelection(context, sectionView.CuttingLineStyle, downscale);
        }

        private LineStyle GetCuttingLineConnectorLineStyle(DrawingContextWrapper context, double downscale)
        {
            return GetLineStyleWithSelection(context, sectionView.CuttingLineConnectorLineStyle, downscale);
        }

        /// <summary>
        /// Null SelectedItems counts as not selected instead of throwing.
        /// </summary>
        private bool IsSelected => (OwnerRenderer.PageRenderer.ParentDocumentControl.OwnerUI.Editing.SelectedItems?.Contains(sectionView)).GetValueOrDefault();

        private LineStyle GetLineStyleWithSelection(DrawingContextWrapper context, LineStyle baseLineStyle, double downscale)
        {
            LineStyle lineStyle = new LineStyle(baseLineStyle, downscale);

            // The selection colour is applied only on screen, so exported output always keeps the
            // view's own line colour.
            if (context.IsScreen && IsSelected)
            {
                lineStyle.Color = RenderingDefaults.SelectedBoardViewOverlayColor;
            }

            return lineStyle;
        }

        protected override void RenderBoardOverlayInViewSpace(DrawingContextWrapper wrapper)
        {
            // We use the cutting line color since it is most likely to match the labels
            DrawLabels(wrapper, GetCuttingLineStyle(wrapper, 1).Color);
        }

        /// <summary>
        /// The title follows the document font unless the title style opts out of it.
        /// </summary>
        private FontStyle EffectiveTitleFontStyle
        {
            get
            {
                var style = sectionView.Title;
                if (!style.UseDocumentFont)
                {
                    return style.FontStyle;
                }
                return sectionView.Document.DocumentOptions.FontStyle;
            }
        }

        private void DrawLabels(DrawingContextWrapper wrapper, Color color)
        {
            // This offset is in screen (page) co-ordinates, so we need to use zoom (EffectiveScaleValue) to compensate for the multiplication the rest of this does
            Point offset = new Point();
            
            if (wrapper.IsExport)
            {
                // On export the board is not drawn at the canvas origin, so the labels are shifted
                // to the board's top-left on the canvas; on screen the offset stays at zero.
                offset = BoardRenderer.PageRenderer.RectOnPageToCanvas(BoardRenderer.GetBounds()).TopLeft;
            }

            BoardRenderer.GetBoardRenderTransforms(offset, out var boardTranslateTransform, out var boardScaleTransform, out var boardRotateTransform);
            wrapper.PushTransform(boardRotateTransform);
            // The translate is pushed after the rotate and both are popped in the outer finally;
            // the count of pops must match the count of pushes or later drawing inherits a stray
            // transform.
            wrapper.PushTranslateTransform(offset.X, offset.Y);
            try
            {
                // It's ok to use the table values here instead of an overridden value we will set the FontStyle downscale at the point
                // we use it before using DrawText so any required downscaling will be performed then
                LineStyle cuttingLineStyle = sectionView.CuttingLineStyle;
                FontStyle titleStyle = EffectiveTitleFontStyle;

                // Board units are multiplied by zoom to get page units, while the spacing
                // constants are already in page units and are added without scaling.
                double zoom = BoardRenderer.ViewBase.EffectiveScaleValue;
                // This cast throws if the board view is not a section source.
                ISectionViewSource section = (ISectionViewSource)BoardRenderer.ViewBase;

                Rect sectionViewBounds = section.GetSectionBounds();

                Point labelPosition1;
                Point labelPosition2;

                // Formatted only to measure width and height for positioning; the text itself is
                // drawn later with the label colour passed in.
                IFormattedText labelText = textCachingService.GetFormattedText(sectionView.Label, titleStyle, cuttingLineStyle.Color, Melnotro.Designer.PcbDrawing.Contracts.HorizontalAlignment.Left);

                if (sectionView.PositioningMode == BoardSectionPositioningMode.Horizontal)
                {
                    if (sectionView.CuttingLineDisplayMode == BoardSectionCuttingLineDisplayMode.Standard)
                    {
                        // Standard is on the left hand end of the board

                        double offsetX = sectionView.CuttingLineOffset - sectionViewBounds.X;
                        bool horizontalAllignIsRight = !sectionView.FlipViewDirection;

                        // Seen from the bottom the board is mirrored, so the offset is measured
                        // from the opposite edge and the label moves to the other side of the
                        // line.
                        if (section.ViewSide == BoardAssemblyViewSide.Bottom)
                        {
                            // For example, with a width of 100 and an offset of 30, the offset
                            // becomes 70.
                            offsetX = sectionViewBounds.Width - offsetX;
                            horizontalAllignIsRight = !horizontalAllignIsRight;
                        }

                        // Flip is done
                        offsetX *= zoom;

                        // A right-aligned label sits left of the line, so its full width is
                        // subtracted as well, which puts its right edge a cutting line length plus
                        // spacing away from the line.
                        if (horizontalAllignIsRight)
                        {
                            // These points need to be up a bit and to the left of the cutting line
                            offsetX -= (StandardCuttingLineLength + ArrowToLabelHorizontalSpace + labelText.Width);
                        }
                        else
                        {
                            // These points need to be to the right of the cutting line
                            offsetX += (StandardCuttingLineLength + ArrowToLabelHorizontalSpace);
                        }

                        // Starting half the text height up centres the label vertically on the
                        // reference point before the vertical offsets are added.
                        Vector labelStartPosition = new Vector(offsetX, -labelText.Height / 2);

                        // Coordinates are in micro-meters for start and end and bottom and from micro-meters + downscale to scale down for the arrow positions
                        labelPosition1 = labelStartPosition + new Point(0, -1 * EntireBoardPadding + labelText.Height + sectionView.DisplayStartPointOffset * zoom);
                        // The end label sits below the board: the full height, the padding and one
                        // text height, pulled back by the end offset.
                        labelPosition2 = labelStartPosition + new Point(0, sectionViewBounds.Height * zoom + EntireBoardPadding + labelText.Height - sectionView.DisplayEndPointOffset * zoom);
                    }
                    else if (sectionView.CuttingLineDisplayMode == BoardSectionCuttingLineDisplayMode.Alternative)
                    {
                        // Alternative is on the right hand end of the board with the arrow pointing out

                        double offsetX = sectionView.CuttingLineOffset - sectionViewBounds.X;
                        bool horizontalAllignIsRight = !sectionView.FlipViewDirection;

                        if (section.ViewSide == BoardAssemblyViewSide.Bottom)
                        {
                            offsetX = sectionViewBounds.Width - offsetX;
                            horizontalAllignIsRight = !horizontalAllignIsRight;
                        }

                        // Flip is done
                        offsetX *= zoom;

                        if (horizontalAllignIsRight)
                        {
                            // These points need to be up a bit and to the left of the cutting line
                            offsetX += (ArrowLineLength - labelText.Width);
                        }
                        else
                        {
                            // These points need to be to the right of the cutting line
                            offsetX -= (ArrowLineLength);
                        }

                        Vector labelStartPosition = new Vector(offsetX, -labelText.Height / 2);

                        // Coordinates are in micro-meters for start and end and bottom and from micro-meters + downscale to scale down for the arrow positions
                        labelPosition1 = labelStartPosition + new Point(0, -1 * EntireBoardPadding + labelText.Height + sectionView.DisplayStartPointOffset * zoom - ArrowToLabelVerticalSpace);
                        // Alternative labels get an extra vertical gap of
                        // ArrowToLabelVerticalSpace beyond the arrows, taken off the top label and
                        // added to the bottom one.
                        labelPosition2 = labelStartPosition + new Point(0, sectionViewBounds.Height * zoom + EntireBoardPadding + labelText.Height - sectionView.DisplayEndPointOffset * zoom + ArrowToLabelVerticalSpace);
                    }
                    else
                    {
                        // Any other display mode is unsupported and throws.
                        throw new Exception();
                    }
                }
                else if (sectionView.PositioningMode == BoardSectionPositioningMode.Vertical)
                {
                    // On the bottom side the board is mirrored, so the start and end offsets swap
                    // ends.
                    bool isBottom = section.ViewSide == BoardAssemblyViewSide.Bottom;

                    double displayStartOffset = (isBottom ? sectionView.DisplayEndPointOffset : sectionView.DisplayStartPointOffset) * zoom;
                    double displayEndOffset = (isBottom ? sectionView.DisplayStartPointOffset : sectionView.DisplayEndPointOffset) * zoom;

                    if (sectionView.CuttingLineDisplayMode == BoardSectionCuttingLineDisplayMode.Standard)
                    {
                        // Standard is on the left hand end of the board

                        double offsetY = sectionViewBounds.Height - (sectionView.CuttingLineOffset - sectionViewBounds.Y);
                        bool verticalAllignIsUp = !sectionView.FlipViewDirection;

                        // Flip is done
                        offsetY *= zoom;

                        if (verticalAllignIsUp)
                        {
                            // These points need to be up a bit and to the left of the cutting line
                            offsetY += (StandardCuttingLineLength + ArrowToLabelVerticalSpace);
                        }
                        else
                        {
                            // These points need to be to the right of the cutting line
                            offsetY -= (StandardCuttingLineLength + ArrowToLabelVerticalSpace + labelText.Height);
                        }

                        Vector labelStartPosition = new Vector(-labelText.Width / 2, offsetY);

                        // Coordinates are in micro-meters for start and end and bottom and from micro-meters + downscale to scale down for the arrow positions
                        labelPosition1 = labelStartPosition + new Point(-1 * EntireBoardPadding + displayStartOffset, labelText.Height);
                        labelPosition2 = labelStartPosition + new Point(sectionViewBounds.Width * zoom + EntireBoardPadding - displayEndOffset, labelText.Height);
                    }
                    else if (sectionView.CuttingLineDisplayMode == BoardSectionCuttingLineDisplayMode.Alternative)
                    {
                        // Alternative is on the right hand end of the board with the arrow pointing out

                        double offsetY = sectionViewBounds.Height - (sectionView.CuttingLineOffset - sectionViewBounds.Y);
                        bool verticalAllignIsUp = !sectionView.FlipViewDirection;

                        // Flip is done
                        offsetY *= zoom;

                        // The test is the reverse of the standard branch, so an unflipped label
                        // goes the opposite way here.
                        if (!verticalAllignIsUp)
                        {
                            // These points need to be up a bit and to the left of the cutting line
                            offsetY += (ArrowLineLength + ArrowToLabelVerticalSpace);
                        }
                        else
                        {
                            // These points need to be to the right of the cutting line
                            offsetY -= (ArrowLineLength + ArrowToLabelVerticalSpace - labelText.Height);
                        }

                        Vector labelStartPosition = new Vector(0, offsetY);

                        // Coordinates are in micro-meters for start and end and bottom and from micro-meters + downscale to scale down for the arrow positions
                        labelPosition1 = labelStartPosition + new Point(-1 * EntireBoardPadding + displayStartOffset - AlternativeArrowEdgePadding - ArrowToLabelHorizontalSpace, 0);
                        labelPosition2 = labelStartPosition + new Point(sectionViewBounds.Width * zoom + EntireBoardPadding - displayEndOffset - AlternativeArrowEdgePadding + ArrowToLabelHorizontalSpace, 0);
                    }
                    else
                    {
                        throw new Exception();
                    }
                }
                else
                {
                    throw new Exception();
                }

                // We just draw the text no rotation and with 0,0 being top left of the text.
                // But on the screen rendering context we're still rotated, so that's a problem.
                // We can't just draw the rotated text, because the bounds of the text when rotated
                // is different to the bounds when not rotated, so it would still not be exactly at 
                // the point it should be
                Point labelCenter1 = labelPosition1 + new Vector(labelText.Width, -labelText.Height) * 0.5;
                // Counter-rotates by the board's angle about the label's centre so the text reads
                // upright while its centre stays where the unrotated layout put it.
                wrapper.PushRotateTransform(-boardRotateTransform.Angle, labelCenter1.X, labelCenter1.Y);
                try
                {
                    wrapper.DrawText(sectionView.Label, labelPosition1, titleStyle, color, Melnotro.Designer.PcbDrawing.Contracts.HorizontalAlignment.Left, Melnotro.Designer.PcbDrawing.Contracts.VerticalAlignment.Top);
                }
                finally
                {
                    wrapper.PopTransform();
                }

                Point labelCenter2 = labelPosition2 + new Vector(labelText.Width, -labelText.Height) * 0.5;
                wrapper.PushRotateTransform(-boardRotateTransform.Angle, labelCenter2.X, labelCenter2.Y);
                try
                {
                    wrapper.DrawText(sectionView.Label, labelPosition2, titleStyle, color, Melnotro.Designer.PcbDrawing.Contracts.HorizontalAlignment.Left, Melnotro.Designer.PcbDrawing.Contracts.VerticalAlignment.Top);
                }
                finally
                {
                    wrapper.PopTransform();
                }
            }
            finally
            {
                // Revert all of our transforms
                wrapper.PopTransform();
                wrapper.PopTransform();
            }
        }

        /// <summary>
        /// The two ends of the cutting line, start as index 0 and end as index 1, are the only
        /// draggable points; they are converted from board content to page coordinates.
        /// </summary>
        public override ControlPointData[] ControlPoints
        {
            get
            {
                // The positions of these points do not depend on the scale; the scale only feeds
                // the arrow length and the padding.
                var pointsData = GetPointsData(sectionView.EffectiveScaleValue);

                return new ControlPointData[]
                {
                    new ControlPointData()
                    {
                        Index = 0,
                        IsHidden = false,
                        Location=BoardRenderer.ItemContentToPointOnPage(pointsData.CuttingLineStartOnBoard),
                    },
                    new ControlPointData()
                    {
                        Index = 1,
                        IsHidden = false,
                        Location=BoardRenderer.ItemContentToPointOnPage(pointsData.CuttingLineEndOnBoard),
                    },
                };
            }
        }

        private class PointsData
        {
            // All points are in 'board space'
            public Point CuttingLineStartOnBoard { get; set; }
            public Point CuttingLineEndOnBoard { get; set; }
            public Point CuttingLine1Start { get; set; }
            public Point CuttingLine1End { get; set; }
            public Point CuttingLine2Start { get; set; }
            public Point CuttingLine2End { get; set; }
            public Point Arrow1Edge { get; set; }
            public Point Arrow1Start { get; set; }
            public Point Arrow2Edge { get; set; }
            public Point Arrow2Start { get; set; }
        }

        /// <summary>
        /// Builds every marker point in board space. Only the arrow length and the padding are
        /// scaled by 1/drawingScale, while StandardCuttingLineLength and
        /// AlternativeArrowEdgePadding are used unscaled.
        /// </summary>
        private PointsData GetPointsData(double drawingScale)
        {
            Melnotro.Designer.PcbDrawing.Contracts.ISectionViewSource section = (Melnotro.Designer.PcbDrawing.Contracts.ISectionViewSource)BoardRenderer.ViewBase;
            double downscale = 1 / drawingScale;

            double shortenedArrowLength = ArrowLineLength * downscale;
            double entireBoardPadding = EntireBoardPadding * downscale;

            Rect boardBounds = section.GetSectionBounds();

            double cuttingLineOffset = sectionView.CuttingLineOffset;

            double displayStartOffset = sectionView.DisplayStartPointOffset;
            double displayEndOffset = sectionView.DisplayEndPointOffset;

            double arrowDirection = shortenedArrowLength;

            // Unflipped arrows point toward negative X or Y, flipped ones toward positive.
            if (!sectionView.FlipViewDirection)
            {
                arrowDirection = -arrowDirection;
            }

            PointsData data = new PointsData();

            if (sectionView.PositioningMode == BoardSectionPositioningMode.Horizontal)
            {
                if (sectionView.CuttingLineDisplayMode == BoardSectionCuttingLineDisplayMode.Standard)
                {
                    // This section has the cutting lines at the far far left

                    data.CuttingLineStartOnBoard = new Point(cuttingLineOffset, boardBounds.Bottom - displayStartOffset);
                    data.CuttingLineEndOnBoard = new Point(cuttingLineOffset, boardBounds.Top + displayEndOffset);

                    // The short line ends are pushed past the board edges by the padding and run
                    // back inward by StandardCuttingLineLength.
                    data.CuttingLine1Start = data.CuttingLineStartOnBoard + new Vector(0, entireBoardPadding);
                    data.CuttingLine1End = data.CuttingLine1Start - new Vector(0, StandardCuttingLineLength);

                    data.CuttingLine2Start = data.CuttingLineEndOnBoard - new Vector(0, entireBoardPadding);
                    data.CuttingLine2End = data.CuttingLine2Start + new Vector(0, StandardCuttingLineLength);

                    data.Arrow1Start = data.CuttingLine1Start;
                    data.Arrow1Edge = data.CuttingLine1Start + new Vector(arrowDirection, 0);

                    data.Arrow2Start = data.CuttingLine2Start;
                    data.Arrow2Edge = data.CuttingLine2Start + new Vector(arrowDirection, 0);
                }
                else if (sectionView.CuttingLineDisplayMode == BoardSectionCuttingLineDisplayMode.Alternative)
                {
                    // This section has the cutting lines on the far far right with the arrows pointing outwards

                    data.CuttingLineStartOnBoard = new Point(cuttingLineOffset, boardBounds.Bottom - displayStartOffset);
                    data.CuttingLineEndOnBoard = new Point(cuttingLineOffset, boardBounds.Top + displayEndOffset);

                    data.CuttingLine1Start = data.CuttingLineStartOnBoard + new Vector(0, entireBoardPadding);
                    data.CuttingLine1End = data.CuttingLine1Start - new Vector(0, StandardCuttingLineLength);

                    data.CuttingLine2Start = data.CuttingLineEndOnBoard - new Vector(0, entireBoardPadding);
                    data.CuttingLine2End = data.CuttingLine2Start + new Vector(0, StandardCuttingLineLength);

                    // Alternative arrows are inset from the line ends by
                    // AlternativeArrowEdgePadding, and their shafts run backward from the edge
                    // point, so the arrowhead points outward.
                    data.Arrow1Edge = data.CuttingLine1Start - new Vector(0, AlternativeArrowEdgePadding);
                    data.Arrow1Start = data.Arrow1Edge - new Vector(arrowDirection, 0);

                    data.Arrow2Edge = data.CuttingLine2Start + new Vector(0, AlternativeArrowEdgePadding);
                    data.Arrow2Start = data.Arrow2Edge - new Vector(arrowDirection, 0);
                }
                else
                {
                    throw new Exception();
                }
            }
            else if (sectionView.PositioningMode == BoardSectionPositioningMode.Vertical)
            {
                if (sectionView.CuttingLineDisplayMode == BoardSectionCuttingLineDisplayMode.Standard)
                {
                    // This section has the cutting lines at the far far left

                    data.CuttingLineStartOnBoard = new Point(boardBounds.Left + displayStartOffset, cuttingLineOffset);
                    data.CuttingLineEndOnBoard = new Point(boardBounds.Right - displayEndOffset, cuttingLineOffset);

                    data.CuttingLine1Start = data.CuttingLineStartOnBoard - new Vector(entireBoardPadding, 0);
                    data.CuttingLine1End = data.CuttingLine1Start + new Vector(StandardCuttingLineLength, 0);

                    data.CuttingLine2Start = data.CuttingLineEndOnBoard + new Vector(entireBoardPadding, 0);
                    data.CuttingLine2End = data.CuttingLine2Start - new Vector(StandardCuttingLineLength, 0);

                    data.Arrow1Start = data.CuttingLine1Start;
                    data.Arrow1Edge = data.CuttingLine1Start + new Vector(0, arrowDirection);

                    data.Arrow2Start = data.CuttingLine2Start;
                    data.Arrow2Edge = data.CuttingLine2Start + new Vector(0, arrowDirection);
                }
                else if (sectionView.CuttingLineDisplayMode == BoardSectionCuttingLineDisplayMode.Alternative)
                {
                    // This section has the cutting lines on the far far right with the arrows pointing outwards

                    data.CuttingLineStartOnBoard = new Point(boardBounds.Left + displayStartOffset, cuttingLineOffset);
                    data.CuttingLineEndOnBoard = new Point(boardBounds.Right - displayEndOffset, cuttingLineOffset);

                    data.CuttingLine1Start = data.CuttingLineStartOnBoard - new Vector(entireBoardPadding, 0);
                    data.CuttingLine1End = data.CuttingLine1Start + new Vector(StandardCuttingLineLength, 0);

                    data.CuttingLine2Start = data.CuttingLineEndOnBoard + new Vector(entireBoardPadding, 0);
                    data.CuttingLine2End = data.CuttingLine2Start - new Vector(StandardCuttingLineLength, 0);

                    data.Arrow1Edge = data.CuttingLine1Start + new Vector(AlternativeArrowEdgePadding, 0);
                    data.Arrow1Start = data.Arrow1Edge - new Vector(0, arrowDirection);

                    data.Arrow2Edge = data.CuttingLine2Start - new Vector(AlternativeArrowEdgePadding, 0);
                    data.Arrow2Start = data.Arrow2Edge - new Vector(0, arrowDirection);
                }
                else
                {
                    throw new Exception();
                }
            }
            else
            {
                throw new Exception();
            }

            return data;
        }

        private void DoRender(DrawingContextWrapper wrapper, LineStyle cuttingLineStyle, LineStyle cuttingLineConnectorLineStyle, FontStyle labelFontStyle, bool forceDrawConnectorLine, double drawingScale, double arrowToLabelSpace)
        {
            PointsData pointsData = GetPointsData(drawingScale);

            wrapper.DrawLine(pointsData.CuttingLine1Start, pointsData.CuttingLine1End, cuttingLineStyle, SWM.PenLineCap.Round, SWM.PenLineCap.Round);
            wrapper.DrawLine(pointsData.CuttingLine2Start, pointsData.CuttingLine2End, cuttingLineStyle, SWM.PenLineCap.Round, SWM.PenLineCap.Round);

            // Joins the inner ends of the two short lines, spanning the board.
            if (forceDrawConnectorLine || sectionView.ShowCuttingLineConnector)
            {
                wrapper.DrawLine(pointsData.CuttingLine1End, pointsData.CuttingLine2End, cuttingLineConnectorLineStyle, SWM.PenLineCap.Round, SWM.PenLineCap.Round);
            }

            // Now draw arrows: the shaft first, then the arrowhead at its edge point
            wrapper.DrawLine(pointsData.Arrow1Start, pointsData.Arrow1Edge, cuttingLineStyle, SWM.PenLineCap.Round, SWM.PenLineCap.Round);
            DrawArrow(wrapper, cuttingLineStyle, pointsData.Arrow1Edge, drawingScale);

            wrapper.DrawLine(pointsData.Arrow2Start, pointsData.Arrow2Edge, cuttingLineStyle, SWM.PenLineCap.Round, SWM.PenLineCap.Round);
            DrawArrow(wrapper, cuttingLineStyle, pointsData.Arrow2Edge, drawingScale);
        }

        /// <summary>
        /// The arrowhead is drawn at the origin pointing along +X, from (-1,0) to (0,0).
        /// Translating to the edge point and then rotating aims it: 0 or 180 degrees for
        /// horizontal, 90 or 270 for vertical, following FlipViewDirection.
        /// </summary>
        private void DrawArrow(DrawingContextWrapper wrapper, LineStyle lineStyle, Point edgePoint, double drawingScale)
        {
            // All we do is move/rotate in the right place, and scale down, the arrow then draw the arrowhead at the origin
            if (sectionView.PositioningMode == BoardSectionPositioningMode.Horizontal)
            {
                wrapper.PushTranslateTransform(edgePoint.X, edgePoint.Y);
                wrapper.PushRotateTransform(sectionView.FlipViewDirection ? 0 : 180);
            }
            else if (sectionView.PositioningMode == BoardSectionPositioningMode.Vertical)
            {
                wrapper.PushTranslateTransform(edgePoint.X, edgePoint.Y);
                wrapper.PushRotateTransform(sectionView.FlipViewDirection ? 90 : 270);
            }
            else
            {
                throw new Exception();
            }

            arrowDrawingService.DrawArrowHead(wrapper, new ArrowStyle(sectionView.ArrowStyle, 1/drawingScale), new Point(-1, 0), new Point(0, 0), lineStyle);

            // Pops the rotate and the translate pushed above; every branch that reaches here has
            // pushed exactly two transforms.
            wrapper.PopTransform();
            wrapper.PopTransform();
        }
    }
}
