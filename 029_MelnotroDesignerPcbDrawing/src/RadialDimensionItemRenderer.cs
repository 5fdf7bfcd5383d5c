/*
 * Draws a radial dimension attached to an arc snap: a line from the arc center toward a
 * user-placed leader point, an arrow where that line meets the arc, the value text with an
 * optional horizontal elbow, and an extension arc when the arrow lands off the arc's span. All
 * geometry starts from the target anchor's middle point plus the item's Leader vector. The single
 * control point sits at that sum, and dragging it rewrites Leader. Item property changes recompute
 * control points and control location, while document option changes only invalidate. Rendering,
 * hit-test drawing and selection indicators share the same center-to-leader line.
 */
using System;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Interfaces.Rendering;

namespace Melnotro.Designer.PcbDrawing;

/// <summary>
/// Renderer bound to one RadialDimensionDocumentItem; the snap data it draws against is resolved
/// from the item's TargetAnchor on every call.
/// </summary>
internal class RadialDimensionItemRenderer : DimensionItemRendererBase
{
    #region Composed parts
    /// <summary>
    /// MEF-imported services; the null! initializers mean they must be composed before any render
    /// or measure call.
    /// </summary>
    [Import] private IMeasurementUnitsService measurementUnitsService = null!;
    [Import] private DimensionValueTextRenderingHelper dimensionValueTextRenderingHelper = null!;
    [Import] private IArrowDrawingService arrowDrawingService = null!;
    #endregion

    /// <summary>
    /// Filled only by UpdateControlPoints; the ControlPoints getter hands out a copy of this array.
    /// </summary>
    private ControlPointData[] controlPoints = null!;

    /// <summary>
    /// Subscribes to item and document events here; Dispose removes both handlers.
    /// </summary>
    public RadialDimensionItemRenderer(RadialDimensionDocumentItem dimension, IDrawingPageRenderer pageRenderer) : base(dimension, pageRenderer)
    {
        Dimension = dimension;
        Dimension.PropertyChanged += Dimension_PropertyChanged;
        Dimension.Document.DocumentOptionsChanged += Document_DocumentOptionsChanged;
    }

    /// <summary>
    /// Document options feed units, precision, separator and fonts of the text, so only a redraw is
    /// requested.
    /// </summary>
    private void Document_DocumentOptionsChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        Invalidate();
    }

    /// <summary>
    /// The null check guards the unsubscribe; the base is disposed first.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        base.Dispose(disposing);
        if (disposing && Dimension is not null)
        {
            Dimension.PropertyChanged -= Dimension_PropertyChanged;
            Dimension.Document.DocumentOptionsChanged -= Document_DocumentOptionsChanged;
        }
    }

    public override DrawingDocumentItem DrawingItem => Dimension;

    public RadialDimensionDocumentItem Dimension { get; private set; }

    /// <summary>
    /// Order matters: the base handles the geometry change first, then the control point and the
    /// control location are rebuilt from the current Leader.
    /// </summary>
    public override void OnGeometryChanged(bool invalidate)
    {
        base.OnGeometryChanged(invalidate);
        UpdateControlPoints();
        UpdateControlLocation();
    }

    /// <summary>
    /// An overridden value wins; otherwise the snap service computes the value from the dimension
    /// and page.
    /// </summary>
    private double GetEffectiveDimensionValue()
    {
        if (Dimension.IsValueOverridden)
        {
            return Dimension.OverriddenValue;
        }

        return this.SnapAnchorService.CalculateRadialDimensionValue(Dimension, PageRenderer);
    }

    private Size MeasureDimensionText()
    {
        var drawParameters = this.GetDrawParameters();
        // Only the overall size is used; the three out results are discarded.
        var size = this.dimensionValueTextRenderingHelper.MeasureDimension(drawParameters, out _, out _, out _);
        return size.ToWindowsSize();
    }

    /// <summary>
    /// Draw order: text and elbow, then the dimension line and arrow, then a connecting line from
    /// the leader end to the point returned by the arrow step.
    /// </summary>
    private void Render(PageCoordsAdapterDrawingContextWrapper context)
    {
        var dimension = Dimension;
        var snap = SnapAnchorService.GetAnchorSnap(PageRenderer, Dimension.TargetAnchor);
        var anchorMiddlePointOnPage = SnapAnchorService.GetAnchorMiddlePointOnPage(Dimension.TargetAnchor, PageRenderer);

        // With no resolvable snap nothing is drawn.
        if (snap is null)
        {
            return;
        }

        // Same point as control point 0, the anchor middle plus Leader.
        Point selecableCircleCenter = anchorMiddlePointOnPage + dimension.Leader;

        DrawDimensionTextAndElbow(context, dimension, snap.Arc, selecableCircleCenter);
        Point leaderEnd = DrawDimensionLineWithArrow(context, snap.Arc, selecableCircleCenter);
        context.DrawLine(selecableCircleCenter, leaderEnd, Dimension.DimensionLineStyle);
    }

    /// <summary>
    /// Places the value text relative to the leader end according to TextPosition, drawing a
    /// horizontal elbow for the two elbow modes.
    /// </summary>
    private void DrawDimensionTextAndElbow(
        PageCoordsAdapterDrawingContextWrapper context,
        RadialDimensionDocumentItem dimension,
        DrawingSnapPrimitiveArc targetSnapArc,
        Point leaderEnd)
    {
        // A 1 mm gap and a 4 mm elbow, converted from millimetres to the drawing's point units.
        var fromCenterToLeaderEnd = measurementUnitsService.MmsToPoints(1);
        var elbowLength = measurementUnitsService.MmsToPoints(4);
        Size textSize = MeasureDimensionText();
        // x flips the text offset along the leader: a leader shorter than the arc radius gives -1,
        // so in AlignedWithLeader the text moves along +Leader, and in NextToLeader along -Leader.
        var isLeaderPointingOutside = dimension.Leader.Length < targetSnapArc.Radius;
        var x = isLeaderPointingOutside ? -1 : 1;
        // y picks the elbow side on the horizontal axis, +1 for Right and -1 otherwise.
        var y = dimension.ElbowPosition == RadialDimensionElbowPosition.Right ? 1 : -1;

        var textInsertPoint = leaderEnd.ToVector();
        var elbowDir = Dimension.Leader.Normalized();
        var elbowEnd = new Vector();
        bool shouldDrawElbow = false;
        bool mayBeRead = false;

        switch (dimension.TextPosition)
        {
            case RadialDimensionTextPosition.AlignedWithLeader:
                // Centers the text half its width plus the gap away from the leader end, along the
                // leader axis.
                textInsertPoint += -elbowDir * x * (textSize.Width / 2 + fromCenterToLeaderEnd);
                mayBeRead = true;
                shouldDrawElbow = false;
                break;

            case RadialDimensionTextPosition.NextToLeader:
                textInsertPoint += elbowDir * x * (textSize.Width / 2 + fromCenterToLeaderEnd);
                mayBeRead = false;
                shouldDrawElbow = false;
                break;

            case RadialDimensionTextPosition.OnTopOfElbow:
                // Elbow modes ignore the leader direction and run horizontally.
                elbowDir = new Vector(1, 0);
                // The elbow spans the text width plus gap, so text centered at w/2 + gap sits over
                // it; for w = 20 and gap g the elbow ends at 20 + g and the text center is at 10 +
                // g.
                elbowEnd = textInsertPoint + elbowDir * (y * (textSize.Width + fromCenterToLeaderEnd));
                textInsertPoint += elbowDir * y * (textSize.Width / 2 + fromCenterToLeaderEnd);
                mayBeRead = true;
                shouldDrawElbow = true;
                break;

            case RadialDimensionTextPosition.NextToElbow:
                elbowDir = new Vector(1, 0);
                // Elbow has fixed length; the text center is pushed past it by elbowLength + gap +
                // w/2.
                elbowEnd = textInsertPoint + elbowDir * (y * elbowLength);
                textInsertPoint += elbowDir * y * (textSize.Width / 2 + fromCenterToLeaderEnd + elbowLength);
                mayBeRead = false;
                shouldDrawElbow = true;
                break;
        }

        if (shouldDrawElbow)
        {
            context.DrawLine(leaderEnd, elbowEnd.ToWindowsPoint(), Dimension.DimensionLineStyle);
        }

        var drawParameters = GetDrawParameters();

        // elbowDir is passed as the text's direction, so elbow modes draw horizontal text and
        // leader modes draw it along the leader.
        dimensionValueTextRenderingHelper.DrawDimension(context, drawParameters, textInsertPoint, elbowDir,
            mayBeRead, Dimension.TextColor, Dimension.ToleranceTextColor);
    }

    /// <summary>
    /// Resolves each text setting from the item or its document defaults through the helper; it is
    /// rebuilt on every call, once when measuring and once when drawing.
    /// </summary>
    private DimensionValueTextRenderingHelper.DrawParameters GetDrawParameters()
    {
        var drawParameters = new DimensionValueTextRenderingHelper.DrawParameters
        {
            Value = GetEffectiveDimensionValue(),
            Precision = dimensionValueTextRenderingHelper.GetEffectivePrimaryUnionPrecision(Dimension.ValuePrecision, Dimension.Document),
            Prefix = Dimension.TextPrefix,
            Suffix = Dimension.TextSuffix,
            Unit = this.dimensionValueTextRenderingHelper.GetEffectvePrimaryUnits(Dimension.Units, Dimension.UseDocumentUnits, Dimension.Document),
            ShowUnits = Dimension.ShowUnitNames,
            ToleranceType = Dimension.ToleranceType,
            PositiveTolerance = Dimension.PositiveTolerance,
            NegativeTolerance = Dimension.NegativeTolerance,
            TolerancePrecision = this.dimensionValueTextRenderingHelper.GetEffectiveTolerancePrecision(Dimension.TolerancePrecision, Dimension.Document),
            ShowDuals = Dimension.ShowDualUnits,
            DualUnit = this.dimensionValueTextRenderingHelper.GetEffectveDualUnits(Dimension.DualUnits, Dimension.UseDocumentDualUnits, Dimension.Document),
            DualPrecision = this.dimensionValueTextRenderingHelper.GetEffectiveDualUnionPrecision(Dimension.DualValuePrecision, Dimension.Document),
            DualTolerancePrecision = this.dimensionValueTextRenderingHelper.GetEffectiveDualTolerancePrecision(Dimension.DualTolerancePrecision, Dimension.Document),
            ShowAdditionalText = Dimension.ShowAdditionalText,
            AdditionalText = Dimension.AdditionalText,
            Separator = Dimension.Document.DocumentOptions.DecimalSeparator,
            Font = dimensionValueTextRenderingHelper.GetEffectiveFontStyle(Dimension.FontStyle, Dimension.UseDocumentFont, Dimension.Document),
            ToleranceFont = dimensionValueTextRenderingHelper.GetEffectiveFontStyle(Dimension.ToleranceFontStyle, Dimension.ToleranceUseDocumentFont, Dimension.Document),
            RemoveLeadingZeros = this.Dimension.Document.DocumentOptions.RemoveLeadingZeros
        };
        return drawParameters;
    }

    /// <summary>
    /// Returns the far end of the dimension line so Render can connect it to the leader end.
    /// </summary>
    private Point DrawDimensionLineWithArrow(PageCoordsAdapterDrawingContextWrapper context, DrawingSnapPrimitiveArc arc, Point leaderEnd)
    {
        RadialDimensionDocumentItem dimension = Dimension;
        Point arcCenter = arc.Center;
        // An overridden value replaces the arc radius, so the arrow tip moves to that distance
        // from the center.
        double arcRadius = dimension.IsValueOverridden ? dimension.OverriddenValue : arc.Radius;

        #region prepare arrow

        // Unit direction from arc center to leader end; if they coincide the zero vector
        // normalizes to NaN components.
        var leader = leaderEnd - arcCenter;
        leader.Normalize();
        var arrowHeadTip = arcCenter + leader * arcRadius;
        Point arrowLineStart;
        Point arrowNonHeadEnd;
        Point dimensionLineEnd;
        // Example with radius 10, FullLength 3, Length 2: Inside gives arrow start 7, head base 8,
        // tip and line end 10; Outside gives arrow start 13, line end 12, and the plain line
        // reaching the tip at 10.
        if (dimension.ArrowPosition == RadialDimensionArrowPosition.Inside)
        {
            arrowLineStart = arcCenter + leader * (arcRadius - dimension.ArrowStyle.FullLength);
            arrowNonHeadEnd = arcCenter + leader * (arcRadius - dimension.ArrowStyle.Length);
            dimensionLineEnd = arrowHeadTip;
        }
        else if (dimension.ArrowPosition == RadialDimensionArrowPosition.Outside)
        {
            arrowLineStart = arcCenter + leader * (arcRadius + dimension.ArrowStyle.FullLength);
            dimensionLineEnd = arcCenter + leader * (arcRadius + dimension.ArrowStyle.Length);
            arrowNonHeadEnd = arrowHeadTip;
        }
        else
        {
            // Any other ArrowPosition value throws.
            throw new Exception();
        }

        #endregion

        // An overridden value does not match the real arc, so no extension arc is drawn then.
        if (!dimension.IsValueOverridden)
        {
            // draw enlongated arc if value if not overriden
            var arcStart = arc.StartPoint;
            var arcEnd = arc.EndPoint;
            // Swaps the endpoints when the middle point lies left of the start-end line, giving
            // them the order the counterclockwise distance call expects.
            if (MathService.IsPointOnLeftSideOfLine(arcStart, arcEnd, arc.MiddlePoint))
            {
                //swap start and end
                (arcStart, arcEnd) = (arcEnd, arcStart);
            }

            var distance = MathService.DistanceToCounterClockwiseArc(arrowHeadTip, arc.Center, arc.Radius, arcStart, arcEnd);
            // Tolerance so a tip lying on the arc draws no degenerate extension.
            var extensionEpsilon = 0.00001;
            if (distance > extensionEpsilon)
            {
                DrawExtensionArc(context, dimension, arcCenter, arcRadius, arrowHeadTip, arcStart, arcEnd);
            }
        }

        // Plain line from center to the head base (Inside) or to the tip (Outside); the arrow line
        // is drawn in page coords, the head on the real context in canvas coords.
        context.DrawLine(arcCenter, arrowNonHeadEnd, dimension.DimensionLineStyle);
        arrowDrawingService.DrawArrowLine(context, dimension.ArrowStyle, arrowLineStart, arrowHeadTip, dimension.DimensionLineStyle);
        arrowDrawingService.DrawArrowHead(context.RealContext, dimension.ArrowStyle, PageRenderer.PointOnPageToCanvas(arrowLineStart), PageRenderer.PointOnPageToCanvas(arrowHeadTip), dimension.DimensionLineStyle);

        return dimensionLineEnd;
    }

    /// <summary>
    /// Extends the arc from its nearer endpoint to the arrow tip, leaving an ExtensionLinesGap
    /// chord at the endpoint and overshooting the tip by an ExtensionLinesOffset chord.
    /// </summary>
    private void DrawExtensionArc(
        PageCoordsAdapterDrawingContextWrapper context,
        RadialDimensionDocumentItem dimension,
        Point arcCenter,
        double arcRadius,
        Point arrowTip,
        Point arcStart,
        Point arcEnd)
    {
        double distanceToStart = MathService.Distance(arrowTip, arcStart);
        double distanceToEnd = MathService.Distance(arrowTip, arcEnd);

        Point anchor;
        SweepDirection sweepDirection;
        double sign;
        // The start endpoint sweeps counterclockwise with a negative rotation sign; the end
        // endpoint sweeps clockwise with a positive sign.
        if (distanceToStart < distanceToEnd)
        {
            anchor = arcStart;
            sweepDirection = SweepDirection.Counterclockwise;
            sign = -1;
        }
        else
        {
            anchor = arcEnd;
            sweepDirection = SweepDirection.Clockwise;
            sign = 1;
        }

        var from = anchor;
        var to = arrowTip;
        // Chord lengths are turned into angles at this radius so the rotations below move points
        // along the arc.
        var justBeforeArrow = MathService.AngularDistanceFromChordLength(arcRadius, dimension.ExtensionLinesGap);
        var afterArrow = MathService.AngularDistanceFromChordLength(arcRadius, dimension.ExtensionLinesOffset);

        from = MathService.RotatePoint(from, arcCenter, sign * justBeforeArrow);
        to = MathService.RotatePoint(to, arcCenter, sign * afterArrow);

        var geo = context.CreateStreamGeometry();
        // Open, unfilled figure; ArcTo uses the small-arc form.
        geo.BeginFigure(from, false, false);
        geo.ArcTo(to, arcRadius, false, sweepDirection, false);
        geo.Draw(dimension.ExtensionLineStyle);
    }

    /// <summary>
    /// After the visible drawing, a 15-unit line in HitTestColor is drawn along the dimension line
    /// so hit testing can find the thin line.
    /// </summary>
    public override void RenderToWrapper(DrawingContextWrapper wrapper)
    {
        var context = wrapper.GetInPageCoordsWrapper(this.PageRenderer, this.ComponentCompositionService);
        Render(context);

        GetDimensionLinePoints(out Point p1, out Point p2);
        var penForHitTestLine = new LineStyle { Color = DrawingItemRendererBase.HitTestColor, Thickness = 15d };
        context.DrawLine(p1, p2, penForHitTestLine);
    }

    private void UpdateControlLocation()
    {
        // ControlLocation is the top-left of the anchor-to-leader rectangle.
        var bounds = CalculateBoundsImpl();
        ControlLocation = bounds.TopLeft;
    }

    /// <summary>
    /// Any item property change recomputes geometry with invalidation.
    /// </summary>
    private void Dimension_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        OnGeometryChanged(true);
    }

    public override void OnSnappingTargetGeometryChanged()
    {
        OnGeometryChanged(true);
    }

    private Point GetTargetAnchorLocation()
    {
        return SnapAnchorService.GetAnchorMiddlePointOnPage(Dimension.TargetAnchor, PageRenderer);
    }

    protected override void UpdateControlPoints()
    {
        Point anchorMiddlePoint = GetTargetAnchorLocation();
        // Exactly one control point, index 0, at the leader end.
        controlPoints =
        [
            new ControlPointData
            {
                Index = 0,
                Location = anchorMiddlePoint + Dimension.Leader
            }
        ];

        OnControlPointsChanged();
    }

    public override ControlPointData[] ControlPoints => controlPoints.ToArray();

    /// <summary>
    /// Only index 0 is applied; other indices are ignored. The location is stored back as an offset
    /// from the anchor middle point.
    /// </summary>
    public override void ApplyControlPointLocations(ControlPointData[] points)
    {
        foreach (var controlPointData in points)
        {
            if (controlPointData.Index == 0)
            {
                var anchorMiddlePoint = GetTargetAnchorLocation();
                Dimension.Leader = controlPointData.Location - anchorMiddlePoint; //leader is reference from target anchor point
            }
        }
    }

    /// <summary>
    /// Bounds cover only the anchor middle point and leader end, not text or arrows; Rect
    /// normalizes the two corners.
    /// </summary>
    private Rect CalculateBoundsImpl()
    {
        var anchorMiddlePoint = GetTargetAnchorLocation();
        return new Rect(anchorMiddlePoint, anchorMiddlePoint + Dimension.Leader);
    }

    public override Rect GetBounds()
    {
        return CalculateBoundsImpl();
    }

    /// <summary>
    /// Only Snap-type anchors can be bound to an item id.
    /// </summary>
    public override bool IsSnappedToItem(int itemId)
    {
        var anchor = Dimension.TargetAnchor;
        return anchor.AnchorType == SnapAnchorType.Snap && anchor.SnapTargetItemId == itemId;
    }

    public override SnapAnchorBindingResult CheckBrokenSnaps()
    {
        return SnapAnchorService.BindSnapAnchor(PageRenderer, Dimension.TargetAnchor);
    }

    /// <summary>
    /// Outputs leader end and arc center, or both default when no snap resolves; uses the real arc
    /// radius even when the value is overridden.
    /// </summary>
    private void GetDimensionLinePoints(out Point p1, out Point p2)
    {
        RadialDimensionDocumentItem dimension = Dimension;
        p1 = default;
        p2 = default;
        DrawingSnapPrimitive? snap = SnapAnchorService.GetAnchorSnap(PageRenderer, Dimension.TargetAnchor);
        if (snap is null)
        {
            return;
        }

        Point selecableCircleCenter = SnapAnchorService.GetAnchorMiddlePointOnPage(Dimension.TargetAnchor, PageRenderer) + dimension.Leader;
        DrawingSnapPrimitiveArc arc = snap.Arc;
        Point arcCenter = arc.Center;
        double arcRadius = arc.Radius;
        Vector leader = selecableCircleCenter - arcCenter;
        leader.Normalize();
        Point arrowHeadTip = arcCenter + leader * arcRadius;

        p1 = selecableCircleCenter;
        p2 = arcCenter;

        // When the leader is shorter than the radius, the line starts at the arc point instead of
        // the leader end.
        if (dimension.Leader.Length < arcRadius)
        {
            p1 = arrowHeadTip;
        }
    }

    /// <summary>
    /// Recomputed on each get: one indicator with two points along the dimension line.
    /// </summary>
    public override SelectionIndicatorPrimitive[] SelectionIndicators
    {
        get
        {
            GetDimensionLinePoints(out Point p1, out Point p2);
            return
            [
                new SelectionIndicatorPrimitive
                {
                    Points =
                    [
                        p1,
                        p2
                    ]
                }
            ];
        }
    }
}
