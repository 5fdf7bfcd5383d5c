/*
 * Computes alignment guide lines for items on a drawing page, and works out how far a moved item,
 * group or point is from the nearest guide. Each item's renderer supplies alignment points. These
 * become either full-sheet horizontal and vertical lines through each point, or segments joining
 * points that share an X or Y coordinate. A group is first reduced to the four corners of its
 * bounding box. When snapping is on and the page is busy or snap-to-visible is set, only items
 * whose snap bounds meet the visible page area are scanned, and the scan stops past a size limit.
 * InSnapingZone compares the moving entity's lines with the surrounding lines and reports the
 * smallest offset per axis within the snapping distance.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.ComponentModel.Composition;
using System.Runtime.CompilerServices;

namespace Melnotro.Designer.PcbDrawing;

/// <summary>
/// Exported through MEF as the IPrimitiveAlignmentService implementation; the document UI service
/// below is supplied by MEF import.
/// </summary>
[Export(typeof(IPrimitiveAlignmentService))]
internal class PrimitiveAlignmentService : IPrimitiveAlignmentService
{
    private const string NonOrientedLineEncountered = "Snapping: Non-oriented line encountered";
    /// <summary>
    /// Tolerance for deciding that two coordinates match, used for horizontal/vertical tests and
    /// for shared X or Y between points.
    /// </summary>
    private const double Epsilon = 0.00000001;
    /// <summary>
    /// Pages with more scanned items than this are limited to the visible area even when
    /// snap-to-visible is off.
    /// </summary>
    private const int IgnoreItemsByZoneCountThreshold = 100;
    /// <summary>
    /// Once a scan has gathered more than this many lines (or points, for a group), GetItemStatus
    /// returns Break and the scan stops.
    /// </summary>
    private const int IgnoreAlignmentCountTrashold = 10000;

    [Import]
    private IDrawingDocumentUiService drawingDocumentUiService;

    /// <summary>
    /// Returns null when the page renderer has no renderer for the item, or when that renderer
    /// reports no points.
    /// </summary>
    private static AlignmentPoint[] GetPrimitiveAlignmentPoints(IDrawingPageRenderer pageRenderer, DrawingDocumentItem primitive) =>
        pageRenderer.GetItemRenderer(primitive)?.GetAlignmentPoints();

    /// <summary>
    /// A null result means "do not filter by visibility", and callers then scan every item. A
    /// rectangle is returned only when snapping is enabled, zone limiting applies, the document has
    /// a UI and that UI reports a visible content rectangle. Example: snapping on, snap-to-visible
    /// off and 150 items gives the visible rect; the same page with 80 items gives null.
    /// </summary>
    private Rect? GetVisiblePageRect(DrawingDocument document, int itemsCount)
    {
        if (document == null)
        {
            return null;
        }

        // Zone limiting applies either by option or because the item count exceeds the threshold.
        var ignoreItemsByZone = document.DocumentOptions.SnapToVisible || itemsCount > IgnoreItemsByZoneCountThreshold;
        if (!document.DocumentOptions.SnapEnabled || !ignoreItemsByZone)
        {
            return null;
        }

        var docUi = this.drawingDocumentUiService.GetDocumentUi(document);
        if (docUi == null)
        {
            return null;
        }

        if (!docUi.GetVisiblePageContentRect(out Rect visiblePageRect))
        {
            return null;
        }

        return visiblePageRect;
    }

    private bool InVisibleZone(DrawingDocument document, Point point)
    {
        // With a count of 0 the threshold never triggers, so only the snap-to-visible option can
        // make this check restrictive.
        var visiblePageRect = GetVisiblePageRect(document, 0);

        // No visible rect means every point counts as visible.
        return !visiblePageRect.HasValue || visiblePageRect.Value.Contains(point);
    }

    /// <summary>
    /// Per-item outcome of a scan: include the item, skip it, or stop scanning altogether.
    /// </summary>
    private enum VisibilityStatus
    {
        Visible,
        Invisible,
        Break
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private VisibilityStatus GetItemStatus(IDrawingItemRenderer itemRenderer, Rect? visiblePageRect, int alignmentsCount)
    {
        if (itemRenderer == null)
        {
            return VisibilityStatus.Invisible;
        }

        if (!visiblePageRect.HasValue)
        {
            return VisibilityStatus.Visible;
        }

        if (alignmentsCount > IgnoreAlignmentCountTrashold)
        {
            return VisibilityStatus.Break;
        }

        if (!itemRenderer.GetSnapBounds().IntersectsWith(visiblePageRect.Value))
        {
            return VisibilityStatus.Invisible;
        }

        return VisibilityStatus.Visible;
    }

    public IEnumerable<AlignmentLine> GetActualAlignmentLinesForPrimitiveGroupForDrawing(params DrawingDocumentItem[] primitives)
    {
        // Null or empty input, or a null first element, yields null rather than an empty sequence.
        if (primitives?.FirstOrDefault() == null)
        {
            return null;
        }

        // The page and document of the first primitive are used for the whole group.
        var page = primitives[0].Page;
        var docUi = this.drawingDocumentUiService.GetDocumentUi(primitives[0].Document);
        var pageRenderer = docUi?.GetPageRenderer(page);
        if (pageRenderer == null)
        {
            return null;
        }

        AlignmentPoint[] targetAlignmentPoints;
        // A single primitive keeps its own alignment points. Several primitives are merged into
        // the four Edge corners of their common bounding box, so the group aligns as one
        // rectangle.
        if (primitives.Length == 1)
        {
            targetAlignmentPoints = GetPrimitiveAlignmentPoints(pageRenderer, primitives[0]);
        }
        else
        {
            // Primitives without points contribute nothing instead of failing the merge.
            targetAlignmentPoints = primitives.SelectMany(prim => GetPrimitiveAlignmentPoints(pageRenderer, prim) ?? new AlignmentPoint[0]).ToArray();
            targetAlignmentPoints = CombinePoints(targetAlignmentPoints);
        }

        if (targetAlignmentPoints == null)
        {
            return null;
        }

        // Candidates are the other selectable items of supported types on the same page; group
        // members are excluded by reference. The query is lazy and is evaluated inside
        // GetAlignmentLinesForAlignmentPoints.
        var primitivesForCheck = page.Items.Where(item =>
            primitives.All(p => p != item) &&
            item.Selectable && IsAlignmentLinesDrawingNeeded(item));

        return GetAlignmentLinesForAlignmentPoints(pageRenderer, primitivesForCheck, targetAlignmentPoints);
    }

    /// <summary>
    /// Builds the axis-aligned bounding box of all points and returns its corners, all typed Edge
    /// whatever the input types were. Example: points (1,5) and (4,2) give TopLeft (1,2), TopRight
    /// (4,2), BottomRight (4,5) and BottomLeft (1,5). Null or empty input returns null.
    /// </summary>
    private AlignmentPoint[] CombinePoints(AlignmentPoint[] points)
    {
        if (points == null || points.Length == 0)
        {
            return null;
        }

        // Starting from a zero-size rect at the first point, rather than Rect.Empty, keeps that
        // point inside the box.
        var rect = new Rect(points[0].Point, new Size(0, 0));

        for (var i = 1; i < points.Length; i++)
        {
            rect.Union(points[i].Point);
        }

        return new[]
        {
            new AlignmentPoint
            {
                AlignmentType = AlignmentType.Edge, Point = rect.TopLeft
            }, new AlignmentPoint
            {
                AlignmentType = AlignmentType.Edge, Point = rect.TopRight
            }, new AlignmentPoint
            {
                AlignmentType = AlignmentType.Edge, Point = rect.BottomRight
            }, new AlignmentPoint
            {
                AlignmentType = AlignmentType.Edge, Point = rect.BottomLeft
            }
        };
    }

    /// <summary>
    /// For each visible candidate, pairs its alignment points with the target points to produce
    /// connecting segments, then merges collinear segments.
    /// </summary>
    private IEnumerable<AlignmentLine> GetAlignmentLinesForAlignmentPoints(IDrawingPageRenderer pageRenderer, IEnumerable<DrawingDocumentItem> drawingDocumentItems, AlignmentPoint[] targetAlignmentPoints)
    {
        var result = new List<AlignmentLine>();

        // The candidate count decides whether visibility limiting applies, so the sequence is
        // enumerated here and again in the loop below.
        var visiblePageRect = GetVisiblePageRect(pageRenderer.Page.Document, drawingDocumentItems.Count());

        foreach (var primitive in drawingDocumentItems)
        {
            var itemRenderer = pageRenderer.GetItemRenderer(primitive);

            // The running line count feeds the Break limit, so large pages stop early and return
            // the lines gathered so far.
            var status = GetItemStatus(itemRenderer, visiblePageRect, result.Count);
            if (status == VisibilityStatus.Invisible)
            {
                continue;
            }

            if (status == VisibilityStatus.Break)
            {
                break;
            }

            var alignmentPoints = itemRenderer.GetAlignmentPoints();

            if (alignmentPoints != null)
            {
                result.AddRange(GetAlignmentLines(pageRenderer.Page.Document, targetAlignmentPoints, alignmentPoints));
            }
        }

        return CombineLines(result);
    }

    /// <summary>
    /// Two Edge guides through the point, each spanning the full sheet: a vertical one from y 0 to
    /// the sheet height and a horizontal one from x 0 to the sheet width.
    /// </summary>
    private IEnumerable<AlignmentLine> GetAlignmentLinesForPoint(Point point, DrawingDocumentPage page) => new List<AlignmentLine>
    {
        new()
        {
            AlignmentType = AlignmentType.Edge,
            StartPoint = new Point(point.X, 0),
            EndPoint = new Point(point.X, page.SheetProperties.Size.Height)
        },
        new()
        {
            AlignmentType = AlignmentType.Edge,
            StartPoint = new Point(0, point.Y),
            EndPoint = new Point(page.SheetProperties.Size.Width, point.Y)
        },
    };

    /// <summary>
    /// Treats the point as a lone Edge alignment point and finds segments to every selectable
    /// supported item on the page sharing its X or Y.
    /// </summary>
    public IEnumerable<AlignmentLine> GetActualAlignmentLinesForPointOnPageForDrawing(Point point, DrawingDocumentPage page)
    {
        var docUi = this.drawingDocumentUiService.GetDocumentUi(page.Document);
        var pageRenderer = docUi?.GetPageRenderer(page);
        if (pageRenderer == null)
        {
            return null;
        }
        var targetAlignmentPoints = new[]
        {
            new AlignmentPoint
            {
                AlignmentType = AlignmentType.Edge,
                Point = point
            }
        };
        var primitivesForCheck = page.Items.Where(item => item.Selectable && IsAlignmentLinesDrawingNeeded(item));

        return GetAlignmentLinesForAlignmentPoints(pageRenderer, primitivesForCheck, targetAlignmentPoints);
    }

    /// <summary>
    /// Global switch; inside this class it is read only by SnappingToBoundariesEnabled.
    /// </summary>
    public bool Enabled { get; set; } = true;

    /// <summary>
    /// True only when the switch, snap-to-boundaries and snapping itself are all on.
    /// </summary>
    public bool SnappingToBoundariesEnabled(DrawingDocumentOptions options) => 
        Enabled && options.SnapToPrimitiveBoundaries && options.SnapEnabled;

    /// <summary>
    /// Builds full-sheet guides through every alignment point of each selectable, supported and
    /// visible item that passes the optional filter. Returns an empty list rather than null when
    /// the page has no renderer.
    /// </summary>
    private IEnumerable<AlignmentLine> GetAllPossibleAlignmentLinesOnPage(DrawingDocumentPage page, Func<DrawingDocumentItem, bool> checkPrimitiveFunction)
    {
        var docUi = this.drawingDocumentUiService.GetDocumentUi(page.Document);
        var pageRenderer = docUi?.GetPageRenderer(page);

        var result = new List<AlignmentLine>();
        if (pageRenderer == null)
        {
            return result;
        }
        var visiblePageRect = this.GetVisiblePageRect(pageRenderer.Page.Document, page.Items.Count);

        foreach (var item in page.Items)
        {
            if (item.Selectable && this.IsAlignmentLinesDrawingNeeded(item))
            {
                var renderer = pageRenderer.GetItemRenderer(item);

                // The visibility status is checked before the filter, so items the filter later
                // rejects still stop the scan on Break.
                var status = GetItemStatus(renderer, visiblePageRect, result.Count);
                if (status == VisibilityStatus.Invisible)
                {
                    continue;
                }

                if (status == VisibilityStatus.Break)
                {
                    break;
                }

                // A null filter accepts every item.
                if (checkPrimitiveFunction == null || checkPrimitiveFunction(item))
                {
                    var alignmentPoints = renderer?.GetAlignmentPoints();
                    if (alignmentPoints != null)
                    {
                        // Each point adds two lines, so result.Count grows by twice the number of
                        // points and reaches the Break limit twice as fast.
                        AddAlignmentLinesByAlignmentPoints(result, alignmentPoints, item.Page);
                    }
                }
            }
        }

        return CombineLines(result);
    }

    /// <summary>
    /// Produces full-sheet guides through the four bounding-box corners of the group's visible
    /// items. Returns null for an empty array, a missing renderer or a group without points.
    /// </summary>
    public IEnumerable<AlignmentLine> GetOwnAlignmentLinesForPrimitiveGroup(DrawingDocumentItem[] items)
    {
        var primitive = items.FirstOrDefault();

        if (primitive == null)
        {
            return null;
        }

        var docUi = this.drawingDocumentUiService.GetDocumentUi(primitive.Document);
        var pageRenderer = docUi?.GetPageRenderer(primitive.Page);
        if (pageRenderer == null)
        {
            return null;
        }

        // Union both accumulates and drops repeated points across items.
        var groupAlignmentPoints = new AlignmentPoint[0];

        var visiblePageRect = GetVisiblePageRect(pageRenderer.Page.Document, items.Length);

        foreach (var item in items)
        {
            var itemRenderer = pageRenderer.GetItemRenderer(item);

            // Here the Break limit is compared with the number of points collected, not the number
            // of lines.
            var status = GetItemStatus(itemRenderer, visiblePageRect, groupAlignmentPoints.Length);

            if (status == VisibilityStatus.Invisible)
            {
                continue;
            }

            if (status == VisibilityStatus.Break)
            {
                break;
            }

            if (itemRenderer != null)
            {
                groupAlignmentPoints = groupAlignmentPoints.Union(itemRenderer.GetAlignmentPoints() ?? new AlignmentPoint[0]).ToArray();
            }
        }

        var combinedPoints = this.CombinePoints(groupAlignmentPoints);

        if (combinedPoints == null)
        {
            return null;
        }

        var result = new List<AlignmentLine>();

        this.AddAlignmentLinesByAlignmentPoints(result, combinedPoints, primitive.Page);

        return this.CombineLines(result);
    }

    /// <summary>
    /// Adds a vertical and a horizontal full-sheet line for each point, keeping the point's
    /// alignment type.
    /// </summary>
    private void AddAlignmentLinesByAlignmentPoints(ICollection<AlignmentLine> result, IEnumerable<AlignmentPoint> combinedPoints, DrawingDocumentPage page)
    {
        foreach (var point in combinedPoints)
        {
            result.Add(new AlignmentLine
            {
                AlignmentType = point.AlignmentType,
                StartPoint = new Point(point.Point.X, 0),
                EndPoint = new Point(point.Point.X, page.SheetProperties.Size.Height),
            });

            result.Add(new AlignmentLine
            {
                AlignmentType = point.AlignmentType,
                StartPoint = new Point(0, point.Point.Y),
                EndPoint = new Point(page.SheetProperties.Size.Width, point.Point.Y),
            });
        }
    }

    /// <summary>
    /// Full-sheet guides through the item's own alignment points, with no visibility check. An item
    /// without points yields an empty sequence; a missing page renderer yields null.
    /// </summary>
    public IEnumerable<AlignmentLine> GetOwnAlignmentLinesForPrimitive(DrawingDocumentItem item)
    {
        var docUi = this.drawingDocumentUiService.GetDocumentUi(item.Document);
        var pageRenderer = docUi?.GetPageRenderer(item.Page);
        if (pageRenderer == null)
        {
            return null;
        }

        var result = new List<AlignmentLine>();

        var renderer = pageRenderer.GetItemRenderer(item);

        var alignmentPoints = renderer.GetAlignmentPoints();

        if (alignmentPoints == null)
        {
            return CombineLines(result);
        }

        AddAlignmentLinesByAlignmentPoints(result, alignmentPoints, item.Page);

        return CombineLines(result);
    }

    /// <summary>
    /// Cartesian pairing of target points (points1) with candidate points (points2). A pair of the
    /// same type that matches in X or in Y, within Epsilon, becomes a segment from the target point
    /// to the candidate point. Example: (10,5) and (10,40) give a vertical segment at x 10. A pair
    /// matching in both X and Y gives a zero-length segment, which CombineLines files as vertical.
    /// </summary>
    private IEnumerable<AlignmentLine> GetAlignmentLines(DrawingDocument document, AlignmentPoint[] points1, AlignmentPoint[] points2)
    {
        var result = new List<AlignmentLine>();

        foreach (var p1 in points1)
        {
            foreach (var p2 in points2)
            {
                if (p1.AlignmentType != p2.AlignmentType)
                {
                    continue;
                }

                if (!MathService.AreCloseToEqual(p1.Point.X, p2.Point.X, Epsilon) && !MathService.AreCloseToEqual(p1.Point.Y, p2.Point.Y, Epsilon))
                {
                    continue;
                }

                result.Add(new AlignmentLine
                {
                    AlignmentType = p1.AlignmentType,
                    StartPoint = p1.Point,
                    EndPoint = p2.Point
                });
            }
        }

        return result;
    }

    /// <summary>
    /// Only the listed item types take part in alignment; every other type is ignored both as a
    /// candidate and as a source of guides.
    /// </summary>
    public bool IsAlignmentLinesDrawingNeeded(DrawingDocumentItem primitive)
    {
        switch (primitive.ItemType)
        {
            case DrawingDocumentItemType.Line:
            case DrawingDocumentItemType.BoardSectionView:
            case DrawingDocumentItemType.BoardAssemblyView:
            case DrawingDocumentItemType.BoardProjectionView:
            case DrawingDocumentItemType.BoardFabricationView:
            case DrawingDocumentItemType.DrillTable:
            case DrawingDocumentItemType.BoardDrillView:
            case DrawingDocumentItemType.LayerStackLegend:
            case DrawingDocumentItemType.BillOfMaterials:
            case DrawingDocumentItemType.Note:
            case DrawingDocumentItemType.Rectangle:
            case DrawingDocumentItemType.Circle:
            case DrawingDocumentItemType.Arc:
            case DrawingDocumentItemType.Region:
            case DrawingDocumentItemType.Text:
            case DrawingDocumentItemType.Picture:
            case DrawingDocumentItemType.Table:
            case DrawingDocumentItemType.CenterMark:
            case DrawingDocumentItemType.BoardRegionView:
            case DrawingDocumentItemType.BoardRealisticView:
            case DrawingDocumentItemType.TransmissionLineTable:
                return true;
            default:
                return false;
        }
    }

    /// <summary>
    /// On entry delta is the primitive's proposed move. Its own guides are shifted by it and
    /// compared with the guides of every other item that passes the filter. On return delta holds
    /// the per-axis offset to the nearest guide within range, or zero on an axis with no match.
    /// </summary>
    public bool IsPrimitiveInSnappingZone(DrawingDocumentItem primitive, double snappingDistance, ref Vector delta, Func<DrawingDocumentItem, bool> filter)
    {
        var alignmentLinesAll = this.GetAllPossibleAlignmentLinesOnPage(primitive.Page, (p) => p != primitive && (filter == null || filter(p)));
        // The guides come from CombineLines as new objects, so shifting them in place alters
        // nothing held elsewhere.
        var alignmentLines = this.GetOwnAlignmentLinesForPrimitive(primitive).ToArray();

        foreach (var alignmentLine in alignmentLines)
        {
            alignmentLine.StartPoint += delta;
            alignmentLine.EndPoint += delta;
        }

        return InSnapingZone(snappingDistance, alignmentLinesAll, alignmentLines, out delta);
    }

    public bool IsPrimitiveGroupInSnappingZone(DrawingDocumentItem[] primitives, double snappingDistance, ref Vector delta)
    {
        if (primitives == null || primitives.Length == 0)
        {
            return false;
        }

        // Group members are excluded from the surrounding guides by reference.
        var alignmentLinesAll =
            GetAllPossibleAlignmentLinesOnPage(primitives[0].Page, (prim) => primitives.FirstOrDefault(p => p == prim) == null);

        var alignmentLines = GetOwnAlignmentLinesForPrimitiveGroup(primitives);
        return AreAlignmentLinesWithingSnappingRange(alignmentLines, alignmentLinesAll, snappingDistance, ref delta);
    }

    /// <summary>
    /// Shifts the entity's guides by the incoming delta and replaces delta with the snap offset
    /// from InSnapingZone. The entity lines are materialised first so the shifted copies are the
    /// ones compared.
    /// </summary>
    public bool AreAlignmentLinesWithingSnappingRange(IEnumerable<AlignmentLine> entityLines, IEnumerable<AlignmentLine> surroundingLines, double snappingDistance, ref Vector delta)
    {
        var entityLinesArray = entityLines.ToArray();
        foreach (var alignmentLine in entityLinesArray)
        {
            alignmentLine.StartPoint += delta;
            alignmentLine.EndPoint += delta;
        }

        return InSnapingZone(snappingDistance, surroundingLines, entityLinesArray, out delta);
    }

    /// <summary>
    /// The point's two full-sheet guides are compared with all page guides accepted by the filter;
    /// there is no incoming delta.
    /// </summary>
    public bool IsPointInSnappingZone(Point point, double snappingDistance, DrawingDocumentPage page, Func<DrawingDocumentItem, bool> checkPrimitiveFunction, out Vector delta)
    {
        var alignmentLinesAll = GetAllPossibleAlignmentLinesOnPage(page, checkPrimitiveFunction);
        var alignmentLines = GetAlignmentLinesForPoint(point, page);

        return InSnapingZone(snappingDistance, alignmentLinesAll, alignmentLines.ToArray(), out delta);
    }

    /// <summary>
    /// Only lines of the same alignment type are compared. Horizontal pairs produce a Y offset and
    /// vertical pairs an X offset, each measured as entity minus surrounding. Within distance, the
    /// smallest magnitude wins and keeps its sign. Example: entity vertical at x 12, surrounding
    /// lines at x 10 and 15, distance 3: offsets 2 and -3 both qualify, and delta.X becomes 2.
    /// Returns true if either axis found a match.
    /// </summary>
    private bool InSnapingZone(double snappingDistance, IEnumerable<AlignmentLine> alignmentLinesAll, AlignmentLine[] alignmentLines, out Vector delta)
    {
        var deltaX = 0d;
        var deltaY = 0d;
        var isXDeltaSet = false;
        var isYDeltaSet = false;

        foreach (var lineAll in alignmentLinesAll)
        {
            foreach (var line in alignmentLines)
            {
                if (lineAll.AlignmentType != line.AlignmentType)
                {
                    continue;
                }

                // A surrounding line that is horizontal is never tested as vertical, because the
                // else branch only runs for non-horizontal lines.
                if (IsHorizontalLine(lineAll))
                {
                    var currentDeltaY = line.StartPoint.Y - lineAll.StartPoint.Y;

                    if (IsHorizontalLine(line) && Math.Abs(currentDeltaY) <= snappingDistance)
                    {
                        deltaY = isYDeltaSet ? this.GetMinWithSign(deltaY, currentDeltaY) : currentDeltaY;
                        isYDeltaSet = true;
                    }
                }
                else if (IsVerticalLine(lineAll))
                {
                    var currentDeltaX = line.StartPoint.X - lineAll.StartPoint.X;

                    if (IsVerticalLine(line) && Math.Abs(currentDeltaX) <= snappingDistance)
                    {
                        deltaX = isXDeltaSet ? this.GetMinWithSign(deltaX, currentDeltaX) : currentDeltaX;
                        isXDeltaSet = true;
                    }
                }
            }
        }

        // An axis with no match reports zero, even though deltaX and deltaY already start at zero.
        delta = new Vector(isXDeltaSet ? deltaX : 0, isYDeltaSet ? deltaY : 0);
        return isXDeltaSet || isYDeltaSet;
    }

    /// <summary>
    /// Returns whichever argument has the smaller absolute value, with its sign; on a tie the first
    /// argument is kept.
    /// </summary>
    private double GetMinWithSign(double value1, double value2) => Math.Abs(value1).CompareTo(Math.Abs(value2)) switch
    {
        1 => value2,
        -1 or 0 => value1,
        _ => Math.Min(Math.Abs(value1), Math.Abs(value2)),
    };

    private bool IsVerticalLine(AlignmentLine line)
    {
        return MathService.AreCloseToEqual(line.StartPoint.X, line.EndPoint.X, Epsilon);
    }

    private bool IsHorizontalLine(AlignmentLine line)
    {
        return MathService.AreCloseToEqual(line.StartPoint.Y, line.EndPoint.Y, Epsilon);
    }

    /// <summary>
    /// Groups lines by orientation, fixed coordinate and alignment type, and merges each group into
    /// one line spanning the lowest to the highest extent along the free axis. Example: verticals
    /// at x 10 covering y 5–20 and y 30–12 become one line at x 10 from y 5 to 30. Lines that are
    /// neither vertical nor horizontal are dropped. A zero-length line counts as vertical because
    /// that test comes first.
    /// </summary>
    private IEnumerable<AlignmentLine> CombineLines(IEnumerable<AlignmentLine> sourceLines)
    {
        var lineGroups = new Dictionary<OrientedLineKey, AlignmentLine>();

        foreach (var line in sourceLines)
        {
            if (IsVerticalLine(line))
            {
                var x = line.StartPoint.X;
                // The key uses the start point's coordinate as given, so lines whose X values
                // differ at all may land in separate groups unless OrientedLineKey equality says
                // otherwise.
                var key = new OrientedLineKey(LineOrientation.Vertical, x, line.AlignmentType);

                if (!lineGroups.TryGetValue(key, out var existing))
                {
                    lineGroups.Add(key, new AlignmentLine
                    {
                        AlignmentType = line.AlignmentType,
                        StartPoint = new Point(x, Math.Min(line.StartPoint.Y, line.EndPoint.Y)),
                        EndPoint = new Point(x, Math.Max(line.StartPoint.Y, line.EndPoint.Y))
                    });
                }
                else
                {
                    // Stored lines are normalised so that their start is the minimum and their end
                    // the maximum, which lets the existing span be read directly from StartPoint
                    // and EndPoint.
                    var minY = Math.Min(existing.StartPoint.Y, Math.Min(line.StartPoint.Y, line.EndPoint.Y));
                    var maxY = Math.Max(existing.EndPoint.Y, Math.Max(line.StartPoint.Y, line.EndPoint.Y));
                    lineGroups[key] = new AlignmentLine
                    {
                        AlignmentType = existing.AlignmentType,
                        StartPoint = new Point(x, minY),
                        EndPoint = new Point(x, maxY)
                    };
                }
            }
            else if (IsHorizontalLine(line))
            {
                // The horizontal branch mirrors the vertical one, keyed on Y and merging along X.
                var y = line.StartPoint.Y;
                var key = new OrientedLineKey(LineOrientation.Horizontal, y, line.AlignmentType);

                if (!lineGroups.TryGetValue(key, out var existing))
                {
                    lineGroups.Add(key, new AlignmentLine
                    {
                        AlignmentType = line.AlignmentType,
                        StartPoint = new Point(Math.Min(line.StartPoint.X, line.EndPoint.X), y),
                        EndPoint = new Point(Math.Max(line.StartPoint.X, line.EndPoint.X), y)
                    });
                }
                else
                {
                    var minX = Math.Min(existing.StartPoint.X, Math.Min(line.StartPoint.X, line.EndPoint.X));
                    var maxX = Math.Max(existing.EndPoint.X, Math.Max(line.StartPoint.X, line.EndPoint.X));
                    lineGroups[key] = new AlignmentLine
                    {
                        AlignmentType = existing.AlignmentType,
                        StartPoint = new Point(minX, y),
                        EndPoint = new Point(maxX, y)
                    };
                }
            }
        }

        // The result is the dictionary's value collection.
        return lineGroups.Values;
    }
}
