/*
 * Hosts one control per page of a drawing document on a WPF canvas, keeps them in step with the
 * document, and applies zoom and scroll as one render transform over the whole canvas. Assigning
 * Document subscribes to the document's page, item and option events, builds the page controls and
 * lays them out. Later page collection changes, current page changes and page size changes all end
 * in LayoutPageControls, which positions the pages and resizes the canvas to fit them. Hit testing
 * walks the visual tree from this control down to page controls, item renderers and overlays.
 * Selection, snapping, rendering and PDF export calls are routed to the page control that owns the
 * page.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using Point = System.Windows.Point;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Melnotro.Controls.Wpf;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Model;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics;
using Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers.HitTesting;
using Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers;
using DevExpress.Mvvm.Native;
using DXP;
using PdfSharp.Pdf;

namespace Melnotro.Designer.PcbDrawing
{
    internal class DrawingDocumentControl : Canvas, IDrawingDocumentRenderer, IDisposable
    {
        /// <summary>
        /// Lower bound handed to Helper.Range in the ZoomLevel setter.
        /// </summary>
        public const double MinScale = 0.1;
        /// <summary>
        /// Upper bound handed to Helper.Range in the ZoomLevel setter.
        /// </summary>
        public const double MaxScale = 150;
        /// <summary>
        /// Added once at the top of the content height and twice, left and right, to the content
        /// width in GetContentSize.
        /// </summary>
        public const double PagesOuterMargin = 10;
        /// <summary>
        /// Vertical gap added before each page, and also the left inset before each page is centred
        /// in LayoutPageControls.
        /// </summary>
        public const double SpaceBetweenPages = 10;

        /// <summary>
        /// Kept after construction so new page controls and WarnUpToDate can use the same
        /// composition service.
        /// </summary>
        private IComponentCompositionService componentCompositionService;
        [Import]
        private IUiService uiService;
        /// <summary>
        /// Starts at 1, so the first UpdateRenderTransform call applies no scaling.
        /// </summary>
        private double zoomLevel = 1;
        private DrawingDocument document;
        /// <summary>
        /// Offset in screen units; UpdateRenderTransform divides it by zoomLevel before scaling.
        /// </summary>
        private Point scrollOffset;
        /// <summary>
        /// Kept in the same order as Document.Pages and as Children, so a page's index identifies
        /// its control in layout and in Move handling.
        /// </summary>
        private List<DocumentPageControl> pageControls = new List<DocumentPageControl>();
        /// <summary>
        /// Non-zero while LayoutPageControls runs, so nested layout calls can return early.
        /// </summary>
        private Counter layoutCounter = new Counter();
        /// <summary>
        /// Remembers the render item and page control for each element item that was given a
        /// selection control, so removal reaches the same page control.
        /// </summary>
        private Dictionary<IElementItem, Tuple<IRenderItem, DocumentPageControl>> selecteElementItemDictionary = new Dictionary<IElementItem, Tuple<IRenderItem, DocumentPageControl>>();

        public event Action<DrawingDocumentControl> OnRenderTransformChanged;
        public event Action<DrawingDocumentControl> OnZoomLevelChanged;
        /// <summary>
        /// Raised at the end of every LayoutPageControls pass, after Width and Height have been
        /// set.
        /// </summary>
        public event Action<DrawingDocumentControl> OnLayoutPageChanged;

        public DrawingDocumentControl(IComponentCompositionService compositionService)
        {
            this.componentCompositionService = compositionService;
            // Fills the [Import] uiService field; WarnUpToDate reads it.
            compositionService.SatisfyImportsOnce(this);
            // Lets the canvas take keyboard focus.
            Focusable = true;
            MouseLeftButtonDown += OnMouseLeftButtonDown;
        }

        #region IDisposable

        public void Dispose()
        {
            Dispose(true);
        }

        protected void Dispose(bool disposing)
        {
            // Setting Document to null below also detaches every event handler from the document.
            if (disposing && Document != null)
            {
                // A copy is iterated because RemovePageControl removes entries from pageControls.
                foreach (var control in pageControls.ToArray())
                {
                    control.Dispose();
                    RemovePageControl(control.Page);
                }
                Document = null;
            }
        }

        #endregion

        #region IDrawingDocumentUI


        public IDrawingDocumentUI OwnerUI { get; set; }
        public DrawingDocument Document
        {
            get { return document; }
            // Replacing the document detaches all four handlers from the old one and removes its
            // page controls before the new document is attached. Assigning the same instance again
            // does nothing.
            set
            {
                if (document == value)
                    return;

                if (document != null)
                {
                    document.Pages.CollectionChanged -= PagesCollectionChanged;
                    document.ItemRemoved -= DocumentItemRemoved;
                    document.PropertyChanged -= OnDocumentPropertyChanged;
                    document.DocumentOptionsChanged -= DocumentDocumentOptionsChanged;
                    ClearPageControls();
                }

                this.document = value;

                if (document != null)
                {
                    document.Pages.CollectionChanged += PagesCollectionChanged;
                    document.ItemRemoved += DocumentItemRemoved;
                    document.PropertyChanged += OnDocumentPropertyChanged;
                    document.DocumentOptionsChanged += DocumentDocumentOptionsChanged;
                    // Builds and lays out the page controls before the status bar is updated.
                    AddControlsForPages(document.Pages);
                    // OwnerUI is dereferenced without a check here, so it has to be set before a
                    // non-null Document is assigned.
                    UpdateStatusBar();
                }
            }
        }

        private void UpdateStatusBar()
        {
            if (Document == null)
                return;

            // Slot 2 shows a 1-based page number: with CurrentPage at index 0 of 3 pages it reads
            // "Page 1 of 3". If CurrentPage is not in Pages, IndexOf gives -1 and it reads "Page 0
            // of 3".
            OwnerUI.SetStatusBarText(2, string.Format("Page {0} of {1}", Document.Pages.IndexOf(Document.CurrentPage) + 1, Document.Pages.Count));
            OwnerUI.SetStatusBarText(3, string.Format("Snapping: {0}", Document.DocumentOptions.SnapEnabled ? "Enabled" : "Disabled"));
        }

        public Size GetContentSize()
        {
            double width = 0;
            double height = PagesOuterMargin;
            // Only visible pages count: every page in Continuous mode, only the current page
            // otherwise. Example: continuous pages of 300x100 and 250x200 give height 10 +
            // (10+100) + (10+200) = 330 and width 300 + 2*10 = 320.
            foreach (DocumentPageControl pageControl in pageControls.Where(x => Document.ViewMode == DocumentViewMode.Continuous || x.Page == Document.CurrentPage))
            {
                height += SpaceBetweenPages + pageControl.ActualHeight;
                width = Math.Max(width, pageControl.ActualWidth);
            }
            width += 2 * PagesOuterMargin;
            return new Size(width, height);
        }

        public Point ScrollOffset
        {
            get { return scrollOffset; }
            set
            {
                // An equal offset returns early, so the transform is not rebuilt and no event is
                // raised.
                if (scrollOffset == value)
                    return;
                scrollOffset = value;
                UpdateRenderTransform();
            }
        }

        public double ZoomLevel
        {
            get { return zoomLevel; }
            set
            {
                // Value is first passed through Helper.Range with MinScale and MaxScale; the
                // equality check and the stored value both use that result.
                value = Helper.Range(MinScale, MaxScale, value);

                if (zoomLevel == value)
                    return;

                zoomLevel = value;

                // The transform is rebuilt before the page controls and listeners are notified, so
                // they see the new scale.
                UpdateRenderTransform();

                pageControls.ForEach(control => control.OnZoomLevelChanged());

                OnZoomLevelChanged?.Invoke(this);
            }
        }

        private void UpdateRenderTransform()
        {
            // The translation is divided by the zoom because the scale is applied after it and
            // multiplies it back. With zoom 2 and offset (100,50), the translation is (50,25),
            // which scaling makes (100,50) on screen.
            TranslateTransform translateTransform = new TranslateTransform(scrollOffset.X / zoomLevel, scrollOffset.Y / zoomLevel);
            ScaleTransform scale = new ScaleTransform(zoomLevel, zoomLevel);
            TransformGroup group = new TransformGroup();
            group.Children.Add(translateTransform);
            group.Children.Add(scale);
            // Matrices are compared so that an unchanged result raises no event and does not
            // notify the pages.
            if (RenderTransform.Value == group.Value)
                return;
            RenderTransform = group;
            OnRenderTransformChanged?.Invoke(this);

            foreach (DocumentPageControl pageControl in pageControls)
            {
                // Each page control is told after the canvas transform has changed.
                pageControl.OnBoardChanged();
            }
        }

        public void LayoutPageControls()
        {
            // prevent recustion
            if (layoutCounter.IsCounting)
                return;
            // The CounterLogic scope keeps layoutCounter counting until the layout below has
            // finished, including the Width and Height changes.
            using (new CounterLogic(layoutCounter))
            {
                if (pageControls.Any())
                {
                    double y = 0;
                    // The widest visible page sets the column width that narrower pages are
                    // centred in. This uses Width, while placement below uses RenderSize.
                    double width =
                        pageControls.Where(x => Document.ViewMode == DocumentViewMode.Continuous ||
                                                x.Page == Document.CurrentPage)
                            .Select(c => c.Width)
                            .Max();
                    int index = 0;
                    if (Document.ViewMode == DocumentViewMode.SingleSheet)
                    {
                        // In SingleSheet mode, layout below starts from the current page's index;
                        // the pages before it are handled first.
                        index = pageControls.IndexOf(GetPageControl(Document.CurrentPage));

                        // Earlier pages are stacked upwards from y=0 at negative offsets and
                        // collapsed, so the current page stays at the top of the canvas.
                        for (int i = index - 1; i >= 0; i--)
                        {
                            DocumentPageControl control = pageControls[i];
                            Size renderSize = control.RenderSize;
                            y -= renderSize.Height + SpaceBetweenPages;
                            // Centres the page in the column. With a column width of 300 and a
                            // page width of 250, left = 10 + 25 = 35.
                            var left = SpaceBetweenPages + (width - renderSize.Width) / 2;
                            SetLeft(control, left);
                            SetTop(control, y);
                            // SavedLocation records the same position that was given to the
                            // canvas.
                            control.SavedLocation = new Point(left, y);
                            control.Visibility = Visibility.Collapsed;
                        }
                    }
                    // The current page, or the first page in Continuous mode, starts one gap below
                    // the top, and each later page goes one gap below the previous one.
                    y = SpaceBetweenPages;
                    for (int i = index; i < pageControls.Count; i++)
                    {
                        var control = pageControls[i];
                        Size renderSize = control.RenderSize;
                        var left = SpaceBetweenPages + (width - renderSize.Width) / 2;
                        SetLeft(control, left);
                        SetTop(control, y);
                        control.SavedLocation = new Point(left, y);
                        // Only the pages that GetContentSize counts are made visible, so the
                        // canvas size matches what is shown.
                        if (Document.ViewMode == DocumentViewMode.Continuous || Document.CurrentPage == control.Page)
                        {
                            control.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            control.Visibility = Visibility.Collapsed;
                        }
                        y += renderSize.Height + SpaceBetweenPages;
                    }
                }

                var contentSize = GetContentSize();
                // The content size is converted with ToVector and ToRound before it becomes the
                // canvas Width and Height, which ControlSizeChanged layout passes then respond to.
                var value = contentSize.ToVector().ToRound();
                Width = value.X;
                Height = value.Y;

                OnLayoutPageChanged?.Invoke(this);
            }
        }

        #endregion

        #region Events

        private void OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Only a left-button double click is handled; single clicks pass through untouched.
            if (e.ChangedButton == MouseButton.Left && e.ClickCount == 2)
            {
                var position = e.GetPosition(this);

                if (OwnerUI != null)
                {
                    //tests that mouse click is even on Document control, not only on pages
                    var hitTestResult = OwnerUI.HitTest(position, DrawingHitTestOptions.IncludeBoardViewOverlays);
                    // A hit with no page means the click landed on the document background or
                    // margins, not on a page or an overlay over one. Only then are the document
                    // options opened.
                    if (hitTestResult.Page == null)
                    {
                        OwnerUI.Actions.ShowDocumentOptionsUI();
                    }
                }
            }
        }

        private void OnDocumentPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                // A change to Pages is passed to every page control and returns early, so the
                // status bar is not updated here.
                case nameof(DrawingDocument.Pages):
                    // Needs to be updated before layout
                    pageControls.ForEach(p => p.OtherPagePropertyChanged(sender, e));
                    return;
                case nameof(DrawingDocument.CurrentPage):
                    // In SingleSheet mode a new current page changes which page is shown, so the
                    // selection is cleared and the pages are laid out again. In Continuous mode
                    // only the status bar changes.
                    if (Document.ViewMode == DocumentViewMode.SingleSheet)
                    {
                        OwnerUI.Editing.SelectedItems = null;
                        LayoutPageControls();
                    }
                    break;
                default:
                    return;
            }

            // we did not return
            UpdateStatusBar();
        }

        private void DocumentDocumentOptionsChanged(object sender, PropertyChangedEventArgs e)
        {
            // Of the option changes, only SnapEnabled affects the status bar text.
            if (e.PropertyName == nameof(DrawingDocumentOptions.SnapEnabled))
            {
                UpdateStatusBar();
            }
        }

        private void DocumentItemRemoved(object sender, DrawingDocumentItemEventArgs e)
        {
            var selectedItems = OwnerUI.Editing.SelectedItems;
            // The selection is reassigned only when the removed item was in it, so an unchanged
            // selection raises no update.
            if (selectedItems != null && selectedItems.Contains(e.Item))
            {
                OwnerUI.Editing.SelectedItems = selectedItems.Where(x => x != e.Item).ToArray();
            }
        }

        private void PagesCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    // Each new page gets a control and is initialized straight away, because
                    // AddControlsForPages, which normally initializes them, is not involved here.
                    foreach (DrawingDocumentPage page in e.NewItems)
                    {
                        AddPageControl(page).OnDocumentInitialized();
                    }
                    break;
                case NotifyCollectionChangedAction.Remove:
                    foreach (DrawingDocumentPage page in e.OldItems)
                    {
                        RemovePageControl(page);
                    }
                    break;
                case NotifyCollectionChangedAction.Reset:
                    ClearPageControls();
                    break;
                case NotifyCollectionChangedAction.Move:
                    // Only pageControls is reordered; the control keeps its place in Children and
                    // gets its new position from the layout below.
                    var control = pageControls[e.OldStartingIndex];
                    pageControls.RemoveAt(e.OldStartingIndex);
                    pageControls.Insert(e.NewStartingIndex, control);
                    break;
                default:
                    // Any other action, such as Replace, throws.
                    throw new Exception();
            }

            // Every handled action ends in a full relayout, which also resizes the canvas.
            LayoutPageControls();
        }

        private void ControlSizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Page size changes trigger a relayout, which may resize pages again; layoutCounter
            // stops these calls from nesting.
            LayoutPageControls();
        }

        #endregion

        #region Internal

        private DocumentPageControl AddPageControl(DrawingDocumentPage page)
        {
            DocumentPageControl pageControl = new DocumentPageControl(componentCompositionService, this);
            // The control goes in at the page's index in Document.Pages, so pageControls and
            // Children keep document order. A page not found in Pages is appended instead.
            var index = Document.Pages.IndexOf(page);
            if (index > -1)
            {
                pageControls.Insert(index, pageControl);
                // Page is set before the control enters Children, so it already has its page when
                // it joins the visual tree.
                pageControl.Page = page;
                Children.Insert(index, pageControl);
            }
            else
            {
                pageControls.Add(pageControl);
                pageControl.Page = page;
                Children.Add(pageControl);
            }
            // Subscribed last, so size changes during setup do not trigger layout from this
            // control.
            pageControl.SizeChanged += ControlSizeChanged;

            return pageControl;
        }

        private void RemovePageControl(DrawingDocumentPage page)
        {
            // Relies on a control existing for the page.
            DocumentPageControl pageControl = GetPageControl(page);
            pageControls.Remove(pageControl);
            pageControl.Dispose();
            Children.Remove(pageControl);
            pageControl.SizeChanged -= ControlSizeChanged;
        }

        private void ClearPageControls()
        {
            // A snapshot is used because RemovePageControl changes pageControls while the loop
            // runs.
            pageControls.ToArray().ForEach(c => RemovePageControl(c.Page));
        }

        public DocumentPageControl GetPageControl(DrawingDocumentPage page)
        {
            // Returns null when no control shows the page.
            return pageControls.FirstOrDefault(x => x.Page == page);
        }

        public IDrawingPageRenderer GetPageRenderer(DrawingDocumentPage page)
        {
            return GetPageControl(page);
        }

        public void RenderToWrapper(DrawingContextWrapper drawingContext)
        {
            // Pages are drawn one after another, each shifted down by the combined Height of the
            // earlier pages, with no gaps and ignoring the on-screen layout.
            double y = 0;
            foreach (var pageControl in pageControls)
            {
                // The translation only applies inside the using block, so every page is drawn from
                // the same base transform plus its own offset.
                using (drawingContext.PushTranslateTransform(new Point(0, y)))
                {
                    pageControl.RenderToWrapper(drawingContext);
                    y += pageControl.Height;
                }
            }
        }

        public void RenderToWrapper(DrawingContextWrapper drawingContext, DrawingDocumentPage page)
        {
            var pageControl = GetPageControl(page);
            // The message falls back to an empty caption when GetCaption returns null.
            if (pageControl == null)
                throw new InvalidOperationException("No page control found for page " + (page.GetCaption() ?? string.Empty));
            pageControl.RenderToWrapper(drawingContext);
        }

        private void AddControlsForPages(IEnumerable<DrawingDocumentPage> pages)
        {
            foreach (DrawingDocumentPage page in pages)
            {
                AddPageControl(page);
            }
            // Initialization waits until every page has a control, then runs in order, so each
            // page control is initialized with all page controls already present.
            foreach (var pc in pageControls)
            {
                pc.OnDocumentInitialized();
            }
            // A single layout pass follows the bulk add.
            LayoutPageControls();
        }

        public IEnumerable<DocumentPageControl> PageControls
        {
            get { return pageControls; }
        }

        public bool WarnUpToDate()
        {
            var service = componentCompositionService.Resolve<IBoardDataRetrievalUiService>();
            // The warning is skipped in test mode, in no-UI mode, or when the retrieval service
            // reports the document as up to date. False is returned only when the user does not
            // choose OK.
            if (!GlobalVars.Client.InTestMode() && !uiService.NoUiMode && !service.IsUpToDate(Document))
            {
                if (Melnotro.Controls.Wpf.MessageBox.Show(
                        $"Draftsman document\r\n{Document.FileName}\r\nis not up to date. Continue?",
                        "Warning",
                        MessageBoxButton.OKCancel,
                        MessageBoxImage.Warning) != MessageBoxResult.OK)
                    return false;
            }
            return true;
        }

        public bool ExportToPdf(string fileName, bool checkUpToDate = true)
        {
            // Passing checkUpToDate false skips the prompt entirely.
            if (checkUpToDate && !WarnUpToDate())
                return false;

            // This local PdfDocument hides the document field inside the block; Document further
            // down still refers to the drawing document.
            using (PdfDocument document = new PdfDocument())
            {
                foreach (DocumentPageControl pageControl in pageControls)
                {
                    // Every page control writes into the same PdfDocument in pageControls order,
                    // so the PDF follows document page order.
                    pageControl.ExportToPdf(document);
                }
                string message = $"{fileName}\nis in use in another application.  Please close the file and try again.";
                // Save failures from I/O or missing access show the same message and return false,
                // without analytics being recorded.
                try
                {
                    document.Save(fileName);
                }
                catch (System.IO.IOException) 
                {
                    Melnotro.Controls.Wpf.MessageBox.Show(message,
                    "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }
                catch (UnauthorizedAccessException)
                {
                    Melnotro.Controls.Wpf.MessageBox.Show(message, "Error",
                        MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }
            }

            // Usage is recorded only after a successful save, and only for harness documents.
            if (Document.DocumentKind.IsHarnessDocument())
            {
                GlobalVars.AnalyticsMonitor.TrackFeature("HAR", "Draftsman.ExportToPDF");
            }
            return true;
        }

        public void HandleDisplaySettingsChanging()
        {
            // The call is passed to every page control in document order.
            foreach (var pageControl in PageControls)
            {
                pageControl.HandleDisplaySettingsChanging();
            }
        }

        public void HandleDisplaySettingsChanged()
        {
            // The call is passed to every page control in document order.
            foreach (var pageControl in PageControls)
            {
                pageControl.HandleDisplaySettingsChanged();
            }
        }

        #endregion

        public DrawingHitTestResult HitTest(Point windowPoint,
            DrawingHitTestOptions options = DrawingHitTestOptions.None)
        {
            DrawingHitTestResult result = new DrawingHitTestResult();
            FrameworkElement pageControl = null;
            // With PagesOnly set, the filter skips any DrawingItemRendererBase and its children,
            // so only document, page and other visuals are reported.
            VisualTreeHelper.HitTest(
                this,
                d =>
                    (options & DrawingHitTestOptions.PagesOnly) == 0 || !(d is DrawingItemRendererBase)
                        ? HitTestFilterBehavior.Continue
                        : HitTestFilterBehavior.ContinueSkipSelfAndChildren,
                hit =>
                {
                    // Document and page hits continue the walk, so a later item or overlay hit can
                    // fill in more detail. Item, render item and overlay hits stop it.
                    if (hit.VisualHit is DrawingDocumentControl)
                    {
                        result.Document = ((DrawingDocumentControl) hit.VisualHit).Document;
                        return HitTestResultBehavior.Continue;
                    }

                    if (hit.VisualHit is DocumentPageControl)
                    {
                        pageControl = (FrameworkElement) hit.VisualHit;
                        result.PageRenderer = (IDrawingPageRenderer) pageControl;
                        result.Page = result.PageRenderer.Page;
                        result.Document = result.Page.Document;
                        return HitTestResultBehavior.Continue;
                    }

                    if (hit.VisualHit is DrawingItemRendererBase)
                    {
                        IDrawingItemRenderer renderer = (IDrawingItemRenderer) hit.VisualHit;
                        result.DrawingItemRenderer = renderer;
                        result.DrawingItem = renderer.DrawingItem;
                        result.Page = result.DrawingItem.Page;
                        result.PageRenderer = renderer.PageRenderer;
                        result.Document = result.Page.Document;
                        pageControl = renderer.PageRenderer.Control;
                        return HitTestResultBehavior.Stop;
                    }

                    if (hit.VisualHit is IRenderItem)
                    {
                        IRenderItem renderItem = (IRenderItem) hit.VisualHit;
                        IRenderItemCollectionRenderer renderer = renderItem.GetDrawingItemRenderer();
                        result.DrawingItemRenderer = renderer;
                        result.DrawingItem = renderer.DrawingItem;
                        result.Page = renderer.DrawingItem.Page;
                        result.PageRenderer = renderer.PageRenderer;
                        result.Document = renderer.DrawingItem.Document;
                        pageControl = renderer.PageRenderer.Control;

                        // The window point is converted to page control coordinates and then to
                        // page coordinates before the lazy render item query is built.
                        var point = renderer.PageRenderer.PointOnCanvasToPage(this.TranslatePoint(windowPoint, pageControl));

                        result.RenderItemHitTestResults =
                            new Lazy<IRenderItemHitTestResult[]>(() => renderer.HiTestPointOnPage(point)
                                .OrderBy(i => i.RenderItem.Item.Description).ToArray());

                        return HitTestResultBehavior.Stop;
                    }

                    // Overlays count only when IncludeBoardViewOverlays is requested; otherwise
                    // the walk continues past them.
                    if ((options & DrawingHitTestOptions.IncludeBoardViewOverlays) != 0 &&
                        hit.VisualHit is BoardViewOverlayBase)
                    {
                        var overlay = (IBoardViewOverlay) hit.VisualHit;
                        var renderer = overlay.BoardRenderer;
                        result.BoardViewOverlay = overlay;
                        result.PageRenderer = renderer.PageRenderer;
                        result.Page = result.PageRenderer.Page;
                        result.Document = result.Page.Document;
                        pageControl = renderer.PageRenderer.Control;
                        return HitTestResultBehavior.Stop;
                    }

                    return HitTestResultBehavior.Continue;
                },
                new PointHitTestParameters(windowPoint)
            );
            // PointOnPage is set only when a page control was found; otherwise it keeps its
            // default.
            if (pageControl != null)
            {
                result.PointOnPage = result.PageRenderer.PointOnCanvasToPage(TranslatePoint(windowPoint, pageControl));
                IRenderItemCollectionRenderer collection = result.DrawingItemRenderer as IRenderItemCollectionRenderer;
                // For collection renderers this replaces the lazy results set during the walk with
                // one built from PointOnPage.
                if (collection != null)
                    result.RenderItemHitTestResults = new Lazy<IRenderItemHitTestResult[]>(() => collection.HiTestPointOnPage(result.PointOnPage)
                        .OrderBy(i => i.RenderItem.Item.Description).ToArray());
            }
            return result;
        }

        public void AddSelectionControlForElementItem(IElementItem elementItem)
        {
            // The page control is looked up from the element item's drawing document item's page.
            var pageControl = GetPageControl(elementItem.GetDrawingDocumentItem().Page);
            var renderItem = elementItem.GetRenderItem(GetPageRenderer);

            // Nothing is recorded when no render item can be resolved, so a later removal for the
            // same element item does nothing. Adding the same element item again overwrites its
            // entry.
            if (renderItem != null)
            {
                pageControl.AddSelectionControlForRenderItem(renderItem);
                selecteElementItemDictionary[elementItem] = Tuple.Create(renderItem, pageControl);
            }
        }

        public void RemoveSelectionControlElementItem(IElementItem elementItem)
        {
            Tuple<IRenderItem, DocumentPageControl> details;
            // Element items without an entry are ignored. The entry is dropped before the stored
            // page control is asked to remove its selection control.
            if (selecteElementItemDictionary.TryGetValue(elementItem, out details))
            {
                selecteElementItemDictionary.Remove(elementItem);
                details.Item2.RemoveSelectionControlForRenderItem(elementItem);
            }
        }

        public void AddSelectionControlForItem(DrawingDocumentItem item)
        {
            // Sent to the control that owns the item's page.
            GetPageControl(item.Page).AddSelectionControlForItem(item);
        }

        public void AddSnappingControlForItem(DrawingDocumentItem item)
        {
            GetPageControl(item.Page).AddSnappingControlForItem(item);
        }


        public void RemoveSelectionControlForItem(DrawingDocumentItem item)
        {
            GetPageControl(item.Page).RemoveSelectionControlForItem(item);
        }

        public void RemoveSnappingControlForItem(DrawingDocumentItem item)
        {
            // Returns when the item no longer has a page.
            if (item.Page == null)
                return;
            GetPageControl(item.Page).RemoveSnappingControlForItem(item);
        }

        public void AddSnappingControlForPoint(DrawingDocumentPage page, Func<DrawingDocumentItem, bool> checkPrimitiveFunction)
        {
            // A null page makes this and the two snapping methods below do nothing.
            if (page == null)
                return;
            GetPageControl(page).AddSnappingControlForPoint(checkPrimitiveFunction);
        }

        public void RemoveSnappingControlForPoint(DrawingDocumentPage page)
        {
            if (page == null)
                return;
            GetPageControl(page).RemoveSnappingControlForPoint();
        }

        public void UpdateSnappingControl(DrawingDocumentPage page, bool enabled)
        {
            if (page == null)
                return;
            GetPageControl(page).UpdateSnappingControl(enabled);
        }

        /// <summary>
        /// Returns the canvas itself as the FrameworkElement exposed to callers.
        /// </summary>
        public FrameworkElement Control => this;
    }
}
