/*
 * Hosts one page of a drawing document as a WPF canvas. It keeps one item renderer per page item,
 * in the order they were added, and follows document and page events to add or remove renderers
 * and to resize or redraw the background, grids, zones and frame. It converts between page
 * coordinates, whose Y grows upward from the bottom edge, and canvas coordinates, whose Y grows
 * downward. Selection, snapping and grid-cursor overlays are added to and removed from the canvas
 * children on demand. Grids and board renderers are drawn through one DirectX image host laid over
 * the visible part of the canvas: a tick callback resizes it and detects a replaced DirectX
 * helper, and a render callback draws each layer using depth and stencil state. The page can also
 * be exported to PDF or drawn into a drawing-context wrapper.
 */
namespace Melnotro.Designer.PcbDrawing
{
    #region Import

    using Melnotro.Designer.PcbDrawing.Contracts;
	using Melnotro.Designer.PcbDrawing.Implementation;
	using Melnotro.Designer.PcbDrawing.Implementation.Actions;
	using Melnotro.Designer.PcbDrawing.Implementation.Components;
	using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
	using Melnotro.Designer.PcbDrawing.Implementation.Model;
	using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics;
	using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items;
	using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Replication;
    using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;
    using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps.SnapProviders;
    using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps.Support;
    using Melnotro.Designer.PcbDrawing.Implementation.Support;
    using Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers;
    using DirectXHelper;
    using DirectXHelper.BoardRendering;
    using DirectXHelper.Mathematics;
    using DirectXHelper.Meshes;
    using DirectXHelper.Utils;
    using DirectXHelper.WPFControls;
    using PdfSharp.Drawing;
    using PdfSharp.Pdf;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.Composition;
    using System.Diagnostics;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using FontStyle = PcbDrawing.Contracts.FontStyle;
    using HorizontalAlignment = PcbDrawing.Contracts.HorizontalAlignment;
    using VerticalAlignment = PcbDrawing.Contracts.VerticalAlignment;
    using IRenderer = PcbDrawing.Contracts.IRenderer;

    #endregion

    /// <summary>
    /// Callers must call Dispose to release the DirectX image host, dispose the primitive snapping
    /// overlay and detach from the page and document events; nothing here does so automatically.
    /// </summary>
    internal class DocumentPageControl : Canvas, IDrawingPageRenderer, IDisposable
    {
        /// <summary>
        /// QualityScaler and QualityUnScaler are used only by SetTransforms: a board's bounds are
        /// projected to screen at 100 times their size, and the pixel difference is then multiplied
        /// by 0.01.
        /// </summary>
        private const double QualityScaler = 100.0;
        private const double QualityUnScaler = 0.01;

        /// <summary>
        /// Filled by SatisfyImportsOnce in the constructor, so it is null until then; CreateDXImage
        /// reads NoUiMode from it, which is why imports are satisfied before the Create calls.
        /// </summary>
        [Import]
        private IUiService uiService = null;

        /// <summary>
        /// Keeps renderers in the order AddItemRenderer appended them. That order sets the drawing
        /// order in RenderToWrapper, the order within each PDF group, the DirectX board draw order,
        /// and which renderer wins a distance tie in GetClosestSnap.
        /// </summary>
        private readonly LinkedList<Tuple<DrawingDocumentItem, IDrawingItemRenderer>> itemRenderers =
            new LinkedList<Tuple<DrawingDocumentItem, IDrawingItemRenderer>>();

        /// <summary>
        /// Maps each item to its node in itemRenderers, so lookups and removals need no list scan.
        /// AddItemRenderer and RemoveItemRenderer update both collections together, and the
        /// dictionary also rejects a second renderer for the same item.
        /// </summary>
        private readonly Dictionary<DrawingDocumentItem, LinkedListNode<Tuple<DrawingDocumentItem, IDrawingItemRenderer>>>
            itemRenderersDictionary =
                new Dictionary<DrawingDocumentItem, LinkedListNode<Tuple<DrawingDocumentItem, IDrawingItemRenderer>>>()
            ;

        private PageFrameControl frame = null;
        

        /// <summary>
        /// The coarse grid, always shown while grid display is on; drawn through DirectX in
        /// RenderGrid.
        /// </summary>
        private DocumentPageGridControl macroGrid = null;
        
        
		/// <summary>
		/// The fine grid, hidden by UpdateGrids when the grid spacing at the current zoom is
		/// smaller than the grid multiplier.
		/// </summary>
		private DocumentPageGridControl microGrid = null;

        private DrawingHighlightedItemsControl highlightedItemsControl;
        private DrawingDocumentPage page = null;

        [Import]
        private IAnchorService anchorService = null;

        [Import]
        private IDrawingItemRendererFactory drawingItemRendererFactory = null;

        private Border border = null;
        private GridCursor gridCursor = null;
        /// <summary>
        /// Set by ShowGridCursor and cleared by HideGridCursor; while false, UpdateGridCursor keeps
        /// the cursor hidden whatever the snap state.
        /// </summary>
        private bool needGridCursor = false;
        /// <summary>
        /// Page-to-canvas transform built by GetMatrix; inverted is kept in step by the Matrix
        /// setter.
        /// </summary>
        private Matrix matrix = Matrix.Identity;
        private Matrix inverted = Matrix.Identity;
        [Import]
        private IMeasurementUnitsService measurementUnitsService;
        /// <summary>
        /// Passed in rather than imported because it is the service that fills this control's
        /// imports and those of every child control created here.
        /// </summary>
        private IComponentCompositionService componentCompositionService;
        [Import]
        private ITextCachingService textCachingService;

        /// <summary>
        /// Selection overlays for individual render items, keyed by the element item; each is
        /// disposed when removed.
        /// </summary>
        private readonly Dictionary<IElementItem, RenderItemSelectionControl> renderItemSelectionControls = new Dictionary<IElementItem, RenderItemSelectionControl>();
        /// <summary>
        /// Selection overlays per drawing item: the first entry belongs to the item's own renderer,
        /// and any further entries belong to board renderers of its overlays.
        /// </summary>
        private Dictionary<DrawingDocumentItem, DrawingItemSelectionControl[]> selectionControls = new Dictionary<DrawingDocumentItem, DrawingItemSelectionControl[]>();

        private PrimitiveSnappingControl primitiveSnappingControl = null;
        private PointSnappingControl pointSnappingControl = null;
        private ZoneControl zoneControl = null;

        [Import]
        IPrimitiveAlignmentService primitiveAlignmentService = null;

        public event Action<DocumentPageControl, DrawingDocumentItem, IDrawingItemRenderer> OnRendererAdded;
        public event Action<DocumentPageControl, DrawingDocumentItem, IDrawingItemRenderer> OnRendererRemoved;

        /// <summary>
        /// Tracks whether pointSnappingControl is currently in Children, so it is added at most
        /// once and removed only when present.
        /// </summary>
        private bool pointSnappingControlVisible;

        public DocumentPageControl(IComponentCompositionService componentCompositionService, IDrawingDocumentRenderer parentDocumentControl)
        {
            this.componentCompositionService = componentCompositionService;
            // Imports must be in place before the Create calls below, because CreateDXImage reads
            // uiService.
            componentCompositionService.SatisfyImportsOnce(this);
            this.ParentDocumentControl = parentDocumentControl;

            // A transparent background, unlike a null one, makes the whole canvas receive mouse
            // hit tests.
            Background = Brushes.Transparent;
            ClipToBounds = true;

            // The order matters because later steps insert at fixed indices. The result is border,
            // micro grid, macro grid, zones, highlights, frame, grid cursor, then the DirectX
            // host, with item renderers appended later. Reordering these calls can make Insert
            // throw for an index beyond the count, or change which control lies on top.
            CreateBorder();
            CreateGridControls();
            CreateFrame();
            CreateGridCursor();
            CreateHighlightedItemsControl();
            CreatePointSnappingControl();
            CreatePrimitiveSnappingControl();
            CreateZonesControl();
            CreateDXImage();
        }

        private void CreateHighlightedItemsControl()
        {
            highlightedItemsControl = new DrawingHighlightedItemsControl(this);
            componentCompositionService.SatisfyImportsOnce(highlightedItemsControl);
            // At this point Children is border, micro grid, macro grid, frame, grid cursor, so
            // index 3 puts the highlights just below the frame.
            Children.Insert(3, highlightedItemsControl);
        }

        private void CreateGridControls()
        {
            macroGrid = new DocumentPageGridControl(DocumentPageGridControlMode.Macro, this, componentCompositionService);
            // Both grids go to index 1, so the micro grid, inserted second, ends up below the
            // macro grid and directly above the border.
            Children.Insert(1, macroGrid);

            microGrid = new DocumentPageGridControl(DocumentPageGridControlMode.Micro, this, componentCompositionService);
            Children.Insert(1, microGrid);
        }

        private void CreatePointSnappingControl()
        {
            // Not added to Children here; AddSnappingControlForPoint adds it only while a point is
            // being snapped.
            pointSnappingControl = new PointSnappingControl(this);
            componentCompositionService.SatisfyImportsOnce(pointSnappingControl);
        }

        private void CreatePrimitiveSnappingControl()
        {
            // Also kept out of Children until UpdatePrimitiveSnappingControlVisibilty finds it has
            // item renderers.
            primitiveSnappingControl = new PrimitiveSnappingControl(this);
            componentCompositionService.SatisfyImportsOnce(primitiveSnappingControl);
        }

        private void CreateZonesControl()
        {
            zoneControl = new ZoneControl(this);
            componentCompositionService.SatisfyImportsOnce(zoneControl);
            // Index 3 puts the zones between the macro grid and the highlights inserted just
            // before.
            Children.Insert(3, zoneControl);
        }

        private void UpdatePointSnappingControl(Point point)
        {
            // Point snapping follows the document's boundary-snapping option; when that option is
            // off, the overlay's point is left unchanged.
            if (!primitiveAlignmentService.SnappingToBoundariesEnabled(Document.DocumentOptions))
            {
                return;
            }

            if (pointSnappingControlVisible)
            {
                pointSnappingControl.Point = point;
            }
        }

        /// <summary>
        /// Mirrors Y about the control height; with Height 800, point (10, 100) maps to (10, 700).
        /// The mirror is its own inverse, so this method and PointOnCanvasToPage compute the same
        /// thing.
        /// </summary>
        public Point PointOnPageToCanvas(Point canvas)
        {
            return new Point(canvas.X, Height - canvas.Y);
        }

        public Point PointOnCanvasToPage(Point page)
        {
            return new Point(page.X, Height - page.Y);
        }

        /// <summary>
        /// Besides mirroring, the rectangle's corner moves from one edge to the other: with Height
        /// 800, a rectangle at Y 100 with height 50 maps to Y 800 - 100 - 50 = 650, keeping the
        /// same size.
        /// </summary>
        public Rect RectOnPageToCanvas(Rect canvas)
        {
            return new Rect(new Point(canvas.X, Height - canvas.Y - canvas.Height), canvas.Size);
        }

        public Rect RectOnCanvasToPage(Rect page)
        {
            return new Rect(new Point(page.X, Height - page.Y - page.Height), page.Size);
        }

        public Point CanvasPointToWindowPoint(Point canvasPoint)
        {
            // Translates from this canvas into the parent document control's coordinate space,
            // which may include its zoom and scroll transforms.
            return Control.TranslatePoint(canvasPoint, ParentDocumentControl.Control);
        }

        public Point WindowPointToCanvasPoint(Point windowPoint)
        {
            return ParentDocumentControl.Control.TranslatePoint(windowPoint, Control);
        }

        public Point CanvasPointToScreenPoint(Point canvasPoint)
        {
            return PointToScreen(canvasPoint);
        }

        public Point ScreenPointToCanvasPoint(Point point)
        {
            return PointFromScreen(point);
        }

        public Matrix Matrix
        {
            get { return matrix; }
            // Skips equal values; otherwise it recomputes the cached inverse. A matrix without an
            // inverse is stored as its own "inverse", so InvertedMatrix is never left stale.
            private set
            {
                if (matrix == value)
                {
                    return;
                }

                matrix = value;

                inverted = matrix;
                if (inverted.HasInverse)
                {
                    inverted.Invert();
                }
            }
        }

        public Matrix InvertedMatrix => inverted;

        private Matrix GetMatrix()
        {
            // Scale then translate maps (x, y) to (x, Height - y), the same flip as
            // PointOnCanvasToPage; with Height 800, (0, 0) maps to (0, 800). Because of this, the
            // matrix is its own inverse.
            Matrix transform = Matrix.Identity;
            transform.Scale(1.0, -1.0);
            transform.Translate(0.0, Height);
            return transform;
        }

        private void CreateFrame()
        {
            frame = new PageFrameControl(componentCompositionService, this);
            // Children was border, micro grid, macro grid, so the frame goes on top of the grids.
            Children.Insert(3, frame);
        }

        public void OnMouseMove(object sender, MouseEventArgs e)
        {
            // Only the point-snapping overlay uses the mouse position; the grid cursor takes its
            // location from the editing snap notificator instead.
            Point point = e.GetPosition(this);
            Point pointOnPage = PointOnCanvasToPage(point);
            UpdateGridCursor();
            UpdatePointSnappingControl(pointOnPage);
        }

        private DrawingDocument Document => ParentDocumentControl.Document;

        public DrawingDocumentPage Page
        {
            get { return page; }
            set
            {
                // Reassigning the same page does nothing, so subscriptions are never doubled.
                if (page == value)
                {
                    return;
                }

                if (page != null)
                {
                    // Renderers of the old page are removed and disposed before page changes,
                    // while the old page's items are still the ones in the list.
                    ClearItemRenderers();

                    if (Document != null)
                    {
                        // Unsubscribes from the parent's current Document; if the parent's
                        // document changed while this page was set, handlers on the earlier
                        // document are not found here.
                        Document.DocumentOptionsChanged -= Document_DocumentOptionsChanged;

                        Document.ItemAdded -= DocumentItem_Added;
                        Document.ItemRemoving -= DocumentItem_Removing;
                        Document.DocumentPageCollectionChanged -= DocumentPageCollectionChanged;
                    }
						
                    page.PropertyChanged -= Page_PropertyChanged;
                    page.BeforePropertyChanged -= Page_BeforePropertyChanged;
                }

                page = value;

                // A null page only clears renderers and unsubscribes; sizing, grids, zones and
                // border are updated only when a new page is set, since each of them reads the
                // page.
                if (page != null)
                {
                    // Size and matrix come first so renderers created next see the final canvas
                    // height.
                    UpdateControlSize();
                    AddRenderersForItems(page.Items);

                    if (Document != null)
                    {
                        Document.ItemAdded += DocumentItem_Added;
                        Document.ItemRemoving += DocumentItem_Removing;
                        Document.DocumentOptionsChanged += Document_DocumentOptionsChanged;
                        Document.DocumentPageCollectionChanged += DocumentPageCollectionChanged;
                    }

                    page.PropertyChanged += Page_PropertyChanged;
                    page.BeforePropertyChanged += Page_BeforePropertyChanged;

                    UpdateGrids();
                    UpdateZones();
                    UpdateBorder();
                }
            }
        }

        private void Page_BeforePropertyChanged(object sender, SheetPropertiesChangeEventArgs e)
        {
            // Runs before the sheet size or margin changes, so CurrentValue and NewValue give both
            // sizes. Each item's anchor rule receives the change; for example, 100x200 to 150x250
            // passes a delta of (50, 50).
            if (e.PropertyName == "Size")
            {
                Size oldSize = (Size)e.CurrentValue;
                Size newSize = (Size)e.NewValue;
                Matrix = GetMatrix();

                foreach (DrawingDocumentItem item in page.Items)
                {
                    // The anchor service decides how each item moves or resizes according to its
                    // own anchor.
                    anchorService.ApplyAnchorToPrimitive(item, new Vector(newSize.Width - oldSize.Width, newSize.Height - oldSize.Height));
                }
            }

            if (e.PropertyName == "Margin")
            {
                Margin oldMargin = (Margin)e.CurrentValue;
                Margin newMargin = (Margin)e.NewValue;

                foreach (DrawingDocumentItem item in page.Items)
                {
                    // The first vector is the left/top margin change and the second is the negated
                    // right/bottom change; for example, left 10 to 15 and right 10 to 20 give X
                    // values 5 and -10.
                    anchorService.ApplyAnchorToPrimitive(item, new Vector(newMargin.Left - oldMargin.Left, newMargin.Top - oldMargin.Top), -new Vector(newMargin.Right - oldMargin.Right, newMargin.Bottom - oldMargin.Bottom));
                }
            }
        }

        private void DocumentPageCollectionChanged(object sender, EventArgs e)
        {
            UpdateZones();
        }

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Only the disposing path does work, and there is no finalizer. DirectX resources go
        /// first, then the snapping overlay, and finally Page = null removes and disposes every
        /// item renderer and detaches from events.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                DestroyDXImage();

                primitiveSnappingControl.Dispose();

                Page = null;
            }
        }

        private void Page_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A change of sheet properties can alter size or margins, so the canvas is resized and
            // every renderer recomputes its geometry.
            if (e.PropertyName == nameof(DrawingDocumentPage.SheetProperties))
            {
                UpdateControlSize();
                UpdateGrids();
                UpdateFrame();
                UpdateZones();
                UpdateAllItemsGeometry();
            }
        }

        private void UpdateAllItemsGeometry()
        {
            foreach (IDrawingItemRenderer renderer in itemRenderers.Select(i => i.Item2))
            {
                // The true argument asks each renderer for a full geometry update; the meaning of
                // the flag is defined in the renderer.
                renderer.OnGeometryChanged(true);
            }
        }

        /// <summary>
        /// A public handler for page-collection changes reported elsewhere; only "Pages" affects
        /// the zones, which depend on the other pages.
        /// </summary>
        public void OtherPagePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Pages")
            {
                UpdateZones();
            }
        }

        /// <summary>
        /// Reads page, so it must run only while a page is set, which holds because the option
        /// handler is subscribed only then.
        /// </summary>
        private void UpdateFrame()
        {
            frame.Width = page.SheetProperties.Size.Width;
            frame.Height = page.SheetProperties.Size.Height;
            frame.InvalidateVisual();
        }

        private void Document_DocumentOptionsChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateFrame();
            UpdateGrids();
            UpdateZones();
            UpdateBorder();
        }

        public IDrawingDocumentRenderer ParentDocumentControl { get; set; }

        public FrameworkElement Control => this;

        /// <summary>
        /// Returns null for a null item or for an item without a renderer on this page, so callers
        /// can ask about items from any page.
        /// </summary>
        public IDrawingItemRenderer GetItemRenderer(DrawingDocumentItem item)
        {
            if (item == null)
            {
                return null;
            }

            if (!itemRenderersDictionary.TryGetValue(item, out var node))
            {
                return null;
            }

            return node.Value.Item2;
        }

        public bool DocumentInitialized { get; private set; }

        /// <summary>
        /// Runs once: renderers present at the first call are notified, and later calls return
        /// early.
        /// </summary>
        public void OnDocumentInitialized()
        {
            if (DocumentInitialized)
            {
                return;
            }

            foreach (IDrawingItemRenderer renderer in itemRenderers.Select(i => i.Item2))
            {
                renderer.OnDocumentInitialized();
            }

            DocumentInitialized = true;
        }

        private IDrawingItemRenderer CreateItemRenderer(DrawingDocumentItem item)
        {
            return drawingItemRendererFactory.CreateRendererForDrawingItem(item, this);
        }

        /// <summary>
        /// Duplicate adds are ignored. A new renderer is appended to the list and indexed, and
        /// boards get the shared DirectX helper before being positioned. Its control is added last,
        /// above every overlay in Children, and finally listeners are notified.
        /// </summary>
        private void AddItemRenderer(DrawingDocumentItem item)
        {
            if (itemRenderersDictionary.ContainsKey(item))
            {
                return;
            }

            IDrawingItemRenderer renderer = CreateItemRenderer(item);
            var node = new LinkedListNode<Tuple<DrawingDocumentItem, IDrawingItemRenderer>>(
                Tuple.Create(item, renderer));
            itemRenderers.AddLast(node);
            itemRenderersDictionary.Add(item, node);

            if (renderer is BoardViewRendererBase board)
            {
                AddBoard(board);
            }

            // The position is applied before the control enters Children, so the control never
            // appears at the canvas origin first.
            UpdateRendererControlLocation(renderer);

            renderer.ControlLocationChanged += ItemRenderer_ControlLocationChanged;
            renderer.ControlPointsChanged += ItemRenderer_ControlPointsChanged;
            Children.Add(renderer.Control);
            renderer.OnAddedToPage();
            OnRendererAdded?.Invoke(this, item, renderer);
        }

        /// <summary>
        /// Undoes AddItemRenderer in reverse order. The renderer is disposed before
        /// OnRendererRemoved is raised, so handlers receive a disposed renderer and should only use
        /// it as a key.
        /// </summary>
        private void RemoveItemRenderer(DrawingDocumentItem item)
        {
            if (!itemRenderersDictionary.TryGetValue(item, out var node))
            {
                return;
            }

            IDrawingItemRenderer renderer = node.Value.Item2;

            if (renderer is BoardViewRendererBase board)
            {
                RemoveBoard(board);
            }

            // The node is removed only after the dictionary entry is removed, keeping both
            // collections in step.
            if (itemRenderersDictionary.Remove(item))
                itemRenderers.Remove(node);

            renderer.ControlLocationChanged -= ItemRenderer_ControlLocationChanged;
            renderer.ControlPointsChanged -= ItemRenderer_ControlPointsChanged;
            Children.Remove(renderer.Control);
            renderer.OnRemovedFromPage();
            renderer.Dispose();
            OnRendererRemoved?.Invoke(this, item, renderer);
        }

        /// <summary>
        /// Destroys the DirectX host before display settings change; HandleDisplaySettingsChanged
        /// builds a new one and marks every DirectX drawing as stale.
        /// </summary>
        public void HandleDisplaySettingsChanging()
        {
            DestroyDXImage();
            UpdateLayout();
        }
        
        public void HandleDisplaySettingsChanged()
        {
            CreateDXImage();
            InvalidateAllDX();
        }

        /// <summary>
        /// A lazy iterator over itemRenderers; it is consumed while the matching renderers are
        /// notified.
        /// </summary>
        private IEnumerable<IDrawingItemRenderer> GetItemsSnappedToTarget(int targetId)
        {
            foreach (var item in itemRenderers)
            {
                if (item.Item2.IsSnappedToItem(targetId))
                {
                    yield return item.Item2;
                }
            }
        }

        /// <summary>
        /// Every renderer snapped to the changed item recomputes its geometry and raises
        /// control-point changes for its own item. The DirectX image then redraws.
        /// </summary>
        private void UpdateItemsSnappedToTarget(int targetId)
        {
            foreach (var renderer in GetItemsSnappedToTarget(targetId))
            {
                renderer.OnSnappingTargetGeometryChanged();
                renderer.DrawingItem.OnControlPointsChanged();
            }

            OnBoardChanged();
        }

        private void ItemRenderer_ControlPointsChanged(object sender, EventArgs e)
        {
            var renderer = (IDrawingItemRenderer)sender;
            UpdateItemsSnappedToTarget(renderer.DrawingItem.Id);
        }

        private void ClearItemRenderers()
        {
            // Item keys are copied to an array first, because RemoveItemRenderer changes both
            // collections while the loop runs.
            foreach (var item in itemRenderers.Select(i => i.Item1).ToArray())
            {
                RemoveItemRenderer(item);
            }
        }

        private void AddRenderersForItems(IEnumerable<DrawingDocumentItem> items)
        {
            foreach (DrawingDocumentItem item in items)
            {
                AddItemRenderer(item);
            }
        }

        private void ItemRenderer_ControlLocationChanged(object sender, EventArgs e)
        {
            var renderer = (IDrawingItemRenderer)sender;
            UpdateRendererControlLocation(renderer);

            // An item may own several selection overlays, for example one per board overlay, and
            // all of them follow the renderer.
            if (selectionControls.TryGetValue(renderer.DrawingItem, out var controls))
            {
                foreach (var selectionControl in controls)
                {
                    UpdateSelectionControlLocation(selectionControl);
                }
            }

            // The snapping overlay is redrawn only when it contains this exact renderer.
            if (primitiveSnappingControl.ItemRenderers.FirstOrDefault(ir => ir == renderer) != null)
            {
                primitiveSnappingControl.InvalidateVisual();
            }

            UpdateItemsSnappedToTarget(renderer.DrawingItem.Id);
        }

        private void UpdateRendererControlLocation(IDrawingItemRenderer renderer)
        {
            FrameworkElement control = renderer.Control;
            Point controlLocation = renderer.ControlLocation;
            SetLeft(control, controlLocation.X);
            SetTop(control, controlLocation.Y);
        }

        private void DocumentItem_Removing(object sender, DrawingDocumentItemEventArgs e)
        {
            // The document raises item events for all pages; only items on this page are handled.
            if (e.Item.Page == Page)
            {
                RemoveItemRenderer(e.Item);
            }
        }

        private void DocumentItem_Added(object sender, DrawingDocumentItemEventArgs e)
        {
            if (e.Item.Page == Page)
            {
                AddItemRenderer(e.Item);
            }
        }

        private void UpdateControlSize()
        {
            // The canvas takes the sheet size; the border follows through OnRenderSizeChanged.
            Width = page.SheetProperties.Size.Width;
            Height = page.SheetProperties.Size.Height;
            Matrix = GetMatrix();
        }

        private void CreateBorder()
        {
            border = new Border();
            border.BorderBrush = Brushes.Black;
            border.BorderThickness = new Thickness(0.5);
            // The constructor runs before any page is set, so page is null here and the background
            // starts white until UpdateBorder applies the sheet color.
            border.Background = new SolidColorBrush(page?.Document.DocumentOptions.SheetColor ?? Colors.White);
            // Not hit-testable, so clicks on the sheet reach the canvas and the items rather than
            // the border.
            border.IsHitTestVisible = false;
            Children.Insert(0, border);
        }

        private void UpdateBorder()
        {
            border.Background = new SolidColorBrush(page.Document.DocumentOptions.SheetColor);
        }

        private void CreateGridCursor()
        {
            gridCursor = new GridCursor(this);
            componentCompositionService.SatisfyImportsOnce(gridCursor);
            // Index 4 is directly above the frame, which at this point is the top child.
            Children.Insert(4, gridCursor);
        }

        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
        {
            base.OnRenderSizeChanged(sizeInfo);
            // Keeps the sheet border the same size as the canvas whenever the layout size changes.
            border.Width = sizeInfo.NewSize.Width;
            border.Height = sizeInfo.NewSize.Height;
        }

        public void ExportToPdf(PdfDocument document)
        {
            var pdfPage = document.AddPage();
            // The sheet size is converted by the measurement service into PDF points for the new
            // page.
            pdfPage.Width = XUnit.FromPoint(measurementUnitsService.PointsToPdf(page.SheetProperties.Size.Width));
            pdfPage.Height = XUnit.FromPoint(measurementUnitsService.PointsToPdf(page.SheetProperties.Size.Height));
            using (XGraphics graphics = XGraphics.FromPdfPage(pdfPage))
            {
                frame.RenderToPdf(graphics);
                zoneControl.RenderToPdf(graphics);

                // Renderers that DirectX can draw go first and the others second, so in the PDF
                // the others lie on top. Within each group the insertion order is kept.
                foreach (var renderer in itemRenderers.Select(x => x.Item2).Where(x => x.CanRenderedByDirectX()))
                {
                    renderer.RenderToPdf(graphics);
                }

                foreach (var renderer in itemRenderers.Select(x => x.Item2).Where(x => !x.CanRenderedByDirectX()))
                {
                    renderer.RenderToPdf(graphics);
                }
            }
        }

        public void RenderToWrapper(DrawingContextWrapper drawingContext)
        {
            // Frame and zones first, then every renderer in insertion order, with no split by
            // DirectX capability.
            frame.Render(drawingContext);
            zoneControl.Render(drawingContext);

            foreach (var item in itemRenderers)
            {
                item.Item2.RenderToWrapper(drawingContext);
            }
        }

        private void DrawUnlicencedWatermarkToPdfPage(XGraphics graphics)
        {
            Size size = Page.SheetProperties.Size;
            // Draws through the same wrapper type used by RenderToWrapper, here backed by the PDF
            // graphics.
            var dc = DrawingContextWrapper.Create(graphics, componentCompositionService);

            FontStyle fontStyle = new FontStyle
            {
                FamilyName = "Arial",
                Size = 50
            };
            var color = Color.FromArgb(128, 128, 128, 128);
            var text = textCachingService.GetFormattedText("Melnotro Designer", fontStyle, color,
                PcbDrawing.Contracts.HorizontalAlignment.Left);
            double dx = text.Width;
            double dy = text.Width;
            // The tiling starts half a step before the origin and stops a full step past each
            // edge, so the rotated copies also cover the sheet borders; the step on both axes is
            // the measured text width.
            for (double x = -dx / 2; x < size.Width + dx; x += dx)
            {
                for (double y = -dy / 2; y < size.Height + dy; y += dy)
                {
                    using (dc.PushTranslateTransform(x, y))
                    {
                        // Each copy is drawn at its tile position and then turned 45 degrees; the
                        // using blocks pop both transforms before the next copy.
                        using (dc.PushRotateTransform(-45))
                        {
                            dc.DrawText(
                                "Melnotro Designer",
                                new Point(),
                                fontStyle,
                                color,
                                PcbDrawing.Contracts.HorizontalAlignment.Left,
                                PcbDrawing.Contracts.VerticalAlignment.Top
                            );
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Builds one overlay for the item's own renderer, plus one per owned board overlay that
        /// has a board renderer; each of those is limited to that single overlay. Items without a
        /// renderer on this page are ignored.
        /// </summary>
        public void AddSelectionControlForItem(DrawingDocumentItem item)
        {
            IDrawingItemRenderer renderer = GetItemRenderer(item);

            if (renderer == null)
            {
                return;
            }

            List<DrawingItemSelectionControl> controls = new List<DrawingItemSelectionControl>();
            controls.Add(AddSelectionControlForItem(renderer, null));

            if (renderer.OwnedBoardViewOverlays.Any())
            {
                foreach (var overlay in renderer.OwnedBoardViewOverlays)
                {
                    if (overlay.BoardRenderer != null)
                    {
                        controls.Add(AddSelectionControlForItem(overlay.BoardRenderer, new IBoardViewOverlay[]{overlay}));
                    }
                }
            }

            // The entry is replaced, so RemoveSelectionControlForItem later removes only the
            // controls recorded by the latest call.
            selectionControls[renderer.DrawingItem] = controls.ToArray();
        }

        private DrawingItemSelectionControl AddSelectionControlForItem(IDrawingItemRenderer renderer, IBoardViewOverlay[] overlaysOnly)
        {
            // The overlay goes to the page control that owns the renderer, which for a board
            // renderer of an overlay may not be this page, so positioning uses that page's Canvas.
            DocumentPageControl pageControl = (DocumentPageControl)renderer.PageRenderer.Control;
            DrawingItemSelectionControl selectionControl = new DrawingItemSelectionControl {PageControl = pageControl, OverlaysOnly = overlaysOnly};
            componentCompositionService.SatisfyImportsOnce(selectionControl);
            selectionControl.ItemRenderer = renderer;
            pageControl.Children.Add(selectionControl);
            UpdateSelectionControlLocation(selectionControl);
            return selectionControl;
        }

        public void AddSelectionControlForRenderItem(IRenderItem renderItem)
        {
            // As with item overlays, the control is added to the page of the render item's own
            // renderer, while the lookup entry is kept here.
            DocumentPageControl pageControl = (DocumentPageControl)renderItem.GetDrawingItemRenderer().PageRenderer.Control;
            RenderItemSelectionControl itemSelectionControl = new RenderItemSelectionControl(renderItem, uiService, componentCompositionService);
            pageControl.Children.Add(itemSelectionControl);
            renderItemSelectionControls[renderItem.Item] = itemSelectionControl;
        }

        /// <summary>
        /// The control is removed from whichever panel holds it, disposed, and then forgotten;
        /// unknown items are ignored.
        /// </summary>
        public void RemoveSelectionControlForRenderItem(IElementItem elementItem)
        {
            if (!this.renderItemSelectionControls.TryGetValue(elementItem, out var itemSelectionControl))
            {
                return;
            }
            (itemSelectionControl.Parent as Panel)?.Children.Remove(itemSelectionControl);
            itemSelectionControl.Dispose();
            this.renderItemSelectionControls.Remove(elementItem);
        }

        public bool HasRenderQueue()
        {
            // True as soon as any renderer reports queued rendering work.
            foreach (var renderer in itemRenderersDictionary.Values.Select(node => node.Value.Item2))
            {
                if (renderer.HasRenderQueue())
                {
                    return true;
                }        
            }
            return false;
        }

        public void AddCustomControl(UIElement control)
        {
            // Custom controls get their imports before they join the canvas.
            componentCompositionService.SatisfyImportsOnce(control);
            Children.Add(control);
        }

        /// <summary>
        /// Does nothing while boundary snapping is off. Each drawing item gets at most one renderer
        /// in the snapping overlay, and the overlay is shown once it has any.
        /// </summary>
        public void AddSnappingControlForItem(DrawingDocumentItem item)
        {
            if (!primitiveAlignmentService.SnappingToBoundariesEnabled(Document.DocumentOptions))
            {
                return;
            }

            IDrawingItemRenderer renderer = GetItemRenderer(item);

            if (primitiveSnappingControl.ItemRenderers.FirstOrDefault(ir => ir.DrawingItem == item) == null)
            {
                primitiveSnappingControl.AddItemRenderer(renderer);
            }

            UpdatePrimitiveSnappingControlVisibilty();
        }

        private void UpdateSelectionControlLocation(DrawingItemSelectionControl control)
        {
            SetLeft(control, control.ItemRenderer.ControlLocation.X);
            SetTop(control, control.ItemRenderer.ControlLocation.Y);
        }

        /// <summary>
        /// Each overlay is detached from its renderer before leaving its panel, which need not be
        /// this canvas.
        /// </summary>
        public void RemoveSelectionControlForItem(DrawingDocumentItem item)
        {
            if (!selectionControls.TryGetValue(item, out var controls))
                return;
            foreach (DrawingItemSelectionControl selectionControl in controls)
            {
                selectionControl.ItemRenderer = null;
                (selectionControl.Parent as Panel)?.Children.Remove(selectionControl);
            }

            selectionControls.Remove(item);
        }

        public void RemoveCustomControl(UIElement control)
        {
            Children.Remove(control);
        }

        public void RemoveSnappingControlForItem(DrawingDocumentItem item)
        {
            // Matching is by drawing item, as in AddSnappingControlForItem; the overlay is hidden
            // again once it has no renderers left.
            IDrawingItemRenderer renderer = primitiveSnappingControl.ItemRenderers.FirstOrDefault(ir => ir.DrawingItem == item);

            if (renderer == null)
            {
                return;
            }

            primitiveSnappingControl.RemoveItemRenderer(renderer);
            UpdatePrimitiveSnappingControlVisibilty();
        }

        /// <summary>
        /// Shows the point-snapping overlay and stores the filter that decides which items it may
        /// snap to; the visibility flag prevents adding the same child twice.
        /// </summary>
        public void AddSnappingControlForPoint(Func<DrawingDocumentItem, bool> checkPrimitiveFunction)
        {
            if (!primitiveAlignmentService.SnappingToBoundariesEnabled(Document.DocumentOptions))
            {
                return;
            }

            if (!pointSnappingControlVisible)
            {
                Children.Add(pointSnappingControl);
                pointSnappingControlVisible = true;
            }

            pointSnappingControl.CheckPrimitiveFunction = checkPrimitiveFunction;
        }

        public void RemoveSnappingControlForPoint()
        {
            if (pointSnappingControlVisible)
            {
                Children.Remove(pointSnappingControl);
                pointSnappingControlVisible = false;
            }

            // The filter is cleared even when the overlay was not shown.
            pointSnappingControl.CheckPrimitiveFunction = null;
        }

        /// <summary>
        /// Always removes point snapping. Disabling removes the primitive overlay; enabling adds it
        /// only if it has renderers and is not already a child.
        /// </summary>
        public void UpdateSnappingControl(bool enabled)
        {  
            RemoveSnappingControlForPoint();   
            UpdatePrimitiveSnappingControlVisibilty(!enabled, enabled && primitiveSnappingControl.ItemRenderers.Any() &&
                                                              !Children.Contains(primitiveSnappingControl));
        }

        private void UpdatePrimitiveSnappingControlVisibilty()
        {
            // Keeps the rule that the primitive overlay is in Children exactly when it has
            // renderers: shown and empty means remove, hidden and non-empty means add.
            var visible = Children.Contains(primitiveSnappingControl);
            UpdatePrimitiveSnappingControlVisibilty(visible && !primitiveSnappingControl.ItemRenderers.Any(),
                !visible && primitiveSnappingControl.ItemRenderers.Any());
        }

        private void UpdatePrimitiveSnappingControlVisibilty(bool remove, bool add)
        {
            // Removal wins when both flags are set.
            if (remove)
            {
                Children.Remove(primitiveSnappingControl);
                return;
            }
            if (add)
            {
                Children.Add(primitiveSnappingControl);
            }
        }

        public void OnZoomLevelChanged()
        {
            double zoomLevel = ParentDocumentControl.ZoomLevel;

            // Every renderer, every selection overlay and every comments-thread renderer is
            // refreshed for the new scale, followed by the grids.
            foreach (var node in itemRenderers)
            {
                node.Item2.OnScaleChanged(zoomLevel);
            }

            foreach (var selectionControls in this.selectionControls.Values)
            {
                foreach (var selectionControl in selectionControls)
                {
                    selectionControl.InvalidateVisual();
                }
            }

            foreach (var selectionControl in renderItemSelectionControls.Values)
            {
                selectionControl.InvalidateVisual();
            }

            foreach (var renderer in itemRenderers.Where(x => x.Item1.ItemType == DrawingDocumentItemType.CommentsThread)
                .Select(x => x.Item2))
            {
                renderer.Invalidate(); 
            }

            UpdateGrids();
        }

        private void UpdateZones()
        {
			zoneControl.InvalidateVisual();
        }

        private void UpdateGrids()
        {
            // Guards against a call before both grids exist.
            if (microGrid == null || macroGrid == null)
                return;

            double ZoomLevel = ParentDocumentControl.ZoomLevel;
            if (!Page.Document.DocumentOptions.GridVisible)
            {
                microGrid.Visibility = Visibility.Collapsed;
                macroGrid.Visibility = Visibility.Collapsed;
            }
            else
            {
                microGrid.Visibility = Visibility.Visible;
                macroGrid.Visibility = Visibility.Visible;
                macroGrid.Invalidate();

                // The fine grid is hidden when one grid step at the current zoom is smaller than
                // the multiplier. With GridSize 5 and multiplier 4, zoom 0.5 gives 2.5 and hides
                // it, while zoom 1 gives 5 and shows it.
                if (Document.DocumentOptions.GridSize * ZoomLevel < Document.DocumentOptions.GridMultiplier)
                {
                    microGrid.Visibility = Visibility.Collapsed;
                }
                else
                {
                    microGrid.Visibility = Visibility.Visible;
                    microGrid.Invalidate();
                }
            }
            // The grids are drawn by the DirectX host, so their change needs a new DirectX frame;
            // without a host nothing is requested.
            DxImage?.NeedRender();
        }

        /// <summary>
        /// Checks renderers in insertion order and returns the snap whose position is closest to
        /// the point, together with its renderer and result. Null is returned when none qualifies,
        /// and on equal distance the earlier renderer wins.
        /// </summary>
        public DrawingSnapPrimitive GetClosestSnap(Point pointOnPage, double snapDistance, Func<DrawingDocumentItem, bool> itemFilter, Func<DrawingDocumentItem, DrawingSnapPrimitive, bool> snapFilter, Func<DrawingSnapPrimitive, int> snapPriority, out IDrawingItemRenderer renderer, out ItemRendererSnapProviderResult snapResult)
        {
            double minDistance = double.MaxValue;
            DrawingSnapPrimitive closestSnap = null;
            renderer = null;
            snapResult = null;

            // Holding either Shift key passes snap mode to every renderer's snap search.
            bool isSnapMode = Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift);

            foreach (var item in itemRenderers.Select(i=>i.Item2))
            {
                if (itemFilter != null && !itemFilter(item.DrawingItem))
                {
                    continue;
                }

                // Copied to a local so the snap filter lambda refers to this renderer's item.
                DrawingDocumentItem itemInSnapFilter = item.DrawingItem;

                Rect snapBounds = item.GetSnapBounds();
                // Inflate grows each side by the given amount, so snap bounds of (0,0,10,10) with
                // snapDistance 3 become (-6,-6,22,22), and a point at (14,5) still reaches the
                // renderer's own search.
                snapBounds.Inflate(snapDistance * 2, snapDistance * 2);
                if (!snapBounds.Contains(pointOnPage))
                {
                    continue;
                }

                var closestSnapResult = item.GetClosestSnap(pointOnPage, snapDistance, p => snapFilter == null || snapFilter(itemInSnapFilter, p), snapPriority, isSnapMode, out var extension);

                if (closestSnapResult == null)
                {
                    continue;
                }

                // Squared distances are compared directly, which orders candidates the same as
                // real distances without a square root.
                var distance = (pointOnPage.ToVector() - extension.SnapPosition).LengthSquared;

                var closestPrimitive = closestSnapResult;
                if (distance < minDistance)
                {
                    minDistance = distance;
                    closestSnap = closestPrimitive;
                    renderer = item;
                    snapResult = new ItemRendererSnapProviderResult(extension.SnapPosition, extension.ExtendedResult, renderer);
                }
            }
            return closestSnap;
        }

        private void UpdateGridCursor()
        {
            if (needGridCursor)
            {
                gridCursor.Location = ParentDocumentControl.OwnerUI.Editing.SnapPositionNotificator.Position
                    .ToWindowsPoint();
                // The snappable area is the sheet minus its margins; for a width of 600 with
                // margins left 20 and right 30, X runs from 20 to 570.
                Rect rect = new Rect(new Point(Page.SheetProperties.Margin.Left, Page.SheetProperties.Margin.Top),
                    new Size(Width - Page.SheetProperties.Margin.Left - Page.SheetProperties.Margin.Right,
                        Height - Page.SheetProperties.Margin.Top - Page.SheetProperties.Margin.Bottom));

                // Shown only when grid and snapping are both on, the snap position lies inside the
                // margins, and the current snap did not come from an item, so item snaps do not
                // also show a grid mark.
                gridCursor.Visible = Page.Document.DocumentOptions.GridVisible &&
                                     Page.Document.DocumentOptions.SnapEnabled &&
                                     rect.Contains(gridCursor.Location) &&
                                     !(ParentDocumentControl.OwnerUI.Editing.SnapPositionNotificator.GetTagAsSnapManagerPositionResult()?.SnapProvider is ItemSnapProvider);
                gridCursor.GridSize = Page.Document.DocumentOptions.GridSize;
            }
            else
            {
                gridCursor.Visible = false;
            }

            gridCursor.InvalidateVisual();
        }

        /// <summary>
        /// Both Hide and Show change nothing when the state already matches, and otherwise refresh
        /// the cursor once.
        /// </summary>
        public void HideGridCursor()
        {
            if (needGridCursor)
            {
                needGridCursor = false;
                UpdateGridCursor();
            }
        }

        public void ShowGridCursor()
        {
            if (!needGridCursor)
            {
                needGridCursor = true;
                UpdateGridCursor();
            }
        }

        //DirectX 

        //Свойство с аллокацией оболочки DirectX рисовальщика
        public D3DImageHost DxImage {get; private set;}

        private void CreateDXImage() 
        {
            // With no UI, or without DirectX, DxImage stays null, and every DirectX method here
            // returns early on that null.
            if (uiService.NoUiMode)
            {
                return;
            }

            if (!D3DImage11.DirectXAvailable)
            {
                return;
            }

            // The host calls OnRender to draw a frame and OnTick on every tick, where size and
            // helper changes are handled.
            DxImage = new D3DImageHost(OnRender, OnTick);
            Children.Add(DxImage);
            // Visibility and size changes both lead to OnBoardChanged, which requests a frame and
            // repositions the image.
            IsVisibleChanged += OnVisibleChanged;
            SizeChanged += OnSizeChanged;
        }

        private void OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            OnBoardChanged();
        }

        private void OnVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            OnBoardChanged();
        }

        /// <summary>
        /// Safe to call twice: the second call finds DxImage null. The image is hidden before it is
        /// destroyed, and the handlers added by CreateDXImage are removed with it.
        /// </summary>
        private void DestroyDXImage()
        {
            if (DxImage != null)
            {
                DxImage.Visibility = Visibility.Hidden;
                DxImage.DestroySelf(this);
                DxImage = null;

                IsVisibleChanged -= OnVisibleChanged;
                SizeChanged -= OnSizeChanged;
              
            }
        }

        /// <summary>
        /// Screen rectangles, in order: the parent overlay host's area, the whole canvas, and their
        /// intersection, which is null when they do not overlap.
        /// </summary>
        private Rect availScreenRect;
        private Rect idealScreenRect;
        private Rect? realScreenRect;

        //Позиционирует картинку и обновляет физический размер
        private void UpdateDXSize()
        {
            if (DxImage == null)
            {
                return;
            }

            // Cleared first, so a hidden or off-screen canvas leaves no stale visible area for the
            // render code.
            realScreenRect = null;
            
            availScreenRect = GetParentOverlayScreenRect();
            
            // An invisible canvas only stops rendering; the image keeps its visibility and
            // position.
            if(!IsVisible)
            {
                this.DxImage.CanRender = false;
                return;
            }
            idealScreenRect = GetIdealScreenRect();
            realScreenRect = GetRealScreenRect(availScreenRect, idealScreenRect);
            // When the canvas is entirely outside the overlay area, the image is hidden and
            // rendering is stopped.
            if (!realScreenRect.HasValue)
            {
                if (DxImage.Visibility == Visibility.Visible)
                {
                    DxImage.Visibility = Visibility.Hidden;
                }
                DxImage.CanRender = false;
                return;
            }
            DxImage.CanRender = true;

            if (DxImage.Visibility == Visibility.Hidden)
            {
                DxImage.Visibility = Visibility.Visible;
            }

            //1 Смещение из экранных координат в координаты видимой области канваса
            Point l1realScreenRect = this.PointFromScreen(new Point((float)realScreenRect.Value.X, (float)realScreenRect.Value.Y));

            // The image's top-left is placed at the visible corner of the canvas.
            SetDXImgPosition(l1realScreenRect.X, l1realScreenRect.Y);

            //2 Задаем размеры с усечением по видимой области канваса

            //Соответствие экранных -> канвасных координат с учетом усечений
            Point canvasTopLeftClipped = this.PointFromScreen(new Point(0, 0));

            // The difference of two converted screen points gives the overlay area's size in
            // canvas units, since the screen origin cancels out.
            Point canvasBottomRightClipped = this.PointFromScreen(new Point(availScreenRect.Width, availScreenRect.Height));

            
            DxImage.SetImageSize(canvasBottomRightClipped.X - canvasTopLeftClipped.X, canvasBottomRightClipped.Y - canvasTopLeftClipped.Y);
            // Pixel size is the overlay size truncated after adding 0.25, so 799.8 becomes 800
            // while 799.7 becomes 799. The last argument is true when the host's helper differs
            // from the one last seen by OnTick.
            DxImage.SetPixelSize((int)(availScreenRect.Width + 0.25), (int)(availScreenRect.Height + 0.25), dxhelper != DxImage.DXHelper);
            
        }

        /// <summary>
        /// Start at double.MinValue so the first SetDXImgPosition call always applies.
        /// </summary>
        private double dximgCachedPosLeft = double.MinValue;
        private double dximgCachedPosTop = double.MinValue;
        private void SetDXImgPosition(double left, double top)
        {
            // Skips the layout update when the summed move on both axes is below 0.0001.
            if (Math.Abs(Math.Abs(dximgCachedPosLeft - left) + Math.Abs(dximgCachedPosTop - top)) < 0.0001)
            {
                return;
            }
            dximgCachedPosLeft = left;
            dximgCachedPosTop = top;
            SetLeft(DxImage, left);
            SetTop(DxImage, top);
        }

        private Rect GetIdealScreenRect()
        {
            // The canvas corners in screen pixels give its full on-screen extent, including any
            // part outside the overlay.
            Point leftTop = PointToScreen(new Point(0.0, 0.0));
            Point rightBottom = PointToScreen(new Point(1.0 * ActualWidth, 1.0 * ActualHeight));
            return new Rect(1.0 * leftTop.X, 1.0 * leftTop.Y, 1.0 * (rightBottom.X - leftTop.X), 1.0 * (rightBottom.Y - leftTop.Y));
        }
        //GetRealScreenRect() == GetIdealScreenRect ∩ GetParentOverlayScreenRect() 
        private Rect? GetRealScreenRect(Rect availScreenRect, Rect idealScreenRect)
        {
            // Intersects the two rectangles. With the available area (0,0,1000,800) and the ideal
            // area (900,700,400,300), the corners are (900,700) and (1000,800), giving
            // (900,700,100,100).
            Point aleft = new Point(Math.Max(availScreenRect.Left, idealScreenRect.Left), Math.Max(availScreenRect.Top, idealScreenRect.Top));
            Point abottom = new Point(Math.Min(availScreenRect.Right, idealScreenRect.Right), Math.Min(availScreenRect.Bottom, idealScreenRect.Bottom));
            double rx = abottom.X-aleft.X;
            double ry = abottom.Y - aleft.Y;
            // A negative width or height means no overlap; rectangles that only touch give an
            // empty rectangle rather than null.
            if(rx<0)
            {
                return null;
            }
            if(ry<0)
            {
                return null;
            }
            return new Rect(aleft.X,aleft.Y,rx,ry);
        }

        private ElementHostOverlayControl parentOVCcached;
        //Возвращает размер и верхний левый угол родительского оверлей-контрола в экранных координатах
        private Rect GetParentOverlayScreenRect()
        {
            if (parentOVCcached == null)
            {
                // The first parent found is cached and reused on every later call.
                parentOVCcached = DirectXHelper.Utils.Common.FindParent<ElementHostOverlayControl>(this);
            }
            
            if(parentOVCcached==null)
            {
                // Without an overlay host, a 1x1 area at the screen origin is used.
                return new Rect(0,0,1,1);
            }
            Rect parentOVCRect = parentOVCcached.GetMainWindowRect();
            Point parentOVCleftTop = parentOVCcached.PointToScreen(new Point(0, 0));
            return new Rect(parentOVCleftTop.X, parentOVCleftTop.Y, parentOVCRect.Width, parentOVCRect.Height);
        }
        //Добавляет доску
        private void AddBoard(BoardViewRendererBase board)
        {
            if (DxImage == null)
            {
                return;
            }

            // A board draws its meshes with the helper of this page's image host.
            board.SetDxHelper(this.DxImage.DXHelper);
            OnBoardChanged();
        }

        //Удаляет доску
        private void RemoveBoard(BoardViewRendererBase board)
        {
            if (DxImage == null)
            {
                return;
            }
            
            // Removing a board only needs a new frame without its meshes.
            OnBoardChanged();
        }

        public void OnBoardChanged()
        {
            if (DxImage == null)
            {
                return;
            }
            DxImage.NeedRender();
            // The image is resized only while the helper is unchanged since the last tick, or
            // before the first tick; after a helper change OnTick handles resizing and
            // invalidation.
            if ((dxhelper == null || dxhelper == DxImage.DXHelper))
            {
                UpdateDXSize();
            }
        }
        /// <summary>
        /// The DirectX helper seen on the previous tick; null until the first tick.
        /// </summary>
        DXHelper dxhelper;

        private void OnTick()
        {
            //Размер содержащей грани области видимости
            UpdateDXSize();
            
            // A replaced helper means the resources built for the old one must be recreated:
            // everything is invalidated, this frame is skipped, and a new frame is requested.
            // CanRender is turned back on by UpdateDXSize on the next tick.
            if (dxhelper != null && dxhelper != DxImage.DXHelper)
            {
                InvalidateAllDX();
                this.DxImage.CanRender = false;
                DxImage.NeedRender();
                dxhelper = DxImage.DXHelper;
                return;
            }
            dxhelper = DxImage.DXHelper; //контекст DXHelper, связанный с битмапом. Если контекст изменить, многое придется перетолковать
        }

        /// <summary>
        /// Highest render time so far; only a new maximum is logged.
        /// </summary>
        long maxRenderTime = 0;
        private void OnRender()
        {
            Stopwatch sw = Stopwatch.StartNew();
            // Shared by the grids and every board layer: the depth buffer is cleared before a
            // layer only if something was drawn since the last clear, so each layer depth-tests on
            // its own without clearing empty runs again.
            bool needClearDepth = true;
            // Grids are drawn first, the fine one and then the coarse one, and the boards follow
            // in insertion order.
            RenderGrid(microGrid, ref needClearDepth);
            RenderGrid(macroGrid, ref needClearDepth);
            foreach (BoardViewRendererBase renderer in GetBoardRenderers())
            {
                DXRenderingContext context = renderer.DirectXRenderingContext;
                if (context != null)
                {
                    
                    // With an edit-time scale correction, the culling below is skipped for the
                    // whole board and its meshes, and colors get half correction instead of none.
                    bool boardHasEdittimeScaleCorrection = renderer.HaveEditTimeScaleDelta();
                    //realScreenRect - это размеры Overay-контрола
                    //Screen -> Control -> Board

                    Rect realPointRect = new Rect(
                        renderer.ScreenPointToCanvasPoint(realScreenRect.Value.TopLeft), 
                        renderer.ScreenPointToCanvasPoint(realScreenRect.Value.BottomRight));
                    // The visible screen area is mapped into the board's canvas coordinates and
                    // compared with the board's bounds, so boards outside the view are skipped.
                    if (boardHasEdittimeScaleCorrection || context.BoundRect.IsVisible(realPointRect))
                    {
                        foreach (DXRenderingLayerContext layerContext in context.Layers)
                        {
                            // Transforms and world constants are set again for each layer, since
                            // each layer brings its own depth value and line styles.
                            SetTransforms(renderer, context.BoundRect, renderer.GetEditTimeScaleCorrection());
                            DxImage.DXHelper.WorldParams.SetWorldDepth(layerContext.CurrentZValue);
                            DxImage.DXHelper.WorldParams.SetColorCorrection(boardHasEdittimeScaleCorrection ? DirectXHelper.Meshes.WorldConstants.ColorCorrectionHalf : DirectXHelper.Meshes.WorldConstants.ColorCorrectionZero);
                            DxImage.DXHelper.UpdateWorldConstants();
                            DxImage.DXHelper.LinesShader.SetConstants(context.LineStylesConstantBuffer);
                                                       
                            if (needClearDepth)
                            {
                                DxImage.ClearDepth();
                                needClearDepth = false;
                            }

                            // Stencil meshes of the layer are drawn before its visible meshes, so
                            // they can mask them.
                            DrawStencilMeshes(layerContext, boardHasEdittimeScaleCorrection, ref realPointRect, ref needClearDepth);

                            DrawVisibleMeshes(layerContext, boardHasEdittimeScaleCorrection, ref realPointRect, ref needClearDepth);
                        }
                    }
                }
            }
            sw.Stop();

            if (sw.ElapsedMilliseconds > maxRenderTime)
            {
                maxRenderTime = sw.ElapsedMilliseconds;
                this.ParentDocumentControl.OwnerUI.LogPerformance(null, "DirectX page rendering", maxRenderTime);
            }


        }

        private void DrawVisibleMeshes(DXRenderingLayerContext context, bool boardHasEdittimeScaleCorrection, ref Rect realPointRect, ref bool needClearDepth)
        {
            foreach (MeshHelper mesh in context.MCollectionForVisibles.CollectedMeshHelpers)
            {
                // Meshes whose bounds are outside the visible area are skipped unless culling is
                // bypassed; any mesh drawn requests a depth clear before the next layer.
                if (!(boardHasEdittimeScaleCorrection || mesh.Mesh.BoundRect.IsVisible(realPointRect)))
                {
                    continue;
                }
                mesh.Draw();
                needClearDepth = true;
            }
        }

        private void DrawStencilMeshes(DXRenderingLayerContext context, bool boardHasEdittimeScaleCorrection, ref Rect realPointRect, ref bool needClearDepth)
        {
            List<MeshHelper> stencilMeshes = context.MCollectionForStencils.CollectedMeshHelpers;
            bool stencilWritten = false;
            // Each layer with stencil meshes raises the stencil value, so its mask is distinct
            // from earlier layers, and writes its meshes into the stencil. The visible meshes are
            // then read against that mask, inverted when the layer asks for it.
            if (stencilMeshes.Count > 0)
            {
                DxImage.Stencils.IncreaseStencilValue();
                DxImage.Stencils.SetStencilWrite();
                foreach (MeshHelper mesh in stencilMeshes)
                {
                    if (!(boardHasEdittimeScaleCorrection || mesh.Mesh.BoundRect.IsVisible(realPointRect)))
                    {
                        continue;
                    }
                    mesh.Draw();
                    stencilWritten = true;
                }
                DxImage.Stencils.SetStencilRead(context.StencilInverted);
            }
            // With no stencil mesh drawn, either because none existed or all were culled, stencil
            // testing is turned off so the visible meshes draw unmasked; this overrides the read
            // state set above.
            if(!stencilWritten)
            {
                DxImage.Stencils.SetStencilIgnore();
            }
            // Drawn stencil meshes also count as drawing for the next depth clear.
            needClearDepth = needClearDepth || stencilWritten;
        }

        private void RenderGrid(DocumentPageGridControl grid, ref bool needClearDepth)
        {
            // A grid hidden by UpdateGrids is not drawn.
            if (grid.Visibility != Visibility.Visible)
            {
                return;
            }
            
            Rect gridPointRect = new Rect(
                grid.PointFromScreen(realScreenRect.Value.TopLeft),
                grid.PointFromScreen(realScreenRect.Value.BottomRight));
            foreach (DXRenderingLayerContext layerContext in grid.DirectXRenderingContext.Layers)
            {
                // Grids use no scale correction and no color correction, and their meshes are
                // always culled against the visible area.
                SetTransforms(grid, grid.DirectXRenderingContext.BoundRect, 1.0);
                DxImage.DXHelper.WorldParams.SetWorldDepth(layerContext.CurrentZValue);
                DxImage.DXHelper.WorldParams.SetColorCorrection(DirectXHelper.Meshes.WorldConstants.ColorCorrectionZero);
                DxImage.DXHelper.UpdateWorldConstants();
                DxImage.DXHelper.LinesShader.SetConstants(grid.DirectXRenderingContext.LineStylesConstantBuffer);

                if (needClearDepth)
                {
                    DxImage.ClearDepth();
                    needClearDepth = false;
                }
                DrawStencilMeshes(layerContext, false, ref gridPointRect, ref needClearDepth);
                DrawVisibleMeshes(layerContext, false, ref gridPointRect, ref needClearDepth);
            }
        }

        private void InvalidateAllDX()
        {
            // Grids and boards rebuild their DirectX content; a frame is then requested if a host
            // exists.
            this.microGrid.Invalidate();
            this.macroGrid.Invalidate();
            foreach (BoardViewRendererBase board in GetBoardRenderers())
            {
                board.Invalidate();
            }
            DxImage?.NeedRender();
        }

        private IEnumerable<BoardViewRendererBase> GetBoardRenderers()
        {
            // The DirectX-drawn renderers among the items, in insertion order.
            return this.itemRenderers.Select(item => item.Item2).OfType<BoardViewRendererBase>();
        }

        /// <summary>
        /// Sets the world scale and offset that map a renderer's canvas coordinates into the host's
        /// normalized device range of -1 to 1.
        /// </summary>
        private void SetTransforms(IRenderer renderer, BoundRect plateElementsRect, double scaleCorrection)
        {
            // world to screen scaling
            Point editTimeOffset = renderer.CanvasPointToScreenPoint(new Point(plateElementsRect.LeftX*QualityScaler, plateElementsRect.TopY * QualityScaler));
            // Far corner of the bounds with the scale correction applied, measured at 100 times
            // size and scaled back below.
            double horizontalCorrectedWidth = (plateElementsRect.LeftX + plateElementsRect.Width * scaleCorrection) * QualityScaler;
            double verticalCorrectedHeight = (plateElementsRect.TopY + plateElementsRect.Height * scaleCorrection) * QualityScaler;
            Point rightBottomWithOffset = renderer.CanvasPointToScreenPoint(new Point(horizontalCorrectedWidth, verticalCorrectedHeight));
            
            // rw and rh are the bounds' size in screen pixels; for a 50-unit width on 200 pixels,
            // rw is 200.
            double rw = QualityUnScaler*(rightBottomWithOffset.X - editTimeOffset.X);
            double rh =  QualityUnScaler * (rightBottomWithOffset.Y - editTimeOffset.Y);
            
          
            // screen to world scaling
            Point screenWidthHeight = new Point(2/availScreenRect.Width, 2/availScreenRect.Height);
            // Pixels are turned into normalized units by 2/width of the overlay area. With rw 200,
            // width 1000 and bounds width 50, the scale is 200 × 0.002 / 50 = 0.008 per unit, so
            // 50 units span 0.4 of the 2-unit range.
            float scaleX = (float)(rw * screenWidthHeight.X / plateElementsRect.Width);
            float scaleY = (float)(rh * screenWidthHeight.Y / plateElementsRect.Height);

            DxImage.DXHelper.WorldParams.SetScale(scaleX, scaleY);

            // screen to world offset
            Point screenBoardpoint = renderer.CanvasPointToScreenPoint(new Point(0, 0));
            // The renderer's canvas origin relative to the visible area's corner, in normalized
            // units shifted so -1 is the left or top edge; origin X 300 with the area at X 100 and
            // width 1000 gives 200 × 0.002 - 1 = -0.6.
            float offsetX = (float)((screenBoardpoint.X - realScreenRect.Value.X) * screenWidthHeight.X) - 1;
            float offsetY = (float)((screenBoardpoint.Y - realScreenRect.Value.Y) * screenWidthHeight.Y) - 1;

            // Y is negated because normalized device Y grows upward while screen Y grows downward.
            DxImage.DXHelper.WorldParams.SetOffset(offsetX, -offsetY);
        }

        /// <summary>
        /// Null when no DirectX host exists.
        /// </summary>
        public DXHelper GetDxHelper()
        {
            return DxImage?.DXHelper;
        }

        public Point SavedLocation { get; set; }
    }
}
