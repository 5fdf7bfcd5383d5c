using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Contracts.Documents;
using Melnotro.Designer.PcbDrawing.Implementation;
using Melnotro.Designer.PcbDrawing.Implementation.Board.Rendering;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;
using Melnotro.Designer.PcbDrawing.Interfaces.Rendering;
using DirectXHelper.BoardRendering;
using PdfSharp.Drawing;
using QuadTreeLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing
{
    public abstract class DrawingItemRendererBase : Canvas, IDrawingItemRenderer, IDisposable, IRenderer
    {
        #region Private Fields

        private DrawingDocument document;

        private DrawingDocumentItem drawingItem;

        [Import]
        private IComponentCompositionService componentCompositionService;

        private IDrawingPageRenderer pageRenderer;

        private Point controlLocation;

        [Import]
        private IMeasurementUnitsService measurementUnitsService;

        /// <summary>
        /// Cached control points of the item, created on first access by UpdateControlPoints.
        /// </summary>
        private ControlPointData[] controlPoints = null;

        #endregion

        #region Constructor

        protected DrawingItemRendererBase(DrawingDocumentItem drawingItem,
            IDrawingPageRenderer pageRenderer)
        {
            // drawingItem must not be null and must belong to a document with options, because all
            // three are dereferenced here.
            this.drawingItem = drawingItem;
            // These subscriptions are removed only by Dispose(true). While the item or document
            // holds them, the delegates keep this renderer reachable.
            drawingItem.PropertyChanged += HandleDrawingItemPropertyChange;

            this.document = drawingItem.Document;
            document.PropertyChanged += HandleDocumentPropertyChange;
            document.DocumentOptions.PropertyChanged += HandleDocumentOptionsChange;

            // The field is set directly, so OnPageRendererChanged is not called for the initial
            // page renderer.
            this.pageRenderer = pageRenderer;
        }
        #endregion

        #region Destructor

        ~DrawingItemRendererBase()
        {
            // The finalizer path does no work, because event handlers can only be detached through
            // an explicit Dispose.
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (drawingItem != null)
                {
                    drawingItem.PropertyChanged -= HandleDrawingItemPropertyChange;
                    drawingItem = null;
                }
                if (document != null)
                {
                    document.PropertyChanged -= HandleDocumentPropertyChange;
                    document.DocumentOptions.PropertyChanged -= HandleDocumentOptionsChange;
                }
                // Dropping the cached snap targets releases the snap data with the renderer.
                PossibleSnapTargets = null;
            }
        }

        #endregion


        #region Methods

        protected virtual void HandleDrawingItemPropertyChange(object sender, PropertyChangedEventArgs e)
        {
            // no default behavior
        }

        protected virtual Boolean UsesDocumentUnits
        {
            get { return false; }
        }

        protected virtual void HandleDocumentPropertyChange(object sender, PropertyChangedEventArgs e)
        {
            // Only renderers that use document units react. A change of measurement system drops
            // the snap cache and redraws.
            if (UsesDocumentUnits && e.PropertyName == nameof(DrawingDocument.MeasurementSystem))
            {
                OnGeometryChanged(true);
            }
        }

        /// <summary>
        /// Handler of changes in the document's options.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">The PropertyChanged arguments.</param>
        protected virtual void HandleDocumentOptionsChange(object sender, PropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Gets a value indicating whether the renderer requires it 
        /// to generates control points for its item.
        /// </summary>
        protected virtual bool ControlPointSelection
        {
            get { return false; }
        }

        #endregion

        #region FrameworkElement members

        public virtual void OnRendererInitialized()
        {
        }

        #endregion

        #region IDrawingItemRenderer members

        /// <summary>
        /// Gets the page renderer that renders this item.
        /// </summary>
        public IDrawingPageRenderer PageRenderer
        {
            get { return pageRenderer; }
            private set
            {
                // The change hook runs only when a different page renderer is assigned.
                if (pageRenderer == value) { return; }

                pageRenderer = value;

                OnPageRendererChanged();
            }
        }


        /// <summary>
        /// Signals the renderer that the page renderer has changed.
        /// </summary>
        protected virtual void OnPageRendererChanged()
        {
        }


        /// <summary>
        /// Called when the document view scale changes.
        /// </summary>
        /// <param name="newScale">New scale.</param>
        public virtual void OnScaleChanged(double newScale)
        {
        }

        /// <summary>
        /// The WPF element that displays the content.
        /// </summary>
        public FrameworkElement Control
        {
            get { return this; }
        }

        /// <summary>
        /// The item that is being displayed.
        /// </summary>
        public virtual DrawingDocumentItem DrawingItem
        {
            get { return drawingItem; }
        }

        /// <summary>
        /// Returns values indicating whether rendered content is text and retrieves that text.
        /// </summary>
        public virtual bool HasText
        {
            get { return false; }
        }

        /// <summary>
        /// Returns values indicating whether rendered content is text and retrieves that text.
        /// </summary>
        public virtual string GetText()
        {
            return string.Empty;
        }

        /// <summary>
        /// The location of the display element control point, relative to the parent's control point.
        /// </summary>
        public Point ControlLocation
        {
            get { return controlLocation; }
            set
            {
                // Assigning an equal point raises no event and keeps the current transform. On a
                // change, listeners are notified before the transform is rebuilt.
                if (controlLocation == value) { return; }

                controlLocation = value;
                OnControlLocationChanged();
                UpdateTransform();
            }
        }

        /// <summary>
        /// Converts a point relative to the drawing item control to a point relative to the origin of the board or schematic file.
        /// </summary>
        /// <param name="point">Point relative to the drawing item control that must be converted.</param>
        /// <returns>A point relative to the board or schematic file.</returns>
        public Point CanvasPointToScreenPoint(Point point)
        {
            // With the default UpdateTransform, ControlLocation maps to (0, 0) under the render
            // transform, so the point passes through unchanged. An override of UpdateTransform
            // adds its own offset here.
            var transform = Control.RenderTransform.Transform(ControlLocation);
            var canvasPoint = new Point(point.X + transform.X, point.Y + transform.Y);

            return pageRenderer.CanvasPointToScreenPoint(canvasPoint);
        }

        /// <summary>
        /// Converts a point relative to the board or schematic file to a point relative to the drawing item control.
        /// </summary>
        /// <param name="point">Point relative to the board or schematic file that must be converted.</param>
        /// <returns>A point relative to the drawing item control.</returns>
        public Point ScreenPointToCanvasPoint(Point point)
        {
            Point canvasPoint = pageRenderer.ScreenPointToCanvasPoint(point);

            // This is the exact inverse of CanvasPointToScreenPoint: the same offset is subtracted
            // after the page-renderer conversion.
            Point transform = Control.RenderTransform.Transform(ControlLocation);
            double pixelX = canvasPoint.X - transform.X;
            double pixelY = canvasPoint.Y - transform.Y;

            return new Point(pixelX, pixelY);
        }

        /// <summary>
        /// Updates the renderer's transform based on the current control location.
        /// </summary>
        protected virtual void UpdateTransform()
        {
            // The negative translation moves the control location to the element origin. With
            // ControlLocation (10, 5), the local point (10, 5) is drawn at (0, 0).
            RenderTransform = new TranslateTransform(-ControlLocation.X, -ControlLocation.Y);
        }

        /// <summary>
        /// Sends PropertyChanged event signaling that the ControlLocation property has changed.
        /// </summary>
        protected virtual void OnControlLocationChanged()
        {
            if (ControlLocationChanged != null)
            {
                ControlLocationChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The ControlLocation property has changed.
        /// </summary>
        public event EventHandler ControlLocationChanged;

        /// <summary>
        /// Gets a value indicating whether the renderer can render the item.
        /// -1 x -1 rectangle does not intersect with page bounds. Not an elegant solution, but works.
        /// </summary>
        public bool CanRender()
        {
            // The page rectangle starts at the origin and has the sheet size. WPF
            // Rect.IntersectsWith counts touching edges as intersecting and is false for
            // Rect.Empty.
            Rect itemBounds = this.GetBounds();
            var pageBounds = new Rect(0, 0, drawingItem.Page.SheetProperties.Size.Width, drawingItem.Page.SheetProperties.Size.Height);

            return pageBounds.IntersectsWith(itemBounds);
        }

        /// <summary>
        /// Renders a drawing item to the PDF context.
        /// </summary>
        /// <param name="context">PDF context to where the item should be rendered.</param>
        public void RenderToPdf(XGraphics context)
        {
            if (!CanRender())
            {
                return;
            }

            RenderToWrapper(DrawingContextWrapper.Create(context, this.ComponentCompositionService));
        }

        /// <summary>
        /// Renders a drawing item to the drawing context.
        /// </summary>
        /// <param name="drawingContext"> Context to render the item to. </param>
        private void Render(DrawingContextBase drawingContext)
        {
            if (!CanRender())
            {
                return;
            }

            RenderToWrapper(DrawingContextWrapper.Create(drawingContext));
        }
        /// <summary>
        /// The user interface that is displaying PCB drawing documents.
        /// </summary>
        public IDrawingDocumentUI UI
        {
            get { return this.PageRenderer.ParentDocumentControl.OwnerUI; }
        }

        /// <summary>
        /// Renders a drawing item using WPF.
        /// </summary>
        /// <param name="drawingContext">WPF context.</param>
        protected sealed override void OnRender(DrawingContext drawingContext)
        {
            // Nothing is drawn while the owning UI has document rendering suspended.
            if (UI.IsDocumentRenderingSuspended)
            {
                return;
            }
            // Exceptions are swallowed so that a failure while drawing one item does not propagate
            // out of the WPF render pass. The item then shows only what was drawn before the
            // failure.
            try
            {
                var wpfDrawingContext = new WpfDrawingContext(drawingContext, this.ComponentCompositionService);
                this.Render(wpfDrawingContext);
            }
            catch (Exception)
            {
                // Ignored
            }
        }

        /// <summary>
        /// Gets the item bounds for snapping operations.
        /// </summary>
        public virtual Rect GetSnapBounds()
        {
            // By default, snap bounds are the same as item bounds.
            return this.GetBounds();
        }

        #endregion

        #region IRenderer Members

        public IDrawingItemRenderer ParentRenderer { get; set; }

        public Point LocalControlPointToDrawing(Point localControlPoint)
        {
            Point drawingPoint = localControlPoint;

            // Move all the way from this renderer to the root, accumulating control locations as we go
            IDrawingItemRenderer renderer = this;
            // Control locations of this renderer and every ancestor are summed. A local point (1,
            // 1) with its own location (10, 0) and a parent at (5, 5) gives (16, 6).
            while (renderer != null)
            {
                Point location = renderer.ControlLocation;
                drawingPoint = new Point(drawingPoint.X + location.X, drawingPoint.Y + location.Y);

                renderer = renderer.ParentRenderer;
            }

            return drawingPoint;
        }

        #endregion

        #region Common members and helpers for renderers.

        /// <summary>
        /// The service to manage document metrics and distances.
        /// </summary>
        protected IMeasurementUnitsService MeasurementUnitsService { get => measurementUnitsService; }

        /// <summary>
        /// Converts points to PDF units.
        /// </summary>
        /// <param name="points">Source value.</param>
        /// <returns>Converted value.</returns>
        protected double PointsToPdf(double points)
        {
            return this.measurementUnitsService.PointsToPdf(points);
        }

        /// <summary>
        /// Converts points (in window coodinates) to PDF units.
        /// </summary>
        /// <param name="p">Source value.</param>
        /// <returns>Converted value.</returns>
        protected Point PointsToPdf(Point p)
        {
            return new Point(PointsToPdf(p.X), PointsToPdf(p.Y));
        }

        /// <summary>
        /// Обновл€ет текущее расположение контрольных точек.
        /// </summary>
        protected virtual void UpdateControlPoints()
        {
            // The four default points run clockwise on screen from the top-left corner of the
            // bounds, with indices 0 to 3.
            var nb = this.GetBounds();
            controlPoints = new ControlPointData[] {
                new ControlPointData() { Index = 0, Location = nb.TopLeft} ,
                new ControlPointData() { Index = 1, Location = nb.TopRight} ,
                new ControlPointData() { Index = 2, Location = nb.BottomRight} ,
                new ControlPointData() { Index = 3, Location = nb.BottomLeft} ,
            };

            OnControlPointsChanged();
        }


        /// <summary>
        /// »спользуетс€ дл€ определени€ перемещени€ контрольных точек примитива.
        /// </summary>
        public virtual ControlPointData[] ControlPoints
        {
            get
            {
                // Once built, the points are rebuilt only when UpdateControlPoints runs again.
                // OnGeometryChanged does not reset them.
                if (this.controlPoints == null)
                {
                    // обновл€ем контрольные точки, если они ранее не создавались.
                    UpdateControlPoints();
                }

                return this.controlPoints;
            }
        }


        /// <summary>
        /// «аполн€ет значени€ <see cref="ControlPointData.Location"/> <see cref="ControlPointData.Active"/>
        /// с помощью трансформера <paramref name="transform"/>.
        /// </summary>
        public virtual void ApplyControlPointTransform(Transform transform)
        {
            if (transform == null)
            {
                return;
            }

            // Each point is cloned, so the cached control points stay unchanged. Every transformed
            // copy is marked active.
            var locations = this.ControlPoints.Select(op =>
            {
                var result = op.Clone();
                result.Location = transform.Transform(result.Location);
                result.Active = true;
                return result;
            });

            // ToArray runs the deferred projection once, before derived code receives the
            // locations.
            ApplyControlPointLocations(locations.ToArray());
        }


        /// <summary>
        /// Индикаторы отображени€ выделени€.
        /// Ѕазова€ реализаци€ создает индикатор выделени€ по контрольным точкам.
        /// </summary>
        public virtual SelectionIndicatorPrimitive[] SelectionIndicators
        {
            get
            {
                return GetControlPointsSelectionIndicator();
            }
        }


        public event System.EventHandler ControlPointsChanged;


        protected internal void OnControlPointsChanged()
        {
            ControlPointsChanged?.Invoke(this, EventArgs.Empty);
        }

        public abstract void ApplyControlPointLocations(ControlPointData[] locations);
        #endregion

        #region IItemContentHitTestTarget members

        /// <summary>
        /// Calculates a point in the coordinate system of the item's content using
        /// a point in the coordinate system of the owning page.
        /// This method does not actually do any hit-testing, it simply translate a point.
        /// </summary>
        /// <param name="value">Point to translate.</param>
        /// <returns>The translated point.</returns>
        public virtual Point PointOnPageToItemContent(Point value)
        {
            return value;
        }

        /// <summary>
        /// Calculates a point in the page's coordinate system using a point in the coordinate system of the item's content.
        /// This method does not actually do any hit-testing, it simply translate a point.
        /// </summary>
        /// <param name="value">Point to translate.</param>
        /// <returns>The translated point.</returns>
        public virtual Point ItemContentToPointOnPage(Point value)
        {
            return value;
        }

        /// <summary>
        /// Gets distance in the page coordinate system for the distance in the 
        /// coordinate system of the item's content.
        /// </summary>
        /// <param name="value">distance in the page coordinate system.</param>
        /// <returns>distance in the content's coordinate system.</returns>
        public virtual double DistanceOnPageToItemContent(double value)
        {
            // Distances are returned without sign, so -3 becomes 3.
            return Math.Abs(value);
        }

        /// <summary>
        /// Gets distance in the content's coordinate system for the page coordinate system.
        /// </summary>
        /// <param name="value">Distance in the content's coordinate system.</param>
        /// <returns>Distance in the page coordinate system.</returns>
        public virtual double ItemContentDistanceToPage(double value)
        {
            return Math.Abs(value);
        }

        /// <summary>
        /// Converts a point on a window display to a point on the page.   
        /// </summary>
        /// <param name="windowPoint">Point in the window coordinate.</param>
        /// <returns>A point in the page coordinate system if part of the page.  Null if hit outside a page.</returns>
        protected Point? WindowPointToPointOnPage(Point windowPoint)
        {
            // Only pages are hit-tested. A point outside every page yields null.
            var hitTestResult = this.PageRenderer.ParentDocumentControl.HitTest(windowPoint,
                DrawingHitTestOptions.PagesOnly);
            if (hitTestResult == null)
            {
                return null;
            }

            return hitTestResult.PointOnPage;
        }

        /// <summary>
        /// Gets a result of hit-testing performed on the primitive content.
        /// </summary>
        /// <param name="pointOnPage">Point to test on the page.</param>
        /// <returns>A hit-testing result if the content was hit; otherwise null.</returns>
        public virtual DrawingItemContentHitTestResult ContentHitTest(Point pointOnPage)
        {
            var contentPoint = PointOnPageToItemContent(pointOnPage);

            return new DrawingItemContentHitTestResult() { ContentPoint = contentPoint };
        }
        public virtual string GetOldSnapId(DrawingSnapPrimitive snap)
        {
            // A null snap gives a null id.
            return snap?.ItemId;
        }

        protected DrawingItemSnapTargets PossibleSnapTargets { get; private set; }


        /// <summary>
        /// Gets all the possible snapping targets in the coordinate system of the item's content.
        /// </summary>
        /// <returns>An array of snaps that are in the same coordinate system as the content hit test.</returns>
        public virtual DrawingItemSnapTargets GetPossibleSnapTargets()
        {
            // Snap targets are collected by rendering the item into a snap-collecting context and
            // are cached. The cache is cleared by OnGeometryChanged and Dispose, and the next call
            // rebuilds it.
            if (this.PossibleSnapTargets == null)
            {
                var snapDrawingContext = new SnapRenderingContext();
                // Imports are satisfied before rendering, so the context can use its services
                // while the item draws into it.
                this.ComponentCompositionService.SatisfyImportsOnce(snapDrawingContext);

                // Render skips items that CanRender rejects, so an item outside the page yields
                // whatever snap data an empty render produces.
                this.Render(new SnapDrawingContext(snapDrawingContext));
                var snapData = snapDrawingContext.GetSnapData();
                this.PossibleSnapTargets = new DrawingItemSnapTargets(snapData);
            }

            return this.PossibleSnapTargets;
        }
        #endregion

        #region Snaps

        [Import]
        protected IDrawingSnappingService DrawingSnappingService { get; private set; }


        /// <summary>
        /// Gets the closest snap from the set of all possible snaps for this item.
        /// The method must return any located snap together with the corresponding snap point in the page coordinate system. 
        /// </summary>
        /// <param name="pointOnPage">Point on the page.</param>
        /// <param name="snapDistance">The maximum distance between the passed location and a snap point.</param>
        /// <param name="snapFilter">Filtering function.</param>
        /// <param name="snapPriority">Function that provides the snap priority.</param>
        /// <param name="allowContentPoint">Flag that indicates that content snap point should be used.</param>
        /// <param name="snapResult">Returned adjusted location of the snap.</param>
        /// <returns> A snapping point, or null if no snaps are within the snapping distance.</returns>
        public virtual DrawingSnapPrimitive GetClosestSnap(Point pointOnPage, double snapDistance, Func<DrawingSnapPrimitive, bool> snapFilter, Func<DrawingSnapPrimitive, int> snapPriority, bool allowContentPoint, out ItemSnapProviderResult snapResult)
        {
            // The out value is cleared first, so every early return leaves it null.
            snapResult = null;

            if (!this.DrawingItem.Selectable)
            {
                return null;
            }

            var hitTestResult = this.ContentHitTest(pointOnPage);
            if (hitTestResult == null)
            {
                return null;
            }

            var contentPoint = hitTestResult.ContentPoint;

            // The search runs in content coordinates, so both the point and the snap distance are
            // converted before the lookup.
            var snapDistanceInItemContentCoordinates = this.DistanceOnPageToItemContent(snapDistance);

            DrawingItemSnapTargets possibleSnaps = this.GetPossibleSnapTargets();
            if (possibleSnaps == null)
            {
                return null;
            }

            var closestSnap = this.DrawingSnappingService.GetClosestSnapForPartitioningTreeMode(possibleSnaps.SnapsPartitioningTree, contentPoint, snapDistanceInItemContentCoordinates, snapFilter, snapPriority, out snapResult);

            if (closestSnap != null)
            {
                // The found snap and its position are converted back to page coordinates, and
                // snapResult is replaced with the page-space offset.
                closestSnap = this.DrawingSnappingService.TransformSnap(closestSnap, this.ItemContentToPointOnPage);
                var offset = this.ItemContentToPointOnPage(snapResult.SnapPosition.ToWindowsPoint()).ToVector();
                snapResult = new ItemSnapProviderResult(
                    offset,
                    closestSnap);
            }

            return closestSnap;
        }

        /// <summary>
        /// Patches up snap data inside snap anchor if it is possible.
        /// </summary>
        /// <param name="anchor">Snap anchor to bind.</param>
        /// <returns>
        /// <see cref="SnapAnchorBindingResult.Found"/> if the corresponding snap is found without modification of the anchor
        /// <see cref="SnapAnchorBindingResult.Updated"/> if the corresponding snap is found and the anchor has been modified
        /// <see cref="SnapAnchorBindingResult.NotFound"/> if the corresponding snap is not found and the anchor cannot be fixed.
        /// </returns>
        public SnapAnchorBindingResult BindSnapAnchor(SnapAnchor anchor)
        {
            // A null anchor or an anchor without a snap has nothing to bind, so it counts as found
            // and the anchor is left untouched.
            var anchorSnap = anchor?.Snap;
            if (anchorSnap == null)
            {
                return SnapAnchorBindingResult.Found;
            }
            // Content point and content arc snaps are accepted as they stand, without looking them
            // up in the snap targets of the item.
            if (anchorSnap.ItemId == SnapConsts.ContentPoint || anchorSnap.ItemId == SnapConsts.ContentArc)
            {
                return SnapAnchorBindingResult.Found;
            }
            var possibleSnaps = this.GetPossibleSnapTargets();
            if (possibleSnaps == null)
            {
                return SnapAnchorBindingResult.NotFound;
            }
            // Quick way: is there exactly such snap?
            var minDistance = Math.Pow(10, -1 * this.DrawingItem.Document.DocumentOptions.PrimaryTolerancePrecision);

            var foundSnap = possibleSnaps.FindNearestSnap(anchorSnap, minDistance,
                x => x.IsEqual(anchorSnap, minDistance, false));
            if (foundSnap != null)
            {
                return SnapAnchorBindingResult.Found;
            }


            // Slow way: go through all snaps and try to find some similar snap
            minDistance = possibleSnaps.SnapsPartitioningTree.Bounds.Width + possibleSnaps.SnapsPartitioningTree.Bounds.Height;
            // Compatible snaps are tried with the strict flag first, and only then with the loose
            // flag, so a closer match of the stricter kind wins.
            foundSnap = possibleSnaps.FindNearestSnap(anchorSnap, minDistance,
                x => x.IsCompatible(anchorSnap, true));
            if (foundSnap == null)
            {
                // Last chance - find any similar snap
                foundSnap = possibleSnaps.FindNearestSnap(anchorSnap, minDistance,
                    x => x.IsCompatible(anchorSnap, false));
            }

            if (foundSnap != null)
            {
                // Снапу присовокупляетс€ смещение.
                // Ѕерем старое смешение и умножаем его на коэффициент, увеличени€ размеров новой привзки к снапу.
                anchor.UnparsedSnapId = this.GetOldSnapId(foundSnap);

                // The offset is scaled only when the old snap has a non-zero width and height,
                // which avoids division by zero. Snaps with zero width or height keep their offset
                // unchanged.
                if (anchorSnap.Bounds.Width > 0)
                {
                    // ¬ертикальна€ и горизонтальна€ линии нулевой длины 
                    if (anchorSnap.Bounds.Height > 0)
                    {

                        // Each offset component is scaled by the ratio of new to old snap size. An
                        // offset of (2, 1) with old bounds 4 x 2 and new bounds 8 x 4 becomes (4,
                        // 2).
                        anchor.SnapPointOffset = new Vector(anchor.SnapPointOffset.X / anchorSnap.Bounds.Width * foundSnap.Bounds.Width,
                            anchor.SnapPointOffset.Y / anchorSnap.Bounds.Height * foundSnap.Bounds.Height);
                    }
                }

                anchor.Snap = foundSnap;
                return SnapAnchorBindingResult.Updated;
            }

            return SnapAnchorBindingResult.NotFound;
        }

        /// <summary>
        /// Gets <see cref="DrawingSnapPrimitive.Transform"/> omitted snap which is representing the snap 
        /// in the <see cref="ItemContentToPointOnPage"/> and default coordinate systems.
        /// </summary>
        /// <param name="baseSnap">Item`s snap to transform/</param>
        /// <returns>Baseline <paramref name="baseSnap"/> in the <see cref="ItemContentToPointOnPage"/> and default coordinate systems.</returns>
        public DrawingSnapPrimitive GetTransformedSnapToItemContent(DrawingSnapPrimitive baseSnap)
        {
            if (baseSnap == null) return null;

            return this.DrawingSnappingService.TransformSnap(baseSnap, PointOnPageToItemContent);
        }

        /// <summary>
        /// Gets <see cref="SnapAnchor.Snap"/> transformed to the <see cref="PointOnPageToItemContent"/> and <see cref="DrawingSnapPrimitive.Transform"/> coordinate system.
        /// </summary>
        /// <param name="anchor">Anchor anchor to transform.</param>
        /// <returns>Transformed <see cref="SnapAnchor.Snap"/>.</returns>
        public virtual DrawingSnapPrimitive GetTransformedSnapToPage(SnapAnchor anchor)
        {
            if (anchor?.Snap == null) return null;

            return this.DrawingSnappingService.TransformSnap(anchor.Snap, this.ItemContentToPointOnPage);
        }

        /// <summary>
        /// Function receives a notification when the drawing snapping item has been added to the page.
        /// </summary>
        public virtual void OnAddedToPage()
        {
        }

        /// <summary>
        /// Function receives a notification when the drawing item has been removed from the page.
        /// </summary>
        public virtual void OnRemovedFromPage()
        {
        }

        /// <summary>
        /// Event raises if target item has been moved.
        /// </summary>
        public virtual void OnSnappingTargetGeometryChanged()
        {
        }

        /// <summary>
        /// Determines if item has a snap to the target item.
        /// </summary>
        public virtual bool IsSnappedToItem(int itemId)
        {
            return false;
        }

        public virtual bool IsDependentFromItem(int itemId)
        {
            return false;
        }

        public virtual SnapAnchorBindingResult CheckBrokenSnaps()
        {
            return SnapAnchorBindingResult.Found;
        }

        #endregion
        #region Invalidation

        public virtual void Invalidate()
        {
            this.InvalidateVisual();
        }

        public virtual void OnGeometryChanged(bool invalidate)
        {
            // Clearing the cache makes the next snap lookup re-render the item with its new
            // geometry.
            this.PossibleSnapTargets = null;

            if (invalidate)
            {
                this.Invalidate();
            }
        }

        #endregion

        #region Alignment

        public virtual AlignmentPoint[] GetAlignmentPoints()
        {
            var pcbObjectArea = this.GetBounds();

            var result = new AlignmentPoint[]
            {
                new AlignmentPoint() { AlignmentType = AlignmentType.Edge, Point = pcbObjectArea.TopLeft},
                new AlignmentPoint() { AlignmentType = AlignmentType.Edge, Point = pcbObjectArea.TopRight},
                new AlignmentPoint() { AlignmentType = AlignmentType.Edge, Point = pcbObjectArea.BottomRight},
                new AlignmentPoint() { AlignmentType = AlignmentType.Edge, Point = pcbObjectArea.BottomLeft},
                new AlignmentPoint() { AlignmentType = AlignmentType.Center, Point = new  Point(pcbObjectArea.Left + pcbObjectArea.Width/2, pcbObjectArea.Top + pcbObjectArea.Height/2) },
            };

            return result;

        }

        #endregion
        #region IOverlayOwner Members

        public virtual IEnumerable<IBoardViewOverlay> OwnedBoardViewOverlays => Array.Empty<IBoardViewOverlay>();

        #endregion
        #region IEditingPrimitiveCanvasTargetElement Members

        protected DrawingItemEditingMode? EditingMode { get; private set; }

        public virtual void OnBeginEdit(DrawingItemEditingData data)
        {
            // The mode is reset first, so null data does not leave the mode from a previous edit
            // in place.
            EditingMode = null;
            if (data != null)
            {
                EditingMode = data.EditingMode;
            }
        }

        public virtual void OnEndEdit()
        {
            EditingMode = null;
        }

        #endregion

        #region IDrawingDocumentElement Members

        public virtual void OnDocumentInitialized()
        {
        }

        #endregion

        #region IDrawingDocumentElement Members


        public virtual bool HasRenderQueue()
        {
            return false;
        }
        #endregion

        protected SelectionIndicatorPrimitive[] GetControlPointsSelectionIndicator()
        {
            var polygonPoints = new List<Point>();
            // With no control points the result is still one indicator, holding an empty point
            // list.
            if (this.ControlPoints?.Any() == true)
            {
                polygonPoints.AddRange(ControlPoints.Select(x => x.Location));
                // With more than two points the first point is repeated to close the outline, so
                // the four default corners give five points. One or two points stay an open line.
                if (ControlPoints.Length > 2)
                {
                    //незамкнутые отрезки сразу будут ¬ыделены
                    polygonPoints.Add(ControlPoints.First().Location);
                }
            }

            var result = new SelectionIndicatorPrimitive[]
            {
                new SelectionIndicatorPrimitive()
                {
                    Points = polygonPoints.ToArray(),
                }
            };

            return result;
        }

        public virtual bool CanRenderedByDirectX()
        {
            return false;
        }

        public static readonly Color HitTestColor = Colors.Transparent;

        /// <summary>
        /// Width added around thin geometry (or given to a bare line) so it can be clicked; the value
        /// the region and arc renderers use for their own hit-test expansion.
        /// </summary>
        public const double HitTestThickness = 6;

        #region IDrawingItemRenderer members

        /// <summary>
        /// Gets Composition service providing access to object composition.
        /// </summary>
        protected IComponentCompositionService ComponentCompositionService => componentCompositionService;

        /// <summary>
        /// Renders the drawing item to the specified WPF context.
        /// </summary>
        /// <param name="wrapper">The wrapper of WPF context.</param>
        public abstract void RenderToWrapper(DrawingContextWrapper wrapper);

        /// <summary>
        /// Gets the item bounds for invalidation regions.
        /// </summary>
        public abstract Rect GetBounds();
        #endregion
    }
}
