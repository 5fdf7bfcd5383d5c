/*
 * Snaps a group of dragged items so its combined bounding box lines up with other primitives'
 * boundaries. Initialize must run first: it stores the editing data and records how far the grab
 * point on the page lies from the group's top-left corner. GetSnapPosition then works out where
 * that corner would be for the current cursor, recomputes the group's present bounds, lets the
 * alignment service adjust the move, and returns a shifted cursor position, or null whenever it
 * does not apply. The nested controller turns the provider on for a using block and restores its
 * previous state.
 */
using System;
using System.Linq;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps.SnapProviders
{
    public class DragItemsBoudariesSnapProvider : ISnapProvider
    {
        #region Classes

        public class DragItemsEnableController : IDisposable
        {
            public DragItemsEnableController(DragItemsBoudariesSnapProvider provider)
            {
                Provider = provider;
                oldValue = Provider.Enabled;
                Provider.Enabled = true;
            }

            public void Dispose()
            {
                Provider.Enabled = oldValue;
            }

            public DragItemsBoudariesSnapProvider Provider { get; private set; }

            private readonly bool oldValue;
        }

        #endregion

        public DragItemsBoudariesSnapProvider(DrawingDocumentOptions options, IPrimitiveAlignmentService primitiveAlignmentService)
        {
            Options = options;
            this.primitiveAlignmentService = primitiveAlignmentService;
        }

        public DrawingDocumentOptions Options { get; }

        /// <summary>
        /// Returns false, leaving the provider without a usable start, when there is no data, the
        /// first entry is null, or the renderers give no alignment points.
        /// </summary>
        public bool Initialize(DrawingItemEditingData[] data, Vector windowPosition)
        {
            editingData = data;
            if (!editingData.Any())
            {
                return false;
            }

            firstDatum = data.FirstOrDefault();

            if (firstDatum == null)
            {
                return false;
            }

            savedGroupBounds = GetPrimitiveGroupBounds(data.Select(d => d.Renderer).ToArray());
            if (savedGroupBounds == null)
            {
                return false;
            }
            startHitTestResult = firstDatum.UI.HitTest(windowPosition.ToWindowsPoint(), DrawingHitTestOptions.PagesOnly);
            // Grab offset, e.g. grabbing at (12,13) with the group's top-left at (10,10) gives
            // (2,3).
            startDelta = startHitTestResult.PointOnPage - savedGroupBounds[0].Location;

            return true;
        }

        public bool Enabled { get; set; }

        public ISnapProviderResult GetSnapPosition(DrawingHitTestResult hitTestResult, ISnapFilters filters)
        {
            if (!Enabled)
            {
                return null;
            }

            if (!Options.SnapEnabled || !Options.SnapToPrimitiveBoundaries)
            {
                return null;
            }

            // Only the page of the first item is considered, so a cursor on another page yields no
            // snap.
            if (hitTestResult.Page == null || firstDatum == null || hitTestResult.Page != firstDatum.Item.Page)
            {
                return null;
            }

            var cursor = hitTestResult.PointOnPage.ToVector();
            var pos = cursor - startDelta;
            var controlPoints = GetPrimitiveGroupBounds(editingData.Select(d => d.Renderer).ToArray());
            if (controlPoints == null)
            {
                return null;
            }
            // Continuing the example, cursor (15,20) gives pos (13,17); with the group still at
            // (10,10), delta is (3,7). If the alignment service leaves delta unchanged, the result
            // is (12,13).
            var delta = pos - controlPoints[0].Location.ToVector();

            var foundInSnappingZone = primitiveAlignmentService.IsPrimitiveGroupInSnappingZone(editingData.Select(data => data.Item).ToArray(), Options.GetSnappingDistance, ref delta);
            if (!foundInSnappingZone)
            {
                return null;
            }

            return new SnapProviderResult(cursor - delta, null);
        }

        /// <summary>
        /// Merges all renderers' alignment points (null treated as empty, duplicates dropped by
        /// Enumerable.Union) and grows a rectangle from the first point to cover the rest. The four
        /// corners come back as indexes 0 to 3: top-left, top-right, bottom-right, bottom-left.
        /// Null when no point exists.
        /// </summary>
        private ControlPointData[] GetPrimitiveGroupBounds(IDrawingItemRenderer[] renderers)
        {
            var alignmentPoints = new AlignmentPoint[0];

            foreach (var renderer in renderers)
            {
                alignmentPoints = alignmentPoints.Union(renderer.GetAlignmentPoints() ?? new AlignmentPoint[0]).ToArray();
            }

            var foundPoint = false;
            var bounds = new Rect();

            foreach (var point in alignmentPoints)
            {
                if (!foundPoint)
                {
                    foundPoint = true;
                    bounds = new Rect(point.Point, new Size());
                }
                else
                {
                    bounds.Union(point.Point);
                }
            }

            if (!foundPoint)
            {
                return null;
            }

            return new[]
            {
                new ControlPointData { Index = 0, Location = bounds.TopLeft },
                new ControlPointData { Index = 1, Location = bounds.TopRight },
                new ControlPointData { Index = 2, Location = bounds.BottomRight },
                new ControlPointData { Index = 3, Location = bounds.BottomLeft }
            };
        }

        private readonly IPrimitiveAlignmentService primitiveAlignmentService;

        private DrawingItemEditingData[] editingData;

        private DrawingItemEditingData firstDatum;

        private ControlPointData[] savedGroupBounds;

        private DrawingHitTestResult startHitTestResult;

        private Vector startDelta;
    }
}
