/*
 * Snaps the cursor onto control points of the selection manager's items, including control points
 * of board-view overlays owned by their renderers. It is off until Enabled is set, which the
 * nested enable controller does for the span of a using block and then restores, and it also
 * yields nothing unless snapping, grid snapping and grid visibility are all on. A hit is returned
 * as a result whose position is the control point's location and whose extended result is the
 * control point data.
 */
using System;
using System.Linq;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps.SnapProviders
{
    /// <summary>
    /// This provider tries to snap at control points of selected primitives
    /// </summary>
    public class ControlPointsSnapProvider : ISnapProvider
    {
        /// <summary>
        /// Records the provider's current Enabled value, forces it on, and restores the recorded
        /// value on Dispose, so nested controllers unwind correctly when disposed in reverse order.
        /// </summary>
        public class ControlPointsSnapProviderEnableController : IDisposable
        {
            public ControlPointsSnapProviderEnableController(ControlPointsSnapProvider provider)
            {
                Provider = provider;
                oldValue = Provider.Enabled;
                Provider.Enabled = true;
            }

            public void  Dispose()
            {
                Provider.Enabled = oldValue;
            }

            public ControlPointsSnapProvider Provider { get; private set; }

            private readonly bool oldValue;
        }

        public class ControlPointSnapProviderResult : ISnapProviderResult
        {
            public ControlPointSnapProviderResult(ControlPointData extendedInfo)
            {
                ExtendedInfo = extendedInfo;
            }

            public Vector SnapPosition
            {
                get
                {
                    return ExtendedInfo.Location.ToVector();
                }
            }

            object ISnapProviderResult.ExtendedResult
            {
                get
                {
                    return ExtendedInfo;
                }
            }

            public ControlPointData ExtendedInfo { get; private set; }
        }

        public ControlPointsSnapProvider(DrawingDocumentOptions options, IDrawingDocumentUI ui)
        {
            Options = options;
            Ui = ui;
        }

        public DrawingDocumentOptions Options { get; private set; }

        public IDrawingDocumentUI Ui { get; private set; }

        public bool Enabled { get; set; }

        /// <summary>
        /// Explicit interface member forwarding to the typed overload, so callers holding the class
        /// get the concrete result type.
        /// </summary>
        ISnapProviderResult ISnapProvider.GetSnapPosition(DrawingHitTestResult hitTestResult, ISnapFilters filters)
        {
            return GetSnapPosition(hitTestResult, filters);
        }

        public ControlPointSnapProviderResult GetSnapPosition(DrawingHitTestResult hitTestResult, ISnapFilters filters)
        {
            if (!Enabled || hitTestResult.Page == null)
            {
                return null;
            }

            if (!Options.SnapEnabled || !Options.SnapToGrid || !Options.GridVisible)
            {
                return null;
            }

            var controlPointHitTestResult = ControlPointHitTest(hitTestResult.PointOnPage.ToVector(), filters: filters);

            if (controlPointHitTestResult == null)
            {
                return null;
            }

            return new ControlPointSnapProviderResult(controlPointHitTestResult.ControlPoint);
        }

        /// <summary>
        /// Scans selected items that pass the filters; for each renderer, overlay control points
        /// are tested before the renderer's own, and the first point found within snapping distance
        /// is returned, so order rather than nearness decides between close candidates. Null when
        /// nothing is in range.
        /// </summary>
        private ControlPointHitTestResult ControlPointHitTest(Vector pointOnPage, ISnapFilters filters = null)
        {
            ControlPointHitTestResult result = null;

            foreach (var item in Ui.Editing.SelectionManager.Where(i => filters.ItemFilter(this, i)).ToArray())
            {
                IDrawingItemRenderer renderer = Ui.GetPageRenderer(item.Page).GetItemRenderer(item);
                if (renderer != null)
                {
                    int index;
                    foreach (var overlay in renderer.OwnedBoardViewOverlays)
                    {
                        // The index restarts for each overlay, so it refers to the point's
                        // position within that overlay.
                        index = 0;
                        foreach (var point in overlay.ControlPoints)
                        {
                            // Squared lengths avoid a square root; the test is strict, so with a
                            // snapping distance of 5 a point at offset (3,4), length squared 25,
                            // is not a hit.
                            if ((point.Location.ToVector() - pointOnPage).LengthSquared < (Options.GetSnappingDistance * Options.GetSnappingDistance))
                            {
                                result = new ControlPointHitTestResult { BoardViewOverlay = overlay, ControlPointIndex = index };
                                return result;
                            }

                            index++;
                        }
                    }

                    index = 0;
                    foreach (var point in renderer.ControlPoints)
                    {
                        if ((point.Location.ToVector() - pointOnPage).LengthSquared < (Options.GetSnappingDistance * Options.GetSnappingDistance))
                        {
                            result = new ControlPointHitTestResult { DrawingItemRenderer = renderer, ControlPointIndex = index };
                            return result;
                        }

                        index++;
                    }
                }
            }

            return result;
        }
    }
}
