/*
 * Renders a board view item on a drawing page in one of two ways: as a DirectX scene rebuilt off
 * the dispatcher queue, or by drawing straight into a DrawingContextWrapper under the board
 * transforms. Invalidate queues at most one UpdateDXScene operation. That operation refreshes the
 * DirectX context from the page renderer's helper, redraws through
 * InternalRenderWithBoardTransforms and records LastDrawingScale, which the edit-time scale
 * helpers compare against the view's current scale. Derived classes supply the transforms, bounds
 * and drawing, and the coordinate conversions, GetBounds and GetBoardMatrix all build on them. The
 * bottom-right control point acts as a scale handle, and overlays are child controls drawn during
 * export.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;
using Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.Standard;
using DirectXHelper;
using DirectXHelper.BoardRendering;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Threading;
using DirectXHelper.Utils;

namespace Melnotro.Designer.PcbDrawing
{
    public abstract class BoardViewRendererBase : BoardDataRendererBase, IDrawingBoardViewItemRenderer
    {
        /// <summary>
        /// Filled on first access by searching the parents. A null result is not cached, so the
        /// search repeats until a parent overlay control is found.
        /// </summary>
        private ElementHostOverlayControl parentHostOverlayControlCached;

        protected DrawingDocument Document => ViewBase.Page?.Document;

        protected ElementHostOverlayControl ParentHostOverlayControl =>
            parentHostOverlayControlCached ?? (parentHostOverlayControlCached = DirectXHelper.Utils.Common.FindParent<ElementHostOverlayControl>(this));

        public BoardViewBase ViewBase { get; }

        public DXRenderingContext DirectXRenderingContext { get; private set; }

        /// <summary>
        /// Read-only view of the list that AddOverlay and RemoveOverlay maintain.
        /// </summary>
        public IEnumerable<IBoardViewOverlay> Overlays => overlays;

        private readonly List<IBoardViewOverlay> overlays = new List<IBoardViewOverlay>();

        protected BoardViewRendererBase(BoardViewBase viewBase, IDrawingPageRenderer pageRenderer) :
            base(viewBase, pageRenderer)
        {
            this.ViewBase = viewBase;
        }

        /// <summary>
        /// Rebuilt on each read from the rotated bounds. The array position equals Index, and only
        /// index 2 (bottom-right) is visible; ApplyControlPointLocations treats it as the scale
        /// handle.
        /// </summary>
        public override ControlPointData[] ControlPoints
        {
            get
            {
                var bounds = GetBounds();
                return new ControlPointData[]
                {
                    new ControlPointData { Index = 0, Location = bounds.TopLeft    , IsHidden = true },
                    new ControlPointData { Index = 1, Location = bounds.TopRight   , IsHidden = true },
                    new ControlPointData { Index = 2, Location = bounds.BottomRight                 },
                    new ControlPointData { Index = 3, Location = bounds.BottomLeft , IsHidden = true }
                };
            }
        }

        /// <summary>
        /// Effective scale at the last completed DirectX scene build. It is null before the first
        /// build and after SetDxHelper, and the scale helpers then report no change.
        /// </summary>
        public double? LastDrawingScale { get; protected set; }

        public void SetDxHelper(DXHelper dxhelper)
        {
            if (dxhelper == null)
                throw new ArgumentNullException(nameof(dxhelper));

            this.DirectXRenderingContext = new DXRenderingContext(dxhelper);
            // Clearing the scale makes the edit-time helpers return 0 and 1 until the next scene
            // build.
            LastDrawingScale = null;
        }

        public void AddOverlay(IBoardViewOverlay overlay)
        {
            // A repeated add is ignored, so the control is never added to Children twice.
            if (overlays.Contains(overlay))
                return;

            overlays.Add(overlay);

            overlay.BoardRenderer = this;
            this.Children.Add(overlay.Control);
        }

        public override void OnEndEdit()
        {
            // Scene rebuilds are skipped during a control-point drag, so ending one queues a
            // rebuild at the new size. The mode is checked before base.OnEndEdit runs.
            if (this.EditingMode == DrawingItemEditingMode.ControlPointDrag)
                this.Invalidate();
            base.OnEndEdit();
        }

        public void RemoveOverlay(IBoardViewOverlay overlay)
        {
            overlays.Remove(overlay);
            overlay.BoardRenderer = null;
            this.Children.Remove(overlay.Control);
        }

        /// <summary>
        /// Walks every page of the document and returns the first item with this id whose renderer
        /// is a board view renderer. It throws a plain Exception when no page has one.
        /// </summary>
        protected IDrawingBoardViewItemRenderer GetBoardViewRendererById(int id)
        {
            IDrawingDocumentUI ui = this.PageRenderer.ParentDocumentControl.OwnerUI;
            foreach (DrawingDocumentPage page in this.Document.Pages)
            {
                IDrawingPageRenderer pageRenderer = ui.GetPageRenderer(page);
                DrawingDocumentItem itemToRender = page.Items.FirstOrDefault(x => x.Id == id);
                if (itemToRender == null)
                    continue;
                IDrawingBoardViewItemRenderer boardView = pageRenderer.GetItemRenderer(itemToRender) as IDrawingBoardViewItemRenderer;
                if (boardView != null)
                    return boardView;
            }
            throw new Exception();
        }

        public override void Invalidate()
        {
            base.Invalidate();
            // Coalesces calls: while a rebuild is queued, further invalidations add nothing. The
            // Send priority puts it ahead of other dispatcher work.
            if (invalidateOperation == null)
            {
                invalidateOperation = Dispatcher.BeginInvoke(new Action(UpdateDXScene), DispatcherPriority.Send);
            }
        }

        /// <summary>
        /// True from Invalidate until the queued rebuild starts running.
        /// </summary>
        public override bool HasRenderQueue()
        {
            return invalidateOperation != null;
        }

        private DispatcherOperation invalidateOperation;

        public override void OnGeometryChanged(bool invalidate)
        {
            base.OnGeometryChanged(invalidate);

            // UseAlignment is compared with true, so null counts as off. The view is resized to
            // the board bounds, then realigned from the old and new sizes within the sheet size;
            // the sheet size is null when no page is attached.
            if (this.ViewBase.UseAlignment == true)
            {
                var oldSize = this.ViewBase.Size;
                this.ViewBase.UpdateSize(GetBoardBounds().Size);
                LocationAlignment.Align(this.ViewBase, oldSize.ToVector(), this.ViewBase.Size.ToVector(), this.PageRenderer?.Page?.SheetProperties.Size);
            }
        }

        public override System.Windows.Point PointOnPageToItemContent(System.Windows.Point value)
        {
            // All four conversions pass GetBoardRenderTransforms as a delegate, so the derived
            // class's transforms define the mapping both ways.
            return BoardCoordinatesConversionHelper.PointOnPageToItemContent(value, PageRenderer, GetBoardRenderTransforms, ControlLocation);
        }

        public override System.Windows.Point ItemContentToPointOnPage(System.Windows.Point value)
        {
            return BoardCoordinatesConversionHelper.ItemContentPointToPage(value, PageRenderer, GetBoardRenderTransforms, ControlLocation);
        }

        public override double DistanceOnPageToItemContent(double value)
        {
            return BoardCoordinatesConversionHelper.DistanceOnPageToItemContent(value, GetBoardRenderTransforms);
        }

        public override double ItemContentDistanceToPage(double value)
        {
            return BoardCoordinatesConversionHelper.ItemContentDistanceToPage(value, GetBoardRenderTransforms);
        }

        protected abstract bool IsFlatView { get; }

        public override void RenderToWrapper(DrawingContextWrapper wrapper)
        {
            InternalRender(wrapper);

            GetBounds();
            Matrix matrix;
            {
                // On export the overlays are drawn and the matrix is rebuilt from the board
                // transforms, with the canvas top-left of the unrotated bounds as origin. On
                // screen the renderer's own Matrix is used.
                if (wrapper.IsExport)
                {
                    foreach (IBoardViewOverlay overlay in overlays)
                        overlay.Render(wrapper);

                    var oldBounds = PageRenderer.RectOnPageToCanvas(GetBoundsUnrotated());
                    var origin = oldBounds.TopLeft;
                    matrix = GetBoardMatrix(origin);
                }
                else
                {
                    matrix = Matrix;
                }

                wrapper.PushTransform(new MatrixTransform(matrix));
                try
                {
                    // Children get both the matrix and its inverse so they can map in either
                    // direction. PopTransform sits in finally so the wrapper's transform stack
                    // stays balanced if a child throws.
                    var invertedMatrix = matrix.Inverted();
                    var ctx = new RenderContext(wrapper, wrapper.IsExport, matrix, invertedMatrix);
                    this.RenderChildren(ctx);
                }
                finally
                {
                    wrapper.PopTransform();
                }
            }
        }

        public abstract void GetBoardRenderTransforms(System.Windows.Point origin, out TranslateTransform translation, out ScaleTransform scale, out RotateTransform rotation);
        public abstract void GetBoardFragmentRenderTransforms(System.Windows.Point origin, System.Windows.Point regionCenter, System.Windows.Vector regionRectVector, double regionScale, out TranslateTransform translation, out ScaleTransform scale, out RotateTransform rotation);

        public virtual RotateTransform GetViewRotationTransform(System.Windows.Point origin, Rect? customViewport)
        {
            // Rotates about the centre of the viewport placed at origin, with the negated sum of
            // view and additional rotation. Example: origin (0,0), size 200x100, view rotation 90
            // gives an angle of -90 about (100,50).
            var viewport = customViewport ?? GetBoundsUnrotated();
            var center = origin + ((Vector)viewport.Size) * 0.5;
            return new RotateTransform(-RotationHelper.GetViewRotationValue(ViewBase.Rotation) - GetAdditionalRotation(), center.X, center.Y);
        }

        protected virtual double GetAdditionalRotation() => 0.0;

        public abstract Rect GetBoundsUnrotated();

        protected abstract Rect GetBoardBounds();

        /// <summary>
        /// Left empty so the base transform update does nothing; placement comes from
        /// GetBoardRenderTransforms and Matrix instead.
        /// </summary>
        protected override void UpdateTransform()
        {
        }

        public override Rect GetBounds()
        {
            // A missing view yields an empty Rect. Otherwise this returns the axis-aligned box of
            // the unrotated rect turned about its own centre: (0,0,200,100) at 90 degrees becomes
            // (50,-50,100,200).
            if (this.ViewBase == null)
                return new Rect();

            var boundsUnrotatedNotTransformed = GetBoundsUnrotated();
            return GetViewRotationTransform(boundsUnrotatedNotTransformed.Location, boundsUnrotatedNotTransformed).TransformBounds(boundsUnrotatedNotTransformed);
        }

        public virtual Matrix GetBoardMatrix(System.Windows.Point origin)
        {
            GetBoardRenderTransforms(origin, out var translation, out var scale, out var rotation);
            // WPF matrix products apply left to right, so points are scaled, then translated, then
            // rotated.
            return scale.Value * translation.Value * rotation.Value;
        }

        /// <summary>
        /// A single point is only acted on when it is the scale handle (index 2). With several
        /// points (a whole-item move), an active first point shifts the view by its delta. Scaling
        /// then happens only if index 2 is the sole active point; the array must contain index 2 or
        /// First throws.
        /// </summary>
        public override void ApplyControlPointLocations(ControlPointData[] points)
        {
            var point = points.First();
            var oldPoint = ControlPoints[point.Index];

            if (points.Length == 1)
            {
                switch (point.Index)
                {
                    case 2:
                        ApplyCustomScaleChange(point, oldPoint);
                        break;
                }
                return;
            }

            if (point.Active)
            {
                var delta = new Point(point.Location.X - oldPoint.Location.X, point.Location.Y - oldPoint.Location.Y);
                this.ViewBase.Location = new Point(this.ViewBase.Location.X + delta.X, this.ViewBase.Location.Y + delta.Y);
            }

            var oldScalePoint = this.ControlPoints.First(x => x.Index == 2);
            var newScalePoint = points.First(x => x.Index == 2);

            if (newScalePoint.Active && points.All(x => x.Index == newScalePoint.Index || !x.Active))
            {
                ApplyCustomScaleChange(newScalePoint, oldScalePoint);
            }
        }

        /// <summary>
        /// Scale follows the handle's horizontal movement relative to the bounds width. Example:
        /// width 200 with the handle dragged 20 right gives offset -20 and factor 220/200 = 1.1, so
        /// scale 1.0 becomes 1.1. The result is rounded to four decimals.
        /// </summary>
        protected virtual void ApplyCustomScaleChange(ControlPointData newPoint, ControlPointData oldPoint)
        {
            var bounds = GetBounds();
            var offset = oldPoint.Location.X - newPoint.Location.X;
            double scaleDelta = (bounds.Width - offset) / bounds.Width;

            double localScale = ViewBase.EffectiveScaleValue;
            double newScale = Math.Round(localScale * scaleDelta, 4);

            // The change is ignored unless it differs from the current scale by more than 1e-5 and
            // stays within 0.0625 to 16.
            if (!MathService.AreCloseToEqual(newScale, localScale, 1e-05)
                && newScale >= 0.0625
                && newScale <= 16.0)
            {
                this.ViewBase.UseCustomScale = true;
                this.ViewBase.CustomScale = newScale;

                // We must scale "at center". Only do this for rotated views
                var modr = ((int)(RotationHelper.GetViewRotationValue(ViewBase.Rotation) + GetAdditionalRotation()) + 360) % 180;
                if (modr != 0)
                {
                    // Bounds are the rotated box. Example: width 100, height 200 gives (-50,50),
                    // and scaling 1.0 to 1.1 moves the location by (-5,5).
                    var halfWidthDiff = new Vector(bounds.Width / 2 - bounds.Height / 2, bounds.Height / 2 - bounds.Width / 2);
                    this.ViewBase.Location = this.ViewBase.Location + halfWidthDiff * (newScale - localScale) / localScale;
                }
            }
        }

        /// <summary>
        /// Current effective scale minus the scale at the last build, or 0 with no build. Example:
        /// last 2, now 3 gives 1; the correction below gives 1.5.
        /// </summary>
        public double GetEditTimeScaleDelta()
        {
            if (LastDrawingScale == null)
                return 0.0;

            return this.ViewBase.EffectiveScaleValue - LastDrawingScale.Value;
        }

        /// <summary>
        /// Whether the scale changed since the last scene build by more than epsilon (by default the
        /// 1e-8 the geometry helpers use: any real change).
        /// </summary>
        public bool HaveEditTimeScaleDelta(double epsilon = 1e-8)
        {
            return Math.Abs(GetEditTimeScaleDelta()) > epsilon;
        }
        public double GetEditTimeScaleCorrection()
        {
            if (LastDrawingScale == null)
                return 1.0;

            return this.ViewBase.EffectiveScaleValue / LastDrawingScale.Value;
        }

        /// <summary>
        /// Keeps the context bound to the page renderer's current helper. A null helper disposes
        /// and clears the context; a different instance replaces it; the same instance keeps it.
        /// </summary>
        private void UpdateHelper()
        {
            var helper = PageRenderer.GetDxHelper();
            if (helper == null)
            {
                this.DirectXRenderingContext?.Dispose();
                this.DirectXRenderingContext = null;
                return;
            }

            if (!ReferenceEquals(helper, this.DirectXRenderingContext?.DXHelper))
            {
                this.DirectXRenderingContext?.Dispose();
                this.DirectXRenderingContext = new DXRenderingContext(helper);
            }
        }

        private void UpdateDXScene()
        {
            var sw = Stopwatch.StartNew();

            InternalUpdateDxScene();
            UI.LogPerformance(ViewBase, "BuildScene", sw.ElapsedMilliseconds);
        }

        private void InternalUpdateDxScene()
        {
            // Cleared first so any Invalidate from here on can queue a new rebuild.
            invalidateOperation = null;

            if (this.EditingMode == DrawingItemEditingMode.ControlPointDrag)
                return;

            // A missing context stops the rebuild before UpdateHelper, so a context is only ever
            // replaced here, never first created; it must come from SetDxHelper.
            if (!CanRenderedByDirectX() || this.DirectXRenderingContext == null)
                return;

            if (OnlyDrawPlaceholder())
                return;

            UpdateHelper();
            if (this.DirectXRenderingContext == null)
                return;

            // The scene is cleared and redrawn from the default origin. LastDrawingScale is
            // recorded only after the context is finalized, so the scale helpers measure against a
            // completed build.
            this.DirectXRenderingContext.Clear();

            DrawingContextWrapper wrapper =
                DrawingContextWrapper.Create(new UniversalDrawingContext(this.DirectXRenderingContext, this.ComponentCompositionService));
            {
                GetBoardRenderTransforms(default(Point), out TranslateTransform translation, out ScaleTransform scale, out RotateTransform rotation);
                using (wrapper.PushItemTransform(rotation))
                using (wrapper.PushItemTransform(translation))
                using (wrapper.PushItemTransform(scale))
                {
                    InternalRenderWithBoardTransforms(wrapper);
                    PageRenderer.DxImage.FinalizateContext(this.DirectXRenderingContext);
                    LastDrawingScale = this.ViewBase.EffectiveScaleValue;
                }
            }
        }

        protected abstract bool OnlyDrawPlaceholder();

        /// <summary>
        /// Fallback drawing path. For export, the placeholder uses the rotated bounds' top-left and
        /// the board uses the canvas top-left of the unrotated bounds; on screen both origins stay
        /// at (0,0).
        /// </summary>
        protected void RenderWithBoardTransforms(DrawingContextWrapper wrapper)
        {
            Rect bounds = GetBounds();

            var origin = new System.Windows.Point();
            var renderOrigin = new System.Windows.Point();

            if (wrapper.IsExport)
            {
                var oldBounds = PageRenderer.RectOnPageToCanvas(GetBoundsUnrotated());
                renderOrigin = oldBounds.TopLeft;
                origin = bounds.TopLeft;
            }

            var placeholderStyle = new FillStyle { Color = Colors.Transparent };

            // The placeholder is a black 3-unit outline with a transparent fill.
            if (OnlyDrawPlaceholder())
            {
                wrapper.DrawRectangle(new Rect(origin, bounds.Size), new LineStyle { Thickness = 3, Color = Colors.Black }, placeholderStyle);
                return;
            }

            // On screen with a DirectX-capable view and a context, nothing is drawn here because
            // the DirectX scene shows the board.
            if (!CanRenderedByDirectX() || !wrapper.IsScreen || this.DirectXRenderingContext == null)
            {
                GetBoardRenderTransforms(renderOrigin, out TranslateTransform translation, out ScaleTransform scale, out RotateTransform rotation);
                using (wrapper.PushItemTransform(rotation))
                using (wrapper.PushItemTransform(translation))
                using (wrapper.PushItemTransform(scale))
                {
                    InternalRenderWithBoardTransforms(wrapper);
                }
            }
        }

        protected abstract void InternalRenderWithBoardTransforms(DrawingContextWrapper wrapper);

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.DirectXRenderingContext?.Dispose();
                this.DirectXRenderingContext = null;
            }

            // Done whether or not disposing, so a queued rebuild never runs on a disposed
            // renderer.
            invalidateOperation?.Abort();
            invalidateOperation = null;

            base.Dispose(disposing);
        }

        public override DrawingSnapPrimitive GetClosestSnap(System.Windows.Point pointOnPage, double snapDistance, Func<DrawingSnapPrimitive, bool> snapFilter, Func<DrawingSnapPrimitive, int> snapPriority, bool allowContentPoint, out ItemSnapProviderResult snapResult)
        {
            // Offers the cursor itself as a point snap. If the filter rejects that, it offers an
            // arc of radius 1e-6 centred on the cursor, whose start, middle and end lie just to
            // its right. If both are rejected, the base snap search runs.
            if (allowContentPoint)
            {
                var contentPointSnap = new DrawingSnapPrimitive()
                {
                    ItemId = SnapConsts.ContentPoint,
                    GroupId = SnapConsts.GroupInstanceTag,
                    SnapType = DrawingSnapType.Point,
                    Points = new[] { pointOnPage },
                    PointsZ = new double[1]
                };
                if (snapFilter(contentPointSnap))
                {
                    snapResult = new ItemSnapProviderResult(pointOnPage.ToVector(), contentPointSnap);
                    return contentPointSnap;
                }
                else
                {
                    var clickArea = new Point(pointOnPage.X + 1e-6, pointOnPage.Y);
                    var contentArcSnap = new DrawingSnapPrimitive()
                    {
                        ItemId = SnapConsts.ContentArc,
                        GroupId = SnapConsts.GroupInstanceTag,
                        SnapType = DrawingSnapType.Arc,
                        Arc = new DrawingSnapPrimitiveArc()
                        {
                            Center = pointOnPage,
                            Radius = 1e-6,
                            EndPoint = clickArea,
                            MiddlePoint = clickArea,
                            StartPoint = clickArea
                        }
                    };
                    if (snapFilter(contentArcSnap))
                    {
                        snapResult = new ItemSnapProviderResult(pointOnPage.ToVector(), contentArcSnap);
                        return contentArcSnap;
                    }
                }
            }
            return base.GetClosestSnap(pointOnPage, snapDistance, snapFilter, snapPriority, allowContentPoint, out snapResult);
        }

        public override string GetOldSnapId(DrawingSnapPrimitive snap)
        {
            if (snap == null)
                return null;

            // The id joins group tag, item id and the snap's text with the separator. Rectangle
            // ids are then mapped by GetOldRectIndex; a null snap gives null.
            string id = $"{SnapConsts.GroupInstanceTag}{SnapConsts.SnapIdPartsSeparator}{snap.ItemId}{SnapConsts.SnapIdPartsSeparator}{snap.ToString()}";
            if (snap.SnapType == DrawingSnapType.Rectangle)
            {
                id = DrawingSnapPrimitiveIndex.GetOldRectIndex(id);
            }
            return id;
        }

        public void DrawFragment(DrawingContextWrapper wrapper)
        {
            // Draws the board content without pushing any transforms, so the caller's wrapper must
            // already carry the placement it needs.
            InternalRenderWithBoardTransforms(wrapper);
        }
    }
}
