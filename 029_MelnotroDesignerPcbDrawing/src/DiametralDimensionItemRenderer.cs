/*
 * Draws a diameter dimension for a document item that is anchored to an arc. It also supplies the
 * item's single control point, its bounds, its selection outline and its snap checks. Render finds
 * the target arc and the leader point, then has DrawDimensionTextAndElbow place the value text and
 * work out where the diameter line must break around it. It then draws each half of the diameter
 * with DrawDimensionLineWithArrow, adding an extension arc where the arrow tip falls off the drawn
 * arc. Item property changes and snap target changes go through OnGeometryChanged, which rebuilds
 * the control point and control location from the same anchor-plus-Leader point.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Interfaces.Rendering;

#nullable enable
namespace Melnotro.Designer.PcbDrawing;

internal class DiametralDimensionItemRenderer : DimensionItemRendererBase
{
    /// <summary>
    /// The three imported services below are set by MEF composition, not by the constructor, so
    /// measuring and drawing depend on the renderer having been composed.
    /// </summary>
    [Import]
    private IMeasurementUnitsService measurementUnitsService;

    [Import]
    private DimensionValueTextRenderingHelper dimensionValueTextRenderingHelper;

    [Import]
    private IArrowDrawingService arrowDrawingService;

    public DiametralDimensionItemRenderer(DiametralDimensionDocumentItem dimension, IDrawingPageRenderer pageRenderer) :
        base(dimension, pageRenderer)
    {
        // The item is kept with its diametral type as well as in the base class, so members such
        // as Leader, TextPosition and ArrowPosition can be reached; Dispose removes both
        // subscriptions.
        Dimension = dimension;
        Dimension.PropertyChanged += Dimension_PropertyChanged;
        Dimension.Document.DocumentOptionsChanged += Document_DocumentOptionsChanged;
    }

    private void Document_DocumentOptionsChanged(object sender, PropertyChangedEventArgs e)
    {
        // Any document option change redraws, because GetDrawParameters reads units, precisions,
        // fonts, the decimal separator and the leading-zero rule from the document; the base class
        // handles line-style presets separately.
        Invalidate();
    }

    protected override void Dispose(bool disposing)
    {
        base.Dispose(disposing);

        // Removing both handlers stops the item and its document from holding references to this
        // renderer through their events.
        if (disposing && Dimension != null)
        {
            Dimension.PropertyChanged -= Dimension_PropertyChanged;
            Dimension.Document.DocumentOptionsChanged -= Document_DocumentOptionsChanged;
        }
    }

    public override DrawingDocumentItem DrawingItem => Dimension;
    public DiametralDimensionDocumentItem Dimension { get; private set; }

    public override void OnGeometryChanged(bool invalidate)
    {
        // The base update runs first, then the control point and control location are recomputed
        // from the current anchor and Leader, so both follow every geometry change.
        base.OnGeometryChanged(invalidate);

        UpdateControlPoints();
        UpdateControlLocation();
    }

    /// <summary>
    /// The value shown in the text is the user's override when one is set, otherwise the diameter
    /// measured from the snapped arc.
    /// </summary>
    double GetEffectiveDimensionValue()
    {
        if (Dimension.IsValueOverridden)
        {
            return Dimension.OverriddenValue;
        }

        return SnapAnchorService.CalculateDiametralDimensionValue(Dimension, PageRenderer);
    }

    Size MeasureDimensionText()
    {
        // Measuring uses the same parameters as drawing, so the width used for placement matches
        // the drawn text; only the overall size is kept.
        var drawParameters = GetDrawParameters();
        return dimensionValueTextRenderingHelper.MeasureDimension(drawParameters, out _, 
            out _, out _).ToWindowsSize();
    }

    void Render(PageCoordsAdapterDrawingContextWrapper context)
    {
        var dimension = Dimension;
        var targetSnapArc = SnapAnchorService.GetAnchorSnap(PageRenderer, Dimension.TargetAnchor);
        var targetSnapAnchorCenter = SnapAnchorService.GetAnchorMiddlePointOnPage(Dimension.TargetAnchor, PageRenderer).ToVector();

        // Without a resolved arc there is nothing to measure, so nothing is drawn.
        if (targetSnapArc == null)
        {
            return;
        }

        // The leader point is the anchor's middle point offset by the Leader vector; both gap
        // points start there and keep that value unless the text sits on the diameter line.
        Point leaderStart = (Point)(targetSnapAnchorCenter + dimension.Leader);
        Point startTextGap, endTextGap;
        startTextGap = endTextGap = leaderStart;
        DrawDimensionTextAndElbow(context, dimension, targetSnapArc.Arc, leaderStart, ref startTextGap, ref endTextGap);

        // The first half returns its arrow's outer end, and the line from the leader point to that
        // end forms the leader segment; the second call draws the opposite half and its return
        // value is not used.
        Point end = DrawDimensionLineWithArrow(context, targetSnapArc.Arc, leaderStart, false, startTextGap, endTextGap);
        context.DrawLine(leaderStart, end, dimension.DimensionLineStyle, PenLineCap.Flat, PenLineCap.Flat);
        
        DrawDimensionLineWithArrow(context, targetSnapArc.Arc, leaderStart, true, startTextGap, endTextGap);
    }

    private void DrawDimensionTextAndElbow(PageCoordsAdapterDrawingContextWrapper context, DiametralDimensionDocumentItem dimension, 
        DrawingSnapPrimitiveArc targetSnapArc, Point leaderEnd, ref Point startTextGap, ref Point endTextGap)
    {
        // The 1 mm text gap and the 4 mm elbow are converted to drawing points.
        double gap = measurementUnitsService.MmsToPoints(1);
        double elbowLength = measurementUnitsService.MmsToPoints(4);
        var textSize = MeasureDimensionText();
        // drawInside is true when the Leader vector is shorter than the arc radius; it flips the
        // side the text moves to in the inside and outside cases.
        bool drawInside = dimension.Leader.Length < targetSnapArc.Radius;
        // ElbowPosition Right sends the elbow and text in the +x direction; any other value sends
        // them in −x.
        double dimensionTextSide = dimension.ElbowPosition == DiametralDimensionElbowPosition.Right ? 1 : -1;
        var leaderEndPos = leaderEnd.ToVector();
        var gapDir = dimension.Leader.Normalized();
        var elbowEnd = new Vector();
        bool drawElbow = false;
        bool rotateTextIfInside = false;
        // Each case sets the text centre (leaderEndPos) and the direction handed to the helper;
        // the cases that reset gapDir to (1,0) give horizontal text, and the others keep the
        // leader direction so the text lines up with the diameter.
        switch (dimension.TextPosition)
        {

            case DiametralDimensionTextPosition.Inside:
                double sideMult = drawInside ? -1 : 1;
                // The text centre moves half the text width plus the gap along the leader, back
                // toward the anchor when drawInside, outward otherwise; for example, width 20 and
                // gap 3 move it 13 units.
                leaderEndPos = leaderEndPos + gapDir * sideMult * (textSize.Width / 2 + gap);
                CalculateTextGap(dimension, targetSnapArc, gapDir, leaderEndPos.ToWindowsPoint(), 
                    ref startTextGap, ref endTextGap);
                gapDir = new Vector(1, 0);
                rotateTextIfInside = false;
                break;
            case DiametralDimensionTextPosition.InsideAligned:
                sideMult = drawInside ? -1 : 1;
                leaderEndPos = leaderEndPos + gapDir * sideMult * (textSize.Width / 2 + gap);
                CalculateTextGap(dimension, targetSnapArc, gapDir, leaderEndPos.ToWindowsPoint(), 
                    ref startTextGap, ref endTextGap);
                rotateTextIfInside = false;
                break;
            // The outside cases move the same distance with the signs flipped, and they skip the
            // gap calculation, so the diameter line is drawn without a break.
            case DiametralDimensionTextPosition.Outside:
                sideMult = drawInside ? 1 : -1;
                leaderEndPos = leaderEndPos + -gapDir * sideMult * (textSize.Width / 2 + gap);
                gapDir = new Vector(1, 0);
                rotateTextIfInside = true;
                break;
            case DiametralDimensionTextPosition.OutsideAligned:
                sideMult = drawInside ? 1 : -1;
                leaderEndPos = leaderEndPos + -gapDir * sideMult * (textSize.Width / 2 + gap);
                rotateTextIfInside = true;
                break;
            case DiametralDimensionTextPosition.OnTopOfElbow:
                gapDir = new Vector(1, 0);
                // The elbow runs horizontally for the text width plus the gap, and the text is
                // centred over it; with width 20, gap 3 and a right elbow, the elbow ends 23 units
                // right and the text centre sits 13 units right.
                elbowEnd = leaderEndPos + gapDir * (dimensionTextSide * (textSize.Width + gap));
                leaderEndPos = leaderEndPos + gapDir * dimensionTextSide * (textSize.Width / 2 + gap);
                rotateTextIfInside = true;
                drawElbow = true;
                break;
            case DiametralDimensionTextPosition.NextToElbow:
                gapDir = new Vector(1, 0);
                // The elbow has the fixed 4 mm length and the text starts past its end; with width
                // 20, gap 3 and an elbow E units long, the centre sits E + 13 units to the chosen
                // side.
                elbowEnd = leaderEndPos + gapDir * (dimensionTextSide * elbowLength);
                leaderEndPos = leaderEndPos + gapDir * dimensionTextSide * (textSize.Width / 2 + gap + elbowLength);
                rotateTextIfInside = false;
                drawElbow = true;
                break;
        }

        if (drawElbow)
        {
            // The elbow starts at the original leader point, not at the moved text centre.
            context.DrawLine(leaderEnd, elbowEnd.ToWindowsPoint(), dimension.DimensionLineStyle, PenLineCap.Flat, PenLineCap.Flat);
        }
        var drawParameters = GetDrawParameters();
        // The direction and the rotateTextIfInside flag go to the helper, which decides the final
        // orientation of the text.
        dimensionValueTextRenderingHelper.DrawDimension(context, drawParameters, leaderEndPos, gapDir, rotateTextIfInside, 
            Dimension.TextColor, Dimension.ToleranceTextColor);
    }

    DimensionValueTextRenderingHelper.DrawParameters GetDrawParameters()
    {
        // A new parameter set is built on every call. Units, precisions and fonts are resolved by
        // the helper from the item's settings and the document, while the separator and the
        // leading-zero rule come only from the document options.
        return new DimensionValueTextRenderingHelper.DrawParameters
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
            DualUnit =dimensionValueTextRenderingHelper.GetEffectveDualUnits(Dimension.DualUnits, Dimension.UseDocumentDualUnits, Dimension.Document),
            DualPrecision = dimensionValueTextRenderingHelper.GetEffectiveDualUnionPrecision(Dimension.DualValuePrecision, Dimension.Document),
            DualTolerancePrecision = dimensionValueTextRenderingHelper.GetEffectiveDualTolerancePrecision(Dimension.DualTolerancePrecision, Dimension.Document),
            ShowAdditionalText = Dimension.ShowAdditionalText,
            AdditionalText = Dimension.AdditionalText,
            Separator = Dimension.Document.DocumentOptions.DecimalSeparator,
            Font = dimensionValueTextRenderingHelper.GetEffectiveFontStyle(Dimension.FontStyle,  Dimension.UseDocumentFont, Dimension.Document),
            ToleranceFont = dimensionValueTextRenderingHelper.GetEffectiveFontStyle(Dimension.ToleranceFontStyle, Dimension.ToleranceUseDocumentFont, Dimension.Document),
            RemoveLeadingZeros = Dimension.Document.DocumentOptions.RemoveLeadingZeros
        };
    }

    private Point DrawDimensionLineWithArrow(PageCoordsAdapterDrawingContextWrapper context, DrawingSnapPrimitiveArc arc, 
        Point leaderEnd, bool oppositeDirection, Point startTextGap, Point endTextGap)
    {
        // Draws one half of the diameter (the line, the arrow and, if needed, an extension arc)
        // and returns the arrow's outer end.
        var dimension = Dimension;
        var arcCenter = arc.Center;
        // With an override, the arrows sit at half the overridden value from the centre, so they
        // follow the shown number rather than the real arc; an override of 30 puts the tips 15
        // units out.
        var arcRadius = dimension.IsValueOverridden ? dimension.OverriddenValue / 2 : arc.Radius;
        // The direction runs from the arc centre toward the leader point; the opposite call flips
        // it to reach the far end of the diameter.
        var arrowDir = leaderEnd - arcCenter;
        arrowDir.Normalize();

        if (oppositeDirection)
        {
            arrowDir = -arrowDir;
        }

        var arrowTip = arcCenter + arrowDir * arcRadius;
        Point arrowStart, dimensionLineFinish, arrowEnd;
        switch (dimension.ArrowPosition)
        {
            case DiametralDimensionArrowPosition.Inside:
                // Inside arrows end on the circle and lie inside it; the line stops Length short
                // of the tip, and the returned end is the tip itself.
                arrowStart = arcCenter + arrowDir * (arcRadius - dimension.ArrowStyle.FullLength);
                dimensionLineFinish = arcCenter + arrowDir * (arcRadius - dimension.ArrowStyle.Length);
                arrowEnd = arrowTip;
                break;
            case DiametralDimensionArrowPosition.Outside:
                // Outside arrows start beyond the circle and point back to it; the line runs to
                // the tip, and the returned end lies Length outside it, where Render ends the
                // leader segment.
                arrowStart = arcCenter + arrowDir * (arcRadius + dimension.ArrowStyle.FullLength);
                arrowEnd = arcCenter + arrowDir * (arcRadius + dimension.ArrowStyle.Length);
                dimensionLineFinish = arrowTip;
                break;
            // Any other arrow position value throws.
            default: throw new Exception();
        }

        if (!dimension.IsValueOverridden)
        {
            // Only a measured value can get an extension arc. The endpoints are ordered using the
            // arc's middle point before DistanceToCounterClockwiseArc is called, and an arc is
            // drawn only when the tip lies more than 0.00001 from the arc.
            var arcStart = arc.StartPoint;
            var arcEnd = arc.EndPoint;
            if (MathService.IsPointOnLeftSideOfLine(arcStart, arcEnd, arc.MiddlePoint))
                (arcStart, arcEnd) = (arcEnd, arcStart);
            if (MathService.DistanceToCounterClockwiseArc(arrowTip, arc.Center, 
                    arc.Radius, arcStart, arcEnd) > 0.00001)
            {
                DrawExtensionArc(context, dimension, arcCenter, arcRadius, 
                    arrowTip, arcStart, arcEnd);
            }
        }

        var dimensionLineStart = arcCenter;

        if (arrowDir.Length < arcRadius)
        {
            // When the text sits on the diameter line, each half starts at its own gap edge rather
            // than at the centre, leaving room for the text; the first call uses startTextGap and
            // the opposite call uses endTextGap.
            if (dimension.TextPosition == DiametralDimensionTextPosition.Inside
                || dimension.TextPosition == DiametralDimensionTextPosition.InsideAligned)
            {
                dimensionLineStart = oppositeDirection ? endTextGap : startTextGap;
            }
        }
        
        context.DrawLine(dimensionLineStart, dimensionLineFinish, 
            dimension.DimensionLineStyle, PenLineCap.Flat, PenLineCap.Flat);

        arrowDrawingService.DrawArrowLine(context, dimension.ArrowStyle,
            arrowStart, arrowTip, dimension.DimensionLineStyle);

        // The arrow shaft goes through the page-coordinate wrapper, but the head is drawn on the
        // underlying context, so its two points are first converted to canvas coordinates.
        arrowDrawingService.DrawArrowHead(context.RealContext,
            dimension.ArrowStyle, PageRenderer.PointOnPageToCanvas(arrowStart), 
            PageRenderer.PointOnPageToCanvas(arrowTip),
            dimension.DimensionLineStyle);

        return arrowEnd;
    }

    private void DrawExtensionArc(PageCoordsAdapterDrawingContextWrapper context, DiametralDimensionDocumentItem dimension, Point arcCenter, 
        double arcRadius, Point arrowTip, Point arcStart, Point arcEnd)
    {
        // The arc endpoint nearer to the arrow tip is chosen (arcEnd on a tie), and the sweep
        // direction and rotation sign follow that choice.
        double distToArrowTipStart = MathService.Distance(arrowTip, arcStart);
        double distToArrowTipEnd = MathService.Distance(arrowTip, arcEnd);
        Point mainArcPoint;
        SweepDirection mainArcDirection;
        double arcDirectionMult;
        if (distToArrowTipStart >= distToArrowTipEnd)
        {
            mainArcPoint = arcEnd;
            mainArcDirection = SweepDirection.Clockwise;
            arcDirectionMult = 1.0;
        }
        else
        {
            mainArcPoint = arcStart;
            mainArcDirection = SweepDirection.Counterclockwise;
            arcDirectionMult = -1.0;
        }

        var arrowEndPoint = mainArcPoint;
        var arrowEnd = arrowTip;
        // The chord lengths ExtensionLinesGap and ExtensionLinesOffset are turned into angles at
        // this radius; the endpoint is rotated by the gap angle and the tip by the offset angle,
        // both with the same sign.
        var angularDistToArrow = MathService.AngularDistanceFromChordLength(arcRadius, dimension.ExtensionLinesGap);
        var angularDistToArrowTip = MathService.AngularDistanceFromChordLength(arcRadius, dimension.ExtensionLinesOffset);
        arrowEndPoint = MathService.RotatePoint(arrowEndPoint, arcCenter, arcDirectionMult * angularDistToArrow);
        arrowEnd = MathService.RotatePoint(arrowEnd, arcCenter, arcDirectionMult * angularDistToArrowTip);

        StreamGeometryWrapper arcFigure = context.CreateStreamGeometry();
        arcFigure.BeginFigure(arrowEndPoint, false, false, 0);
        // isLargeArc is false, so the shorter arc between the two shifted points is drawn, in the
        // extension line style.
        arcFigure.ArcTo(arrowEnd, arcRadius, false, mainArcDirection, false);
        arcFigure.Draw(dimension.ExtensionLineStyle, null);
    }

    public override void RenderToWrapper(DrawingContextWrapper wrapper)
    {
        var context = wrapper.GetInPageCoordsWrapper(PageRenderer,
            ComponentCompositionService);
        // Draws the visible dimension, then a 15-thick line in the hit-test colour over the span
        // from GetDimensionLinePoints, so hit testing gets a wider target than the thin drawn
        // lines.
        Render(context);

        GetDimensionLinePoints(out var p1, out var p2);
        var pen = new LineStyle
        {
            Color = DrawingItemRendererBase.HitTestColor,
            Thickness = 15
        };

        context.DrawLine(p1, p2, pen, PenLineCap.Flat, PenLineCap.Flat);
    }

    private void UpdateControlLocation()
    {
        // The control sits at the top-left of the box that spans the anchor point and the leader
        // point.
        var bounds = CalculateBoundsImpl();
        ControlLocation = bounds.TopLeft;
    }

    private void Dimension_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        OnGeometryChanged(invalidate: true);
    }

    public override void OnSnappingTargetGeometryChanged()
    {
        OnGeometryChanged(invalidate: true);
    }

    private Point GetTargetAnchorLocation()
    {
        return SnapAnchorService.GetAnchorMiddlePointOnPage(Dimension.TargetAnchor, PageRenderer);
    }

    protected override void UpdateControlPoints()
    {
        var anchorLoc = GetTargetAnchorLocation();
        // There is one control point, index 0, at the leader point; ApplyControlPointLocations
        // turns a new location for it back into a Leader vector.
        controlPoints = [
            new ControlPointData
            {
                Index = 0,
                Location = anchorLoc + Dimension.Leader
            }];

        OnControlPointsChanged();
    }

    private ControlPointData[] controlPoints;

    /// <summary>
    /// Callers get a new array, so replacing its entries does not change the stored points.
    /// </summary>
    public override ControlPointData[] ControlPoints => controlPoints.ToArray();

    public override void ApplyControlPointLocations(ControlPointData[] points)
    {
        foreach (var p in points)
        {
            // Only index 0 is used. Leader is stored relative to the anchor, so moving the anchor
            // later moves the leader point with it.
            if (p.Index == 0)
            {
                Dimension.Leader = p.Location - GetTargetAnchorLocation();
            }
        }
    }

    private Rect CalculateBoundsImpl()
    {
        var targetSnapAnchorCenter = GetTargetAnchorLocation();
        // A WPF Rect built from two points spans both of them whatever their order; it covers the
        // anchor and the leader point only, not the arrows or the text.
        return new Rect(targetSnapAnchorCenter, targetSnapAnchorCenter + Dimension.Leader);
    }

    public override Rect GetBounds()
    {
        return CalculateBoundsImpl();
    }

    public override bool IsSnappedToItem(int itemId)
    {
        var anchor = Dimension.TargetAnchor;
        // Only anchors of type Snap that point at the given item id count; any other anchor type
        // gives false.
        return anchor.AnchorType == SnapAnchorType.Snap && anchor.SnapTargetItemId == itemId;
    }

    public override SnapAnchorBindingResult CheckBrokenSnaps()
    {
        return SnapAnchorService.BindSnapAnchor(PageRenderer, Dimension.TargetAnchor);
    }

    void GetDimensionLinePoints(out Point p1, out Point p2)
    {
        // With no resolved snap, both points stay at (0,0).
        p1 = new Point();
        p2 = new Point();

        var dimension = Dimension;

        var snap = SnapAnchorService.GetAnchorSnap(PageRenderer, Dimension.TargetAnchor);
        if (snap == null)
        {
            return;
        }

        var arc = snap.Arc;
        var arrowTipOnArc = (Point)(SnapAnchorService.GetAnchorMiddlePointOnPage(Dimension.TargetAnchor, PageRenderer).ToVector()
                                    + dimension.Leader);
        var center = arc.Center;
        var radius = arc.Radius;

        var dir = arrowTipOnArc - center;
        dir.Normalize();

        // The far end lies on the opposite side of the centre from the leader point. For centre
        // (0,0), radius 10 and a leader point at (3,4), dir is (0.6,0.8) and tipAntipode1 is
        // (-6,-8).
        var tipAntipode1 = center - dir * radius;
        var tipAntipode2 = center + dir * radius;

        p1 = arrowTipOnArc;
        p2 = tipAntipode1;

        // When the Leader is shorter than the radius, the near end moves out to the circle, giving
        // (6,8) in that example, so the segment becomes the full diameter; otherwise it runs from
        // the outer leader point to the far side.
        if (dimension.Leader.LengthSquared < radius * radius)
        {
            p1 = tipAntipode2;
        }
    }

    public override SelectionIndicatorPrimitive[] SelectionIndicators
    {
        get
        {
            GetDimensionLinePoints(out var p1, out var p2);
            // The selection outline is a single two-point primitive over the same span used for
            // hit testing.
            return [new SelectionIndicatorPrimitive { Points = [p1, p2] }];
        }
    }

    /// <summary>
    /// Helper method to calculate the start and end gaps when the text is drawn
    /// on the diameter line. If not the text gap positions will stay the same.
    /// </summary>
    /// <param name="dimension">The dimension object.</param>
    /// <param name="targetSnapArc">The target snap arc.</param>
    /// <param name="textDirection">The direction points perpendicular to the diameter line in the direction of the text.</param>
    /// <param name="textPosition">The center of the top left corner of the text.</param>
    /// <param name="startTextGap">The start of the text gap.</param>
    /// <param name="endTextGap">The end of the text gap.</param>
    private void CalculateTextGap(DiametralDimensionDocumentItem dimension, DrawingSnapPrimitiveArc targetSnapArc, Vector textDirection, Point textPosition,
        ref Point startTextGap, ref Point endTextGap)
    {
        endTextGap = textPosition;
        startTextGap = textPosition;
        // For any other text position, both gap points stay at the text position, so the diameter
        // line is not broken.
        if (dimension.TextPosition != DiametralDimensionTextPosition.Inside
            && dimension.TextPosition != DiametralDimensionTextPosition.InsideAligned)
        {
            return;
        }

        // Both points start FullLength inside the circle along textDirection and are then pushed
        // FullLength outward, so they end on the circle at either end of the diameter; with radius
        // 10 and FullLength 2 they go from 8 to 10 units out.
        var arrowTip = targetSnapArc.Center + textDirection * (targetSnapArc.Radius - dimension.ArrowStyle.FullLength);
        var arrowEnd = targetSnapArc.Center - textDirection * (targetSnapArc.Radius - dimension.ArrowStyle.FullLength);
        var dimensionLineDirection = arrowEnd - arrowTip;
        var textSizeWPF = MeasureDimensionText();

        dimensionLineDirection.Normalize();

        arrowTip = arrowTip - dimensionLineDirection * dimension.ArrowStyle.FullLength;
        arrowEnd = arrowEnd + dimensionLineDirection * dimension.ArrowStyle.FullLength;

        // The helper places the gap edges around the measured text between those two ends,
        // treating the text as aligned only for InsideAligned.
        dimensionValueTextRenderingHelper.CalculateTextGap(textSizeWPF, dimensionLineDirection, textPosition,
            dimension.TextPosition == DiametralDimensionTextPosition.InsideAligned, arrowTip, arrowEnd,
            out startTextGap, out endTextGap);
    }
}
