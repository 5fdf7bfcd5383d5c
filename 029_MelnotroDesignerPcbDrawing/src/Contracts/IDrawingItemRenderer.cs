using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;
using Melnotro.Designer.PcbDrawing.Interfaces.Rendering;
using PdfSharp.Drawing;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// Renderer for a single drawing item, drawing it on screen through WPF or DirectX and on PDF
    /// export; it is disposable, so the page that creates it owns its release.
    /// </summary>
    public interface IDrawingItemRenderer : IDisposable, IRenderer
    {
        DrawingDocumentItem DrawingItem { get; }

        /// <summary>
        /// Bounds used for drawing and hit areas; GetSnapBounds gives a separate rectangle used for
        /// snap lookup.
        /// </summary>
        Rect GetBounds();
        Rect GetSnapBounds();

        IDrawingDocumentUI UI { get; }

        /// <summary>
        /// Called when the view scale changes so scale-dependent visuals can be rebuilt.
        /// </summary>
        void OnScaleChanged(double newScale);

        /// <summary>
        /// Item control presenting the drawing item. Can be null.
        /// </summary>
        FrameworkElement Control { get; }

        /// <summary>
        /// Location of the item's Control relative to PageRenderer.Control
        /// </summary>
        Point ControlLocation { get; set; }
        /// <summary>
        /// Raised whenever ControlLocation changes, so anything placed relative to the item's
        /// Control can follow it.
        /// </summary>
        event EventHandler ControlLocationChanged;

        /// <summary>
        /// Drawing intemediate helpers like control points, align lines, etc.
        /// </summary>
        // for apply snap control point locations
        void ApplyControlPointLocations(ControlPointData[] locations);
        /// <summary>
        /// Applies a whole transform to the control points, where ApplyControlPointLocations sets
        /// each point directly.
        /// </summary>
        void ApplyControlPointTransform(Transform transform);
        ControlPointData[] ControlPoints { get; }

        /// <summary>
        /// Raised when the ControlPoints array changes, so helpers drawn from the earlier array can
        /// be redrawn.
        /// </summary>
        event EventHandler ControlPointsChanged;
        SelectionIndicatorPrimitive[] SelectionIndicators { get; }

        /// <summary>
        /// Transformations between coordinate systems. Renderer stores item's Rotation and Mirror as a matrix inside.
        /// </summary>
        Point PointOnPageToItemContent(Point value);
        /// <summary>
        /// Inverse of PointOnPageToItemContent; a round trip through both returns the same point,
        /// since both use the stored rotation and mirror matrix.
        /// </summary>
        Point ItemContentToPointOnPage(Point value);
        /// <summary>
        /// Distances are converted separately from points because a distance takes no translation.
        /// </summary>
        double DistanceOnPageToItemContent(double value);
        double ItemContentDistanceToPage(double value);

        /// <summary>
        /// Renders the item and it's helpers to a PDF context (RasterizeAction.Export)
        /// </summary>
        void RenderToPdf(XGraphics context);

        /// <summary>
        /// Draws through a DrawingContextWrapper, used by the screen paths other than PDF export.
        /// </summary>
        void RenderToWrapper(DrawingContextWrapper wrapper);

        IDrawingPageRenderer PageRenderer { get; }

        /// <summary>
        ///  Test the item for hit. Returned result has no DrawingController set.
        /// </summary>
        DrawingItemContentHitTestResult ContentHitTest(Point pointOnPage);
        
        /// <summary>
        /// Set when the item is nested inside another item, so its transforms can depend on the
        /// parent.
        /// </summary>
        IDrawingItemRenderer ParentRenderer { get; set; }

        /// <summary>
        /// The flag says whether the renderer should also invalidate itself after the geometry
        /// change.
        /// </summary>
        void OnGeometryChanged(bool invalidate);

        #region Snapping

        /// <summary>
        /// Gets the closest to the given location snap for the item in the item content coordinates
        /// </summary>
        DrawingSnapPrimitive GetClosestSnap(Point pointOnPage, double snapDistance, Func<DrawingSnapPrimitive, bool> snapFilter,
            Func<DrawingSnapPrimitive, int> snapPriority, bool allowContentPoint, out ItemSnapProviderResult result);

        /// <summary>
        /// Performs actor-specific anchor targeting by observing geometry and calling callbacks
        /// </summary>
        SnapAnchorBindingResult BindSnapAnchor(SnapAnchor snap);

        /// <summary>
        /// Transforms the snap to the page coordinates
        /// </summary>
        DrawingSnapPrimitive GetTransformedSnapToPage(SnapAnchor anchor);

        /// <summary>
        /// Transforms the snap to the item content coordinates
        /// </summary>
        DrawingSnapPrimitive GetTransformedSnapToItemContent(DrawingSnapPrimitive baseSnap);


        /// <summary>
        /// Lists the snap targets this item can offer to other items.
        /// </summary>
        DrawingItemSnapTargets GetPossibleSnapTargets();


        /// <summary>
        /// Adds then snap items to the qtree. Happens on the rendering context.
        /// </summary>
        void OnAddedToPage();

        /// <summary>
        /// Removes snap items from the qtree. Happens on the rendering context.
        /// </summary>
        void OnRemovedFromPage();

        /// <summary>
        /// Do standalone renderer initialization. For document-related dependent renderers initialization checkout <c>InitializeSnapTargets</c>.
        /// </summary>
        void OnRendererInitialized();

        /// <summary>
        /// Called when some item depending on the current item
        /// was moved, so new level of the item needs to be
        /// calculated, based on the updated dependencies
        /// </summary>
        void OnSnappingTargetGeometryChanged();

        /// <summary>
        /// Both checks take a document item id; the first tests a direct snap link, the second a
        /// dependency on that item.
        /// </summary>
        bool IsSnappedToItem(int itemId);
        bool IsDependentFromItem(int itemId);

        /// <summary>
        /// Checks if there were broken found among the anchors linking.
        /// </summary>
        SnapAnchorBindingResult CheckBrokenSnaps();

        /// <summary>
        /// For drag and drop editing alignment
        /// </summary>
        AlignmentPoint[] GetAlignmentPoints();

        #endregion

        #region Overlays

        IEnumerable<IBoardViewOverlay> OwnedBoardViewOverlays { get; }
        void OnBeginEdit(DrawingItemEditingData data);
        void OnEndEdit();

        #endregion

        #region Rendering queue
        /// <summary>
        /// Called once the whole document is loaded, so initialization that needs other items'
        /// renderers can run here and not in OnRendererInitialized.
        /// </summary>
        void OnDocumentInitialized();
        bool HasRenderQueue();
        /// <summary>
        /// Gives the identifier this snap had earlier, so an existing anchor can still be matched
        /// to it.
        /// </summary>
        string GetOldSnapId(DrawingSnapPrimitive snap);

        #endregion

        #region Helpers

        /// <summary>
        /// When false, the item cannot be drawn through the DirectX path.
        /// </summary>
        bool CanRenderedByDirectX();

        /// <summary>
        /// HasText tells whether GetText returns text for this item.
        /// </summary>
        bool HasText { get; }
        string GetText();
        bool CanRender();

        #endregion
    }
}
