/*
 * Builds a region point by point from mouse clicks, using interchangeable segment creators. The
 * first click puts the region on the hit page, adds its first segment and picks the creator for
 * the shared placing mode. Each later click confirms the creator's preview, flips the inversion
 * flag and starts the next segments. Mouse moves update the preview and the page used for
 * snapping. Keys invert or switch the placing mode, remove the last segment or adjust an arc
 * radius. Ending the edit drops collinear middle vertices and cancels regions with fewer than
 * three nodes.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Input;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Region.SegmentCreators;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Region.SegmentRemover;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;
using Keys = System.Windows.Forms.Keys;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Region;

public class RegionDrawingItemCreator : CreationEditingModeHandler
{
    private const double BigRadiusStep = 7;
    private const double SmallRadiusStep = 1;
    private const int SecondSegmentIndexShift = 2;
    private const int ArcSegmentIndexShift = 3;
    private const int FirstSegmentIndexShift = 4;

    /// <summary>
    /// Static, so the chosen placing mode and inversion carry over to later instances of this
    /// creator.
    /// </summary>
    private static int currentPlacingMode;
    private static bool placementModeInverted;

    private ISegmentsCreator currentSegmentCreator;
    
    /// <summary>
    /// Five creators indexed by currentPlacingMode; Shift+Space cycles through them.
    /// </summary>
    private ISegmentsCreator[] segmentsCreators;

    /// <summary>
    /// Page whose point-snapping control is currently registered; null when none is registered.
    /// </summary>
    DrawingDocumentPage snappingPage;

    private RegionDocumentItem Region => (RegionDocumentItem)Item;

    [Import]
    private ISegmentsCreatorsFactory SegmentCreatorsFactory { get; set; }

    [Import]
    private ISegmentRemoverFactory SegmentRemoverFactory { get; set; }

    [Import]
    protected IPrimitiveDefaultsService PrimitiveDefaultsService { get; set; }

    public override bool OnBeginEditImpl()
    {
        bool result = base.OnBeginEditImpl();
        
        if (result)
            InitSegmentsCreators(Region);

        return result;
    }

    private void InitSegmentsCreators(RegionDocumentItem region)
    {
        segmentsCreators = new ISegmentsCreator[]
        {
            SegmentCreatorsFactory.NewCorner45SegmentsCreator(region),
            SegmentCreatorsFactory.NewCorner45ArcSegmentsCreator(region),
            SegmentCreatorsFactory.NewOrthogonalSegmentsCreator(region),
            SegmentCreatorsFactory.NewOrthogonalArcSegmentsCreator(region),
            SegmentCreatorsFactory.NewStraightSegmentsCreator(region),
        };
    }

    public override void OnEndEditImpl(bool cancel)
    {
        UpdateSnappingPage(null);
        // Any pending preview is cancelled before cleanup, and a region left with fewer than three
        // nodes is ended as cancelled.
        currentSegmentCreator?.Cancel();

        RemoveRedundantLineSegments();

        base.OnEndEditImpl(cancel || Region.NodesCount < 3);
    }

    private void RemoveRedundantLineSegments()
    {
        // The loop runs backwards so that removing a segment does not shift the indexes still to
        // be visited.
        for (int i = Region.NodesCount - 1; i >= 0; i--)
        {
            DrawingPolySegment previous = Region.GetPreviousSegmentForIndex(i);
            DrawingPolySegment target = Region.GetSegmentByIndex(i);
            DrawingPolySegment next = Region.GetNextSegmentForIndex(i);

            // A line vertex between line neighbours is dropped when it lies strictly inside the
            // straight path from previous to next. Example: previous (0,0), target (5,0) and next
            // (10,0) give equal unit directions and a projection of 5 inside (0, 10), so the
            // target is removed; a target at (15,0) projects to 15 and stays.
            if (target != null && target.Kind == PolySegmentKind.Line && previous.Kind == PolySegmentKind.Line)
            {
                Vector targetPrevDirection = target.Point - previous.Point;
                Vector nextPrevDirection = next.Point - previous.Point;
                double nextPrevDirectionLength = nextPrevDirection.Length;
                nextPrevDirection.Normalize();

                // The projection onto the unit previous-to-next direction is taken before
                // targetPrevDirection is normalized, so it keeps its length.
                double targetProjectionLength = targetPrevDirection * nextPrevDirection;
                targetPrevDirection.Normalize();

                // Unit directions are compared exactly, so vertices that are only nearly collinear
                // are kept.
                if (targetPrevDirection.Equals(nextPrevDirection) && targetProjectionLength > 0
                    && targetProjectionLength < nextPrevDirectionLength)
                {
                    Region.RemoveSegment(target);
                }
            }
        }
    }

    public override bool OnLeftMouseButtonDown(Point cursorLocationInWindow)
    {
        ISnapManagerPositionResult snapResult = this.GetSnapResults(cursorLocationInWindow);

        if (!snapResult.IsTargetPageValidForItem(Region))
            return false;

        Point point = snapResult.SnapPosition.ToWindowsPoint();

        // The first click adds the region to the clicked page, fixes its first point, picks the
        // creator for the static mode and sets RepeatCreationAfterThisFinishes.
        if (Region.NodesCount == 0)
        {
            snapResult.HitTestResult.Page.Items.Add(Region);
            Region.AddSegment(new DrawingPolySegment()
            {
                Point = point,
            });

            currentSegmentCreator = this.segmentsCreators[currentPlacingMode];
            Editor.RepeatCreationAfterThisFinishes = true;
        }
        else
        {
            // Later clicks confirm the creator's current segments and flip the inversion, which
            // UpdateInversion then passes to the creator.
            currentSegmentCreator.Confirm();
            placementModeInverted = !placementModeInverted;
        }

        this.UpdateInversion();

        currentSegmentCreator.BeginAddSegments(point);
        return true;
    }

    private void UpdateSnappingPage(DrawingDocumentPage page)
    {
        // The snapping control moves only when the page changes; its filter excludes the region
        // itself so it cannot snap to its own points.
        if (snappingPage != page)
        {
            if (snappingPage is not null)
                EditingData.UI.Editing.RemoveSnappingControlForPoint(snappingPage);

            snappingPage = page;

            if (snappingPage is not null)
                EditingData.UI.Editing.AddSnappingControlForPoint(snappingPage, prim => prim != Region);
        }
    }

    public override bool OnMouseMove(Point cursorLocationInWindow)
    {
        ISnapManagerPositionResult snapResult = this.GetSnapResults(cursorLocationInWindow);

        if (!snapResult.IsTargetPageValidForItem(Region))
        {
            return false;
        }

        UpdateSnappingPage(snapResult.HitTestResult.Page);

        HiglightSnaps(snapResult);

        // Before the first click there is nothing to preview.
        if (Region.NodesCount == 0)
            return true;

        Point point = snapResult.SnapPosition.ToWindowsPoint();

        currentSegmentCreator.EditSegments(point);
        Region.NotifySegmentsChanged();
        return true;
    }

    public override bool OnKeyUp(Key key, Keys modifiers, Point cursorLocationInWindow)
    {
        if (key == Key.Space)
        {
            ISnapManagerPositionResult snapResult = this.GetSnapResults(cursorLocationInWindow);

            if (!snapResult.IsTargetPageValidForItem(Region))
                return false;

            Point point = snapResult.SnapPosition.ToWindowsPoint();

            // Shift+Space switches to the next creator; plain Space flips the inversion.
            if (modifiers.HasFlag(Keys.Shift))
                SwitchPlacingMode(point);
            else
                InvertPlacingMode(point);
        }

        if (key == Key.Back)
            RemoveLastSegment();

        return base.OnKeyUp(key, modifiers, cursorLocationInWindow);
    }

    public override bool OnKeyDown(Key key, Keys modifiers, Point cursorLocationInWindow)
    {
        // Radius keys apply only to triple segment creators.
        if (currentSegmentCreator is not TripleSegmentsCreatorBase tripleSegmentsCreator)
            return base.OnKeyDown(key, modifiers, cursorLocationInWindow);

        ISnapManagerPositionResult snapResult = this.GetSnapResults(cursorLocationInWindow);

        if (!snapResult.IsTargetPageValidForItem(Region))
        {
            return false;
        }

        Point point = snapResult.SnapPosition.ToWindowsPoint();

        // The arc is the third segment from the end, and its neighbours are read fourth and second
        // from the end; with 6 nodes these are indexes 3, 2 and 4.
        var arcSegment = Region.GetSegmentByIndex(Region.NodesCount - ArcSegmentIndexShift);
        if (arcSegment == null)
            return base.OnKeyDown(key, modifiers, cursorLocationInWindow);

        bool isShift = modifiers.HasFlag(Keys.Shift);

        // Comma shrinks the radius by 7 with Shift or by 1 without, but only while it exceeds 7;
        // for example, 7.5 with Shift becomes 0.5.
        if (key == Key.OemComma && arcSegment.Radius > BigRadiusStep)
        {
            arcSegment.Radius -= isShift ? BigRadiusStep : SmallRadiusStep;
        }
        else if (key == Key.OemPeriod)
        {
            var firstSegment = Region.GetSegmentByIndex(Region.NodesCount - FirstSegmentIndexShift);
            var secondSegment = Region.GetSegmentByIndex(Region.NodesCount - SecondSegmentIndexShift);

            // Period grows the radius only when the arc point's Y plus or minus the radius matches
            // either neighbour's Y within 0.0001.
            if (Math.Abs(arcSegment.Point.Y + arcSegment.Radius - firstSegment.Point.Y) < 0.0001
                || Math.Abs(arcSegment.Point.Y - arcSegment.Radius - firstSegment.Point.Y) < 0.0001
                || Math.Abs(arcSegment.Point.Y + arcSegment.Radius - secondSegment.Point.Y) < 0.0001
                || Math.Abs(arcSegment.Point.Y - arcSegment.Radius - secondSegment.Point.Y) < 0.0001)
            {
                arcSegment.Radius += isShift ? BigRadiusStep : SmallRadiusStep;
            }
        }

        // The radius, changed or not, is set on the creator, and the preview is rebuilt at the
        // cursor.
        tripleSegmentsCreator.CustomArcRadius = arcSegment.Radius;
        this.currentSegmentCreator.EditSegments(point);
        this.Region.NotifySegmentsChanged();

        return base.OnKeyDown(key, modifiers, cursorLocationInWindow);
    }

    private void SwitchPlacingMode(Point point)
    {
        // The static mode advances modulo the five creators; before the first click only the mode
        // changes, and it takes effect on that click.
        currentPlacingMode = (++currentPlacingMode) % segmentsCreators.Length;

        if (currentSegmentCreator != null)
        {
            currentSegmentCreator.Cancel();
            currentSegmentCreator = segmentsCreators[currentPlacingMode];
            currentSegmentCreator.BeginAddSegments(point);
        }
    }

    private void InvertPlacingMode(Point point)
    {
        if (currentSegmentCreator is null)
            return;

        placementModeInverted = !placementModeInverted;

        UpdateInversion();

        currentSegmentCreator.EditSegments(point);
        Region.NotifySegmentsChanged();
    }

    private void RemoveLastSegment()
    {
        // Regions with three or fewer nodes keep all their segments.
        if (Region.NodesCount <= 3)
            return;

        SegmentRemoverFactory.NewSegmentRemover(Region).RemoveLastSegment();

        Region.NotifySegmentsChanged();
    }

    private void UpdateInversion()
    {
        // Only creators that implement the invertible interface receive the flag.
        if (currentSegmentCreator is IInvertibleSegmentsCreator invertible)
        {
            invertible.Inverted = placementModeInverted;
        }
    }
}
