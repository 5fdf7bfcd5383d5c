/*
 * Renders a linear dimension on a drawing page: two extension lines from the measured points, a
 * dimension line with arrows, and the formatted value text. Event handlers on the dimension and
 * its document feed OnGeometryChanged or Invalidate. OnGeometryChanged rebuilds the cached
 * internalControlPoints array from SnapAnchorService, and RenderToWrapper then draws from that
 * cache. The same cache drives the arrow layout, the gap left around the text, the selection
 * outlines and the broken-snap fading. When a snap target moves, the end anchor is re-bound to its
 * nearest candidate point and the geometry is rebuilt.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using Melnotro.Designer.PcbDrawing.Contracts;
using System.Windows;
using System.ComponentModel;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Interfaces.Rendering;

namespace Melnotro.Designer.PcbDrawing
{
    /// <summary>
    /// Renderer for a LinearDimensionDocumentItem; the MEF-imported services below are used during
    /// rendering and control-point updates.
    /// </summary>
    internal class LinearDimensionItemRenderer : DimensionItemRendererBase
    {
        [Import]
        private IPreferencesService preferencesService;
        [Import]
        private DimensionValueTextRenderingHelper dimensionValueTextRenderingHelper;
        [Import]
        private IArrowDrawingService arrowDrawingService;
        /// <summary>
        /// Draggable points exposed through ControlPoints: the hidden text point at index 0, then
        /// the start and end measured points; rebuilt on each UpdateControlPoints call.
        /// </summary>
        private ControlPointData[] controlPoints;

        /// <summary>
        /// Nine cached page points. 0 is the text position; 1 and 2 are the measured start and end;
        /// 3 and 4 are the far ends of the extension lines, past the dimension line by
        /// ExtensionLinesOffset; 5 and 6 are the dimension line ends; 7 and 8 bound the gap left
        /// around the text. Only UpdateControlPoints assigns it.
        /// </summary>
        private Point[] internalControlPoints;
        
        /// <summary>
        /// Main ctor.
        /// </summary>
        /// <param name="dimension">Target dimension for rendering.</param>
        /// <param name="pageRenderer">Drawing page used for rendering.</param>
        public LinearDimensionItemRenderer(LinearDimensionDocumentItem dimension, IDrawingPageRenderer pageRenderer)
            : base(dimension, pageRenderer)
        {
            // The subscriptions made here are the same four that Dispose removes, so any handler
            // added here needs a matching removal there.
            Dimension = dimension;
            // The dimension asks the renderer, through this callback, which way its extension
            // lines currently run.
            Dimension.FixingDirection += FixingDirection;
            Dimension.PropertyChanged += LinearDimensionPropertyChanged;
            Dimension.Document.DocumentOptionsChanged += Document_DocumentOptionsChanged;
            Dimension.Document.PropertyChanged += Document_PropertyChanged;
        }

        /// <summary>
        /// Only a change of the document's measurement system forces a redraw; other document
        /// property changes are ignored here.
        /// </summary>
        private void Document_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(DrawingDocument.MeasurementSystem))
                Invalidate();
        }

        /// <summary>
        /// Any change to document options, such as the decimal separator or default fonts, can
        /// alter the value text, so the item is always redrawn.
        /// </summary>
        private void Document_DocumentOptionsChanged(object sender, PropertyChangedEventArgs e)
        {
            Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            // The null check covers a Dispose after Dimension was never set; handlers are detached
            // only on explicit disposal.
            if (disposing && Dimension != null)
            {
                Dimension.PropertyChanged -= LinearDimensionPropertyChanged;
                Dimension.FixingDirection -= FixingDirection;
                Dimension.Document.DocumentOptionsChanged -= Document_DocumentOptionsChanged;
                Dimension.Document.PropertyChanged -= Document_PropertyChanged;
            }
        }

        /// <summary>
        /// Recomputes the text, start and end points on each call and passes them to the dimension,
        /// so the direction it returns reflects the current anchors.
        /// </summary>
        private Vector FixingDirection()
        {
            SnapAnchorService.GetLinearDimensionPoints(Dimension, PageRenderer, out var textPoint, out var dimPointStart, out var dimPointEnd, out Point _, out Point _, out double _, out double _);
            return Dimension.GetExtensionLineDirection(dimPointStart.ToVector(), dimPointEnd.ToVector(), textPoint.ToVector());
        }

        /// <inheritdoc cref="DrawingItemRendererBase.DrawingItem"/>
        public override DrawingDocumentItem DrawingItem => Dimension;

        /// <summary>
        /// Target dimension for rendering.
        /// </summary>
        public LinearDimensionDocumentItem Dimension { get; private set; }
        
        /// <summary>
        /// The order matters: control points are rebuilt first, and UpdateControlLocation then
        /// places the control at the top-left of the current bounds.
        /// </summary>
        public override void OnGeometryChanged(bool invalidate)
        {
            base.OnGeometryChanged(invalidate);
            
            UpdateControlPoints();
            UpdateControlLocation();
        }
        
        /// <summary>
        /// Draws one full pass of extension lines, dimension line, arrows and value text with the
        /// given styles and colors; RenderToWrapper calls it once for the visible image and, on
        /// screen, once more for hit testing.
        /// </summary>
        private void Render(PageCoordsAdapterDrawingContextWrapper context, StreamGeometryWrapper extensionLinesStream,
            LineStyle dimensionLinesStyle, LineStyle extensionLinesStyle, Color valueColor, Color toleranceColor)
        {
            // If either coordinate of the reference point equals double.MinValue, nothing is drawn
            // in this pass.
            if (Dimension.DimensionReferencePoint.X == double.MinValue || Dimension.DimensionReferencePoint.Y == double.MinValue)
                return;

            // The text is anchored at the cached text position, internalControlPoints[0].
            var startPoint = internalControlPoints[0];

            DrawExtensionLines(extensionLinesStream);
            // Extension lines are collected into the stream first and stroked in one call with
            // their own style.
            extensionLinesStream.Draw(extensionLinesStyle);

            DrawDimensionLineAndArrows(context, dimensionLinesStyle);

            // The text direction follows the dimension line, from point 5 to point 6; a
            // zero-length line is left unnormalized to avoid dividing by zero.
            Vector textLineDirection = internalControlPoints[6] - internalControlPoints[5];

            if (textLineDirection.LengthSquared > 0.0)
                textLineDirection.Normalize();

            var textPositionMode = Dimension.TextPosition;

            // Aligned modes rotate the text along the dimension line; other modes use the
            // horizontal (1,0). Both Outside modes also ask the helper to adjust the rotation by
            // 90 degrees.
            var textLineAdjustToRunSide = textPositionMode == LinearDimensionTextPosition.InsideAligned || textPositionMode == LinearDimensionTextPosition.OutsideAligned;
            var adjustTextRotationTo90 = textPositionMode == LinearDimensionTextPosition.OutsideAligned || textPositionMode == LinearDimensionTextPosition.Outside;

            var drawParams = GetDimensionDrawParameters();

            dimensionValueTextRenderingHelper.DrawDimension(context, drawParams, startPoint.ToVector(), textLineAdjustToRunSide ? textLineDirection : new Vector(1.0, 0.0), adjustTextRotationTo90, valueColor, toleranceColor);
        }

        /// <summary>
        /// Collects the value, units, precisions, tolerances, dual units, fonts and separator into
        /// one parameter object. Each Effective helper call chooses between the dimension's own
        /// setting and the document default; measuring and drawing both use this same object.
        /// </summary>
        private DimensionValueTextRenderingHelper.DrawParameters GetDimensionDrawParameters()
        {
            var drawParams = new DimensionValueTextRenderingHelper.DrawParameters
            {
                Value = GetEffectiveDimensionValue(),
                Precision = dimensionValueTextRenderingHelper.GetEffectivePrimaryUnionPrecision(Dimension.ValuePrecision, Dimension.Document),
                Prefix = Dimension.TextPrefix,
                Suffix = Dimension.TextSuffix,
                Unit = dimensionValueTextRenderingHelper.GetEffectvePrimaryUnits(Dimension.Units, Dimension.UseDocumentUnits, Dimension.Document),
                ShowUnits = Dimension.ShowUnitNames,

                ToleranceType = Dimension.ToleranceType,
                PositiveTolerance = Dimension.PositiveTolerance,
                NegativeTolerance = Dimension.NegativeTolerance,
                TolerancePrecision = dimensionValueTextRenderingHelper.GetEffectiveTolerancePrecision(Dimension.TolerancePrecision, Dimension.Document),

                ShowDuals = Dimension.ShowDualUnits,
                DualUnit = dimensionValueTextRenderingHelper.GetEffectveDualUnits(Dimension.DualUnits, Dimension.UseDocumentDualUnits, Dimension.Document),
                DualPrecision = dimensionValueTextRenderingHelper.GetEffectiveDualUnionPrecision(Dimension.DualValuePrecision, Dimension.Document),
                DualTolerancePrecision = dimensionValueTextRenderingHelper.GetEffectiveDualTolerancePrecision(Dimension.DualTolerancePrecision, Dimension.Document),

                ShowAdditionalText = Dimension.ShowAdditionalText,
                AdditionalText = Dimension.AdditionalText,

                Separator = Dimension.Document.DocumentOptions.DecimalSeparator,

                Font = dimensionValueTextRenderingHelper.GetEffectiveFontStyle(Dimension.FontStyle, Dimension.UseDocumentFont, Dimension.Document),
                ToleranceFont = dimensionValueTextRenderingHelper.GetEffectiveFontStyle(Dimension.ToleranceFontStyle, Dimension.ToleranceUseDocumentFont, Dimension.Document),

                RemoveLeadingZeros = Dimension.Document.DocumentOptions.RemoveLeadingZeros
            };
            return drawParams;
        }

        /// <summary>
        /// Chooses between the stored override and a freshly computed distance. The override is
        /// used when the user set one, when the anchors sit on two different items and at least one
        /// is a board projection view, or when either anchor snaps to the content point or arc of a
        /// projection view.
        /// </summary>
        private double GetEffectiveDimensionValue()
        {
            // Anchor items are found by id among the page items; an id with no match yields null
            // and does not count as a projection view.
            var startAnchorItem = Dimension.Page.Items.FirstOrDefault(item => item.Id == Dimension.StartAnchor.SnapTargetItemId);
            var endAnchorItem = Dimension.Page.Items.FirstOrDefault(item => item.Id == Dimension.EndAnchor.SnapTargetItemId);

            var startAnchorSnapTagetId = Dimension.StartAnchor.Snap?.ItemId;
            var endAnchorSnapTargetId = Dimension.EndAnchor.Snap?.ItemId;

            // The ReferenceEquals check keeps two anchors on one projection view out of this case;
            // that case can still fall under the content-snap rule below.
            var hasMultipleProjections = (startAnchorItem?.ItemType == DrawingDocumentItemType.BoardProjectionView ||
                                          endAnchorItem?.ItemType == DrawingDocumentItemType.BoardProjectionView) && !ReferenceEquals(startAnchorItem, endAnchorItem);

            var isProjectionItemExtentsChanged =
                (startAnchorItem?.ItemType == DrawingDocumentItemType.BoardProjectionView && (startAnchorSnapTagetId == SnapConsts.ContentPoint || startAnchorSnapTagetId == SnapConsts.ContentArc)) ||
                (endAnchorItem?.ItemType == DrawingDocumentItemType.BoardProjectionView && (endAnchorSnapTargetId == SnapConsts.ContentPoint || endAnchorSnapTargetId == SnapConsts.ContentArc));

            if (Dimension.IsValueOverridden || hasMultipleProjections || isProjectionItemExtentsChanged)
                return Dimension.OverriddenValue;

            // Otherwise the value is measured from the current anchor geometry on the page.
            return SnapAnchorService.CalculateLinearDimensionValue(Dimension, PageRenderer);
        }

        /// <summary>
        /// Measures the value text with the same parameters used for drawing and returns only its
        /// size; the direction and positions that MeasureDimension also reports are discarded.
        /// </summary>
        private Size GetDimensionTextsSize()
        {
            var drawParams = GetDimensionDrawParameters();
            var linearTextModel = dimensionValueTextRenderingHelper.MeasureDimension(drawParams, out var textLineDirection, out var dimPos, out var textCenterPos);

            return linearTextModel.ToWindowsSize();
        }

        /// <summary>
        /// Each extension line starts ExtensionLinesGap away from its measured point, toward the
        /// dimension line, and ends at its far point. Example: measured point (0,0), far point
        /// (0,10), gap 1 gives a line from (0,1) to (0,10).
        /// </summary>
        private void DrawExtensionLines(StreamGeometryWrapper extensionLinesStream)
        {
            var startExtensionLineDir = (internalControlPoints[3] - internalControlPoints[1]);

            // A zero-length direction stays zero, so the gap offset vanishes instead of producing
            // NaN.
            if (startExtensionLineDir.Length > 0) startExtensionLineDir.Normalize();
            startExtensionLineDir *= Dimension.ExtensionLinesGap;

            var endExtensionLineDir = (internalControlPoints[4] - internalControlPoints[2]);
            if (endExtensionLineDir.Length > 0) endExtensionLineDir.Normalize();
            endExtensionLineDir *= Dimension.ExtensionLinesGap;

            extensionLinesStream.BeginFigure(internalControlPoints[1] + startExtensionLineDir);
            extensionLinesStream.LineTo(internalControlPoints[3]);

            extensionLinesStream.BeginFigure(internalControlPoints[2] + endExtensionLineDir);
            extensionLinesStream.LineTo(internalControlPoints[4]);
        }

        /// <summary>
        /// Returns 0 when the point is no farther than the segment length from both ends. It
        /// returns 1 when the point is too far from the start, so it lies past the end side, and -1
        /// when it is too far from the end. Example with start (0,0) and end (10,0): (15,0) gives
        /// 1, (-3,0) gives -1, and (5,0) gives 0. When the point is too far from both ends, the
        /// larger distance decides.
        /// </summary>
        private int GetPointOnLineSegmentPosition(Point start, Point end, Point point)
        {
            var len = (start - end).Length;

            var dim1 = (start - point).Length;
            var dim2 = (end - point).Length;

            if (dim1 > len && dim2 > len)
            {
                if (dim1 > dim2)
                {
                    return 1;
                }

                return -1;
            }
            else
            {
                if (dim1 > len)
                {
                    return 1;
                }
            }

            if (dim2 > len)
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Draws the dimension line and both arrows from cached points 5 to 8 and the text point.
        /// Arrow lines are drawn in page coordinates; arrow heads go to the raw context after
        /// conversion to canvas coordinates.
        /// </summary>
        private void DrawDimensionLineAndArrows(PageCoordsAdapterDrawingContextWrapper context, LineStyle dimensionLinesStyle)
        {
            var start = internalControlPoints[5];
            var end = internalControlPoints[6];
            var start2 = internalControlPoints[7];
            var end2 = internalControlPoints[8];
            var dimensionPos = internalControlPoints[0];

            var dir = end - start;

            // A zero-length dimension line draws nothing, which also keeps Normalize below from
            // dividing by zero.
            if (dir.LengthSquared == 0.0)
                return;

            dir.Normalize();

            var arrowHead1End = new Point();
            var arrowHead1Start = start;
            var arrowHead2Start = new Point();
            var arrowHead2End = end;

            var distOrientation = GetPointOnLineSegmentPosition(start, end, dimensionPos);

            // oneSegment is true when the text and both text-gap points all lie outside the span
            // between the arrows. The line must then reach out to the text instead of being split
            // around it.
            var oneSegment =
                distOrientation != 0 &&
                GetPointOnLineSegmentPosition(start, end, start2) != 0 &&
                GetPointOnLineSegmentPosition(start, end, end2) != 0;

            var arrowPosition = Dimension.ArrowPosition;

            // the distance can change when change min arrow h.
            // so we can have dim positoin inside but arrowPosition == outside when we change arrow h.to fix it.
            // fix from change dimension position inside -> outside to initial render stage.

            var lenDir = (end - start).Length;

            // A line shorter than two full arrow lengths leaves no room for inward arrows, so they
            // are forced outside. Example: FullLength 2 and length 3 give 3 < 4, so the arrows go
            // outside.
            if (lenDir < Dimension.ArrowStyle.FullLength * 2)
            {
                arrowPosition = LinearDimensionArrowPosition.Outside;
            }

            var pointGap = Dimension.ArrowStyle.FullLength;
            var arrowHeadSegmentLength = Dimension.ArrowStyle.Length;

            // draw
            if (oneSegment)
            {
                // With outside arrows the line is extended by one arrow-head length past the arrow
                // end; inside arrows need no extension.
                var arrowOffset = arrowPosition != LinearDimensionArrowPosition.Inside ? dir * arrowHeadSegmentLength : new Vector();

                var getTextGap = 0.0;
                
                // Only for OutsideAligned, or Outside on an almost exactly left-to-right line, is
                // the line kept clear of the text by half its width plus half its height.
                if (Dimension.TextPosition == LinearDimensionTextPosition.OutsideAligned
                    || (Dimension.TextPosition == LinearDimensionTextPosition.Outside
                        && MathService.AreCloseToEqual(dir.X, 1, 0.00001) && MathService.AreCloseToEqual(dir.Y, 0, 0.00001)))
                {
                    var size = GetDimensionTextsSize();
                    getTextGap = size.Width / 2.0 + size.Height / 2.0;
                }

                // A result of -1 means the text lies beyond the start, so the connecting line runs
                // from the text-gap end at point 8 toward the start. Any other result draws from
                // point 7 toward the end.
                if (distOrientation == -1)
                {
                    var gapDir = start - end2;

                    // If the text-gap point coincides with the arrow end, no direction exists and
                    // no connecting line is drawn.
                    if (gapDir.LengthSquared > 0)
                    {
                        gapDir.Normalize();
                        context.DrawLine(end2 - gapDir * getTextGap, start - arrowOffset, dimensionLinesStyle);
                    }
                }
                else
                {
                    var gapDir = end - start2;

                    if (gapDir.LengthSquared > 0)
                    {
                        gapDir.Normalize();
                        context.DrawLine(start2 - gapDir * getTextGap, end + arrowOffset, dimensionLinesStyle);
                    }
                }
            }

            //set position
            if (arrowPosition == LinearDimensionArrowPosition.Inside)
            {
                // Inside arrows meet at the midpoint when the text is outside the span. Otherwise
                // they stop at the text-gap points 7 and 8, leaving room for the text.
                if (oneSegment)
                {
                    arrowHead1End = start + dir * (lenDir / 2.0);
                    arrowHead2Start = arrowHead1End;
                }
                else
                {
                    arrowHead1End = start2;
                    arrowHead2Start = end2;
                }
            }
            else if (arrowPosition == LinearDimensionArrowPosition.Outside)
            {
                // Outside arrows are drawn FullLength beyond each end and point back toward the
                // start and end of the dimension line.
                arrowHead1End = start - dir * pointGap;
                arrowHead1Start = start;
                arrowHead2Start = end + dir * pointGap;
                arrowHead2End = end;

                if (Dimension.TextPosition == LinearDimensionTextPosition.OutsideAligned)
                {
                    // In OutsideAligned mode the line between the arrows is drawn here with the
                    // dimension's own line style, since no other step draws it in that mode.
                    context.DrawLine(start, end, Dimension.DimensionLineStyle);
                }
            }
            else
            {
                // Any arrow position other than Inside or Outside throws.
                throw new Exception();
            }

            arrowDrawingService.DrawArrowLine(context, Dimension.ArrowStyle, arrowHead1End, arrowHead1Start, dimensionLinesStyle);
            arrowDrawingService.DrawArrowHead(context.RealContext, Dimension.ArrowStyle, PageRenderer.PointOnPageToCanvas(arrowHead1End), PageRenderer.PointOnPageToCanvas(arrowHead1Start), dimensionLinesStyle);

            arrowDrawingService.DrawArrowLine(context, Dimension.ArrowStyle, arrowHead2Start, arrowHead2End, dimensionLinesStyle);
            arrowDrawingService.DrawArrowHead(context.RealContext, Dimension.ArrowStyle, PageRenderer.PointOnPageToCanvas(arrowHead2Start), PageRenderer.PointOnPageToCanvas(arrowHead2End), dimensionLinesStyle);
        }

        /// <summary>
        /// Converts the color to gray using the luminance weights 0.2126, 0.7152 and 0.0722 and
        /// halves the alpha; the byte casts truncate. Example: opaque pure red (255,0,0) becomes
        /// gray 54 with alpha 127.
        /// </summary>
        private Color GetSemiTransparent(Color orig)
        {
            var intRes = (byte)(0.2126 * orig.R + 0.7152 * orig.G + 0.0722 * orig.B);
            var result = Color.FromArgb((byte)(orig.A / 2), intRes, intRes, intRes);

            return result;
        }

        /// <inheritdoc cref="IDrawingItemRenderer.RenderToWrapper"/>
        public override void RenderToWrapper(DrawingContextWrapper wrapper)
        {
            // Extension lines are gathered in a page-coordinate stream geometry, and the rest is
            // drawn through a wrapper that maps page coordinates.
            var extensionLinesStream = wrapper.CreatePageCoordsStreamGeometry(PageRenderer);
            var pageCoordsWrapper = wrapper.GetInPageCoordsWrapper(PageRenderer, ComponentCompositionService);

            var extensionLinesStyle = Dimension.ExtensionLineStyle;
            var dimensionLinesStyle = Dimension.DimensionLineStyle;
            var valueColor = Dimension.TextColor;

            // With a broken snap the dimension is left out of exports entirely. On screen it is
            // drawn in faded gray, on cloned styles so the dimension's own styles stay unchanged.
            if (Dimension.HasBrokenSnaps)
            {
                if (wrapper.IsExport)
                    return;

                extensionLinesStyle = extensionLinesStyle.Clone();
                extensionLinesStyle.Color = GetSemiTransparent(extensionLinesStyle.Color);

                dimensionLinesStyle = dimensionLinesStyle.Clone();
                dimensionLinesStyle.Color = GetSemiTransparent(dimensionLinesStyle.Color);

                valueColor = GetSemiTransparent(valueColor);
            }

            // The tolerance text keeps its own color even when the other parts are faded.
            Render(pageCoordsWrapper, extensionLinesStream, dimensionLinesStyle, extensionLinesStyle, valueColor, Dimension.ToleranceTextColor);

            // On screen a second pass redraws the same geometry with 15-wide strokes in
            // HitTestColor, so a click near a thin line still selects the dimension.
            if (pageCoordsWrapper.IsScreen)
            {
                var hitTestStream = pageCoordsWrapper.CreatePageCoordsStreamGeometry(PageRenderer);
                Render(pageCoordsWrapper, hitTestStream, new LineStyle { Color = HitTestColor, Thickness = 15.0 }, new LineStyle { Color = HitTestColor, Thickness = 15.0 }, HitTestColor, HitTestColor);
            }
        }

        /// <summary>
        /// The control is placed at the top-left of GetBounds, which becomes the origin (0,0) when
        /// the bounds cannot be computed.
        /// </summary>
        private void UpdateControlLocation()
        {
            var bounds = GetBounds();

            ControlLocation = bounds.TopLeft;
        }

        /// <summary>
        /// Every property change, whatever its name, rebuilds the geometry and requests a redraw.
        /// </summary>
        private void LinearDimensionPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnGeometryChanged(true);
        }

        /// <inheritdoc cref="DrawingItemRendererBase.UpdateControlPoints"/>
        protected override void UpdateControlPoints()
        {
            // points has five entries in the order text, start, end, start extension, end
            // extension, as GetControlPoints yields them.
            var points = GetControlPoints().ToArray();
            
            Point startPoint = points[1];
            Point endPoint = points[2];

            // Extension directions run from each measured point toward its point on the dimension
            // line; when the two coincide, the direction stays zero.
            Vector startExtensionLinesDir = points[3] - points[1];
            double startExtensionLength = startExtensionLinesDir.Length;
            if (startExtensionLength > 0.0)
            {
                startExtensionLinesDir.Normalize();
            }

            Vector endExtensionLinesDir = points[4] - points[2];
            double endExtensionLength = endExtensionLinesDir.Length;
            if (endExtensionLength > 0.0)
            {
                endExtensionLinesDir.Normalize();
            }

            // Every derived point starts at the origin and control0 and control1 start at the text
            // point; they keep these values when preferencesService was not imported.
            Point dimensionLinesStart = new Point(0.0, 0.0);
            Point controlPoint = dimensionLinesStart;
            Point endControlPoint = dimensionLinesStart;
            Point dimensionLinesEnd = dimensionLinesStart;
            Point extensionLinesStart = dimensionLinesStart;
            Point extensionLinesEnd = dimensionLinesStart;
            Point control0 = points[0];
            Point control1 = control0;

            if (preferencesService != null)
            {
                controlPoint = startPoint;
                endControlPoint = endPoint;
                // Extension lines continue past the dimension line by ExtensionLinesOffset.
                // Example: start (0,0), start extension (0,10), offset 2 gives the far point
                // (0,12).
                extensionLinesStart = startPoint + startExtensionLinesDir * (startExtensionLength + Dimension.ExtensionLinesOffset);
                extensionLinesEnd = endPoint + endExtensionLinesDir * (endExtensionLength + Dimension.ExtensionLinesOffset);
                dimensionLinesStart = points[3];
                dimensionLinesEnd = points[4];

                Vector arrowsDirection = dimensionLinesEnd - dimensionLinesStart;

                if (arrowsDirection.LengthSquared > 0)
                {
                    arrowsDirection.Normalize();
                    // The ends are moved inward by one full arrow length each, so the text gap is
                    // computed only within the part of the line between the arrows.
                    dimensionLinesStart += arrowsDirection * Dimension.ArrowStyle.FullLength;
                    dimensionLinesEnd -= arrowsDirection * Dimension.ArrowStyle.FullLength;

                    // update control point size around text
                    if (Dimension.TextPosition != LinearDimensionTextPosition.Outside && Dimension.TextPosition != LinearDimensionTextPosition.OutsideAligned)
                    {
                        // Only the Inside modes get a real gap around the text; for Outside modes
                        // both gap points stay at the text position.
                        CalculateTextGap(arrowsDirection, points[0], dimensionLinesStart, dimensionLinesEnd, out control0, out control1);
                    }
                }
            }

            // The order of this array is the layout that Render, DrawExtensionLines,
            // DrawDimensionLineAndArrows and SelectionIndicators index into, so it must not change
            // without updating them.
            internalControlPoints =
            [
                points[0],
                controlPoint,
                endControlPoint,
                extensionLinesStart,
                extensionLinesEnd,
                points[3],
                points[4],
                control0,
                control1
            ];

            // Only the text point and the two measured points are exposed, and the text point is
            // hidden.
            controlPoints = [
                new ControlPointData { Index = 0, Location = points[0], IsHidden = true },
                new ControlPointData { Index = 1, Location = points[1] },
                new ControlPointData { Index = 2, Location = points[2] }
            ];
            
            // Listeners are notified only after both arrays hold the new points.
            OnControlPointsChanged();
        }
        
        /// <summary>
        /// Outputs the two points on the dimension line where drawing stops before and after the
        /// text. For any mode other than Inside or InsideAligned, both equal dimensionPos, so no
        /// gap is left.
        /// </summary>
        private void CalculateTextGap(Vector arrowsDirection, Point dimensionPos, Point firstArrow, Point secondArrow, out Point startTextGap, out Point endTextGap)
        {
            if (Dimension.TextPosition != LinearDimensionTextPosition.Inside 
                && Dimension.TextPosition != LinearDimensionTextPosition.InsideAligned)
            {
                startTextGap = dimensionPos;
                endTextGap = dimensionPos;
                return;
            }

            var textSize = GetDimensionTextsSize();
            // The text is measured with the current draw parameters, and the helper places the gap
            // around the text position between the two arrow points.
            dimensionValueTextRenderingHelper.CalculateTextGap(textSize, arrowsDirection, dimensionPos, Dimension.TextPosition == LinearDimensionTextPosition.InsideAligned, firstArrow, secondArrow, out startTextGap, out endTextGap);
        }

        /// <returns>Collection of five points: text point, start and end points, start and end extension points</returns>
        private IEnumerable<Point> GetControlPoints()
        {
            // The two trailing numeric outputs are not needed here and are discarded.
            SnapAnchorService.GetLinearDimensionPoints(Dimension, PageRenderer, out Point textPoint, out Point start, out Point end, out Point startExtension, out Point endExtension, out double _, out double _);
            
            yield return textPoint;
            yield return start;
            yield return end;
            yield return startExtension;
            yield return endExtension;
        }
        
        /// <inheritdoc cref="DrawingItemRendererBase.ControlPoints"/>
        public override ControlPointData[] ControlPoints => controlPoints.ToArray();

        /// <inheritdoc cref="DrawingItemRendererBase.ApplyControlPointLocations"/>
        public override void ApplyControlPointLocations(ControlPointData[] points)
        {
        }

        /// <returns><see cref="Rect"/> of GraphicalBounds from the dimension start to end points.</returns>
        private Rect CalculateBoundsImpl()
        {
            // When the start anchor yields at least two points, they alone span the bounds;
            // otherwise the start anchor's first point and the end anchor's first point are used.
            var startAnchorPoints = SnapAnchorService.GetAnchorPointsOnPageAsVector(Dimension.StartAnchor, PageRenderer).ToArray();
            
            var firstPoint = startAnchorPoints.Length > 1 ? startAnchorPoints[0] : startAnchorPoints[0];
            var secondPoint = startAnchorPoints.Length > 1 ? startAnchorPoints[1] : SnapAnchorService.GetAnchorPointsOnPageAsVector(Dimension.EndAnchor, PageRenderer).First();

            return new Rect((Point)firstPoint, (Point)secondPoint);
        }

        /// <inheritdoc cref="DrawingItemRendererBase.GetBounds"/>
        public override Rect GetBounds()
        {
            // Any exception while resolving anchors, such as an empty point list, gives an empty
            // Rect at the origin instead of propagating.
            try
            {
                return CalculateBoundsImpl();
            }
            catch (Exception)
            {
                return new Rect();
            }
        }

        /// <inheritdoc cref="DrawingItemRendererBase.SelectionIndicators"/>
        public override SelectionIndicatorPrimitive[] SelectionIndicators
        {
            // Builds selection outlines from freshly computed points rather than the cache: two
            // dimension-line pieces that stop at the text gap, then the two extension lines.
            get
            {
                SnapAnchorService.GetLinearDimensionPoints(Dimension, PageRenderer, out Point textPoint, out Point start, out Point end, out Point startExtension, out Point endExtension, out double _, out double _);

                var dimensionLineStart = startExtension;
                var dimensionLineEnd = endExtension;
                var direction = dimensionLineEnd - dimensionLineStart;

                if (direction.LengthSquared > 0.0)
                    direction.Normalize();

                // Moving the ends inward by the arrow length mirrors UpdateControlPoints, so the
                // text gap here matches the drawn one.
                dimensionLineStart += direction * Dimension.ArrowStyle.FullLength;
                dimensionLineEnd -= direction * Dimension.ArrowStyle.FullLength;
                
                // For Outside modes both pieces run to the text point, so together they cover the
                // whole dimension line.
                var arrowHead1End = textPoint;
                var arrowHead2Start = textPoint;

                // update control point size around text
                if (Dimension.TextPosition != LinearDimensionTextPosition.Outside && Dimension.TextPosition != LinearDimensionTextPosition.OutsideAligned)
                {
                    CalculateTextGap(direction, textPoint, dimensionLineStart, dimensionLineEnd, out arrowHead1End, out arrowHead2Start);
                }
                
                return
                [
                    new SelectionIndicatorPrimitive { Points = [startExtension, arrowHead1End]},
                    new SelectionIndicatorPrimitive { Points = [arrowHead2Start, endExtension]},
                    new SelectionIndicatorPrimitive { Points = [start, startExtension]},
                    new SelectionIndicatorPrimitive { Points = [end, endExtension]},
                ];
            }
        }

        /// <summary>
        /// An anchor counts only when it is of the Snap type and targets the given item id; a
        /// stored target id on an anchor of another type is ignored.
        /// </summary>
        public override bool IsSnappedToItem(int itemId)
        {
            var startAnchor = Dimension.StartAnchor;
            if (startAnchor.AnchorType == SnapAnchorType.Snap && startAnchor.SnapTargetItemId == itemId)
                return true;

            var endAnchor = Dimension.EndAnchor;
            if (endAnchor.AnchorType == SnapAnchorType.Snap && endAnchor.SnapTargetItemId == itemId)
                return true;

            return false;
        }

        /// <summary>
        /// Re-binds one anchor. A NotFound result marks the dimension as having broken snaps and is
        /// reported to the caller as Updated instead.
        /// </summary>
        protected SnapAnchorBindingResult CheckBrokenAnchor(SnapAnchor anchor)
        {
            var result = SnapAnchorService.BindSnapAnchor(PageRenderer, anchor);

            if ((result & SnapAnchorBindingResult.NotFound) == SnapAnchorBindingResult.NotFound)
            {
                Dimension.HasBrokenSnaps = true;
                // Example: a result of NotFound combined with other flags keeps those flags, loses
                // NotFound and gains Updated.
                result = (result & ~SnapAnchorBindingResult.NotFound) | SnapAnchorBindingResult.Updated;
            }

            return result;
        }

        public override SnapAnchorBindingResult CheckBrokenSnaps()
        {
            // The flag is cleared first, so it ends true only if an anchor fails in this check.
            // The bitwise OR checks both anchors, so the flag is set if either fails.
            Dimension.HasBrokenSnaps = false;
            return CheckBrokenAnchor(Dimension.StartAnchor) | CheckBrokenAnchor(Dimension.EndAnchor);
        }

        public override void OnSnappingTargetGeometryChanged()
        {
            // Only the end anchor is re-bound here. When its target offers several candidate
            // positions, the anchor moves to whichever of the first two is nearer its current
            // point.
            var dimPositions = SnapAnchorService.GetAnchorPointsOnPageAsVector(Dimension.EndAnchor, PageRenderer).ToArray();

            if (dimPositions.Length > 1)
            {
                // Example: anchor at (0,0) with candidates (5,0) and (1,1) compares squared
                // distances 25 and 2, so the anchor moves to (1,1).
                if ((dimPositions[1] - Dimension.EndAnchor.AnchorPoint.ToVector()).LengthSquared < (dimPositions[0] - Dimension.EndAnchor.AnchorPoint.ToVector()).LengthSquared)
                    Dimension.EndAnchor.AnchorPoint = (Point)dimPositions[1];
                else
                    Dimension.EndAnchor.AnchorPoint = (Point)dimPositions[0];
            }
            else
            {
                Dimension.EndAnchor.AnchorPoint = (Point)dimPositions[0];
            }

            // Rebuilds control points and location from the new anchor, and the redraw picks them
            // up.
            OnGeometryChanged(invalidate: true);
        }
    }
}
