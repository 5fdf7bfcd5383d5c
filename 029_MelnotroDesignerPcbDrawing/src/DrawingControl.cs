/*
 * Draws WPF overlay layers for a PCB drawing page: dashed alignment guides for a group of item
 * renderers, the selection frame during a drag, the sheet's margin border, and snapping guides
 * around a single point. It also holds a table of shared rendering defaults and a direction test
 * for guide lines. Each overlay maps page coordinates to canvas coordinates through its page
 * control and reads the document zoom, so line widths follow the zoom level. The alignment and
 * snapping overlays get their geometry from the imported alignment service and only choose styles
 * and draw. Every OnRender swallows exceptions, so a failing lookup leaves that overlay empty for
 * the frame instead of breaking layout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Automation;
using System.Windows.Media;
using System.ComponentModel.Composition;
using Melnotro.Designer;
using Melnotro.Designer.PcbDrawing;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using System.ComponentModel.Design;

namespace Melnotro.Designer.PcbDrawing
{
    /// <summary>
    /// Overlay that tracks a set of item renderers and redraws alignment guides whenever one of
    /// them moves or changes its control points. It holds event subscriptions on the renderers and
    /// on the page control, and Dispose releases them.
    /// </summary>
    internal class PrimitiveSnappingControl : FrameworkElement, IDisposable
    {
        /// <summary>
        /// Backing field for PageControl; the setter moves the renderer-removed subscription along
        /// with the value.
        /// </summary>
        private DocumentPageControl pageControl;
        /// <summary>
        /// The imported services are used only in OnRender; if either is unset, the exception is
        /// swallowed there and nothing is drawn.
        /// </summary>
        [Import]
        private IGraphicResourcesService graphicResourcesService;
        [Import]
        private IPrimitiveAlignmentService primitiveAlignmentService;
        /// <summary>
        /// Each renderer appears once; Add and Remove keep this list and the event subscriptions in
        /// step.
        /// </summary>
        private readonly List<IDrawingItemRenderer> itemRenderers = new List<IDrawingItemRenderer>();

        public PrimitiveSnappingControl(DocumentPageControl pageControl)
        {
            PageControl = pageControl;
        }

        public DocumentPageControl PageControl
        {
            get => pageControl;
            private set
            {
                // Assigning the same control again returns early, so the handler is never attached
                // twice.
                if (Implementation.Extensions.Helper.Equals<DocumentPageControl>(pageControl, value))
                {
                    return;
                }

                // Detach from the old control before replacing it, otherwise it would keep calling
                // back into this overlay after the switch.
                if (pageControl != null)
                {
                    pageControl.OnRendererRemoved -= PageControlOnRendererRemoved;
                }

                pageControl = value;

                if (pageControl != null)
                {
                    pageControl.OnRendererRemoved += PageControlOnRendererRemoved;
                }
            }
        }

        public IEnumerable<IDrawingItemRenderer> ItemRenderers => itemRenderers;

        public void AddItemRenderer(IDrawingItemRenderer renderer)
        {
            // Duplicates are ignored; a second add would double the handlers and leave one still
            // attached after a single Remove.
            if (itemRenderers.Contains(renderer))
            {
                return;
            }
            itemRenderers.Add(renderer);
            renderer.ControlLocationChanged += ItemRenderer_ControlLocationChanged;
            renderer.ControlPointsChanged += ItemRenderer_ControlPointsChanged;
            // Repaint at once so the new renderer's guides appear without waiting for it to move.
            InvalidateVisual();
        }

        public void RemoveItemRenderer(IDrawingItemRenderer renderer)
        {
            // Unknown renderers are ignored, so the page's removal event and Dispose can call this
            // without checking first.
            if (!itemRenderers.Contains(renderer))
            {
                return;
            }
            itemRenderers.Remove(renderer);
            renderer.ControlLocationChanged -= ItemRenderer_ControlLocationChanged;
            renderer.ControlPointsChanged -= ItemRenderer_ControlPointsChanged;
            InvalidateVisual();
        }

        /// <summary>
        /// Keeps this overlay in step with the page: a renderer dropped from the page stops being
        /// tracked here too.
        /// </summary>
        private void PageControlOnRendererRemoved(DocumentPageControl sender, DrawingDocumentItem item, IDrawingItemRenderer renderer)
        {
            RemoveItemRenderer(renderer);
        }

        /// <summary>
        /// Both change events only schedule a repaint; the guides are recomputed from scratch in
        /// OnRender.
        /// </summary>
        private void ItemRenderer_ControlPointsChanged(object sender, EventArgs e)
        {
            InvalidateVisual();
        }

        private void ItemRenderer_ControlLocationChanged(object sender, EventArgs e)
        {
            InvalidateVisual();
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            try
            {
                // Renderers without a drawing item contribute nothing and are dropped first.
                var itemsToDrawAlignmentLinesCandidates = ItemRenderers
                    .Where(ir => ir.DrawingItem != null)
                    .ToArray();

                // Guides are drawn only if the service reports that at least one item needs them;
                // with no renderers, Any is false and nothing is drawn.
                if (!itemsToDrawAlignmentLinesCandidates.Any(ir => primitiveAlignmentService.IsAlignmentLinesDrawingNeeded(ir.DrawingItem)))
                {
                    return;
                }

                // Once any item qualifies, the whole non-null group is passed on, not just the
                // qualifying items.
                var itemsToDrawAlignmentLines = itemsToDrawAlignmentLinesCandidates
                    .Select(ir => ir.DrawingItem)
                    .ToArray();

                // A null result from the service means there are no guides to draw.
                var lines = primitiveAlignmentService.GetActualAlignmentLinesForPrimitiveGroupForDrawing(itemsToDrawAlignmentLines)?.ToArray();

                if (lines == null)
                {
                    return;
                }

                var zoom = PageControl.ParentDocumentControl.ZoomLevel;
                // Dash and gap lengths grow with zoom while thickness shrinks with it; at zoom 2
                // the pen is 0.25 thick with a dash value of 6.
                var pixelWidth = 3 * zoom;
                var horizontalLineStyle = new LineStyle
                {
                    Color = Colors.MediumBlue,
                    Thickness = 0.5 / zoom, // keep pixel style
                    DashPattern = new[] { pixelWidth, pixelWidth }
                };
                var verticalLineStyle = new LineStyle
                {
                    Color = Colors.Green,
                    Thickness = 0.5 / zoom, // keep pixel style
                    DashPattern = new[] { pixelWidth, pixelWidth }
                };

                foreach (var line in lines)
                {
                    // A guide line runs horizontally or vertically; its direction picks the style.
                    var lineStyle = line.IsHorizontal() ? horizontalLineStyle : verticalLineStyle;
                    // Guide endpoints arrive in page coordinates and are mapped to canvas
                    // coordinates before drawing.
                    drawingContext.DrawLine(graphicResourcesService.GetPen(lineStyle), PageControl.PointOnPageToCanvas(line.StartPoint), PageControl.PointOnPageToCanvas(line.EndPoint));
                }
            }
            catch (Exception)
            {
            }
        }

        public void Dispose()
        {
            // Iterates over a snapshot, because RemoveItemRenderer changes the list and
            // enumerating the list directly would throw.
            foreach (var renderer in ItemRenderers.ToArray())
            {
                RemoveItemRenderer(renderer);
            }

            // Assigning null runs the setter, which unsubscribes from the old page control.
            PageControl = null;
        }
    }

    /// <summary>
    /// Draws the selection rectangle for a drag between First and Second. It decides from the drag
    /// direction and a user preference which selection mode applies.
    /// </summary>
    internal class SelectionFrameToolControl : FrameworkElement
    {
        /// <summary>
        /// Latches true once the drag has spanned at least 0.5, and stays true for the rest of the
        /// drag unless Completed is set.
        /// </summary>
        private bool hasFrame;
        [Import]
        private IComponentCompositionService componentCompositionService;

        public SelectionFrameToolControl(IDrawingPageRenderer pageControl)
        {
            PageControl = pageControl;
            Mode = SelectionMode.Auto;
            DrawMode = SelectionDrawMode.Frame;
        }

        public IDrawingPageRenderer PageControl { get; private set; }

        public void SetFrameRectangle(Point first, Point second)
        {
            First = first;
            Second = second;
            // The OR keeps the latch: shrinking the frame back after passing the 0.5 threshold
            // does not clear it.
            hasFrame = hasFrame || MathService.Distance(First, Second) >= 0.5;
            InvalidateVisual();
        }

        public SelectionMode Mode { get; set; }

        public SelectionDrawMode DrawMode { get; set; }

        /// <summary>
        /// Auto resolves by direction. IsRightSelection (Second.X &gt;= First.X, or the preference
        /// turned off) gives InsideArea, otherwise TouchingRectangle; any other mode is returned
        /// unchanged. Example: with the preference on, a drag from x 10 to x 4 gives
        /// TouchingRectangle.
        /// </summary>
        public SelectionMode ActualMode => Mode == SelectionMode.Auto ? IsRightSelection ? SelectionMode.InsideArea : SelectionMode.TouchingRectangle : Mode;

        public Point First { get; private set; }

        public Point Second { get; private set; }

        public Rect FrameRectangle
        {
            get
            {
                // In Point mode First is the centre and Second one corner, so the opposite corner
                // is Second mirrored through First. Example: First (10,10) and Second (13,14) give
                // dx -3 and dy -4, so the corner is (7,6) and the frame is a 6 by 8 rectangle
                // centred on First.
                if (DrawMode == SelectionDrawMode.Point)
                {
                    var dx = First.X - Second.X;
                    var dy = First.Y - Second.Y;
                    return new Rect(new Point(First.X + dx, First.Y + dy), Second);
                }

                // Otherwise the two points are opposite corners; Rect normalizes them, so the drag
                // direction does not change the shape.
                return new Rect(First, Second);
            }
        }

        // ReSharper disable once ArrangeTypeMemberModifiers
        public bool IsRightSelection => Second.X >= First.X || !PrefUseLeftRightSelection;

        /// <summary>
        /// Each missing link in the chain from client to workspace to preferences falls back to
        /// true, which keeps direction-based selection on.
        /// </summary>
        public bool PrefUseLeftRightSelection
        {
            get
            {
                var client = DXP.GlobalVars.Client;
                if (client == null)
                    return true;

                var wspace = DXP.IClientHelper.GetDXPWorkspace(client) as EDP.IWorkspace;
                if (wspace == null)
                    return true;

                var workspace = EDP.IWorkspaceHelper.DM_Preferences(wspace);
                if (workspace == null)
                    return true;

                return workspace.GetUseLeftRightSelection();
            }
        }

        public bool Completed
        {
            get
            {
                // Auto counts as completed even without a frame, and Toggle never does. The getter
                // does not just echo the setter, which writes only the latch.
                return (hasFrame || Mode == SelectionMode.Auto) && Mode != SelectionMode.Toggle;
            }
            set
            {
                // Setting false resets the latch, so the next drag must pass the 0.5 threshold
                // again.
                hasFrame = value;
            }
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            // Toggle mode shows no frame at all.
            if (Mode == SelectionMode.Toggle)
            {
                return;
            }
            try
            {
                var context =
                    DrawingContextWrapper.Create(
                        new DirectXHelper.BoardRendering.WpfDrawingContext(drawingContext, componentCompositionService));
                var zoom = PageControl.ParentDocumentControl.ZoomLevel;
                // A thickness of 1/zoom counteracts the zoom so the outline keeps about the same
                // on-screen width; no fill style is passed to DrawRectangle.
                var lineStyle = new LineStyle
                {
                    Color = GetSelectionColor(),
                    Thickness = 1 / zoom
                };
                context.DrawRectangle(PageControl.RectOnPageToCanvas(FrameRectangle), lineStyle, null);
            }
            catch (Exception)
            {
            }
        }

        private Color GetSelectionColor()
        {
            // Switches on Mode rather than ActualMode. The default branch covers Auto and picks
            // the colour that ActualMode implies: blue for InsideArea, green for
            // TouchingRectangle.
            switch (Mode)
            {
                case SelectionMode.InsideArea:
                    return Colors.Blue;
                case SelectionMode.OutsideArea:
                case SelectionMode.DefineArea:
                    return Colors.Gray;
                case SelectionMode.TouchingRectangle:
                    return Colors.Green;
                default:
                    return IsRightSelection ? Colors.Blue : Colors.Green;
            }
        }
    }

    /// <summary>
    /// Draws the sheet's border inset by the page margins, both on screen and into a PDF, through
    /// the same Render method.
    /// </summary>
    internal class PageFrameControl : FrameworkElement
    {
        private const double BaseThickness = 1.1;
        private IComponentCompositionService componentCompositionService;

        public PageFrameControl(IComponentCompositionService componentCompositionService, DocumentPageControl pageControl)
        {
            PageControl = pageControl;
            this.componentCompositionService = componentCompositionService;
            // Satisfies its own imports here, using the composition service passed in.
            componentCompositionService.SatisfyImportsOnce(this);
            // Not hit-testable, so mouse input passes through this element to whatever lies
            // beneath it.
            IsHitTestVisible = false;
        }

        public DocumentPageControl PageControl { get; private set; }

        private DrawingDocumentPage Page => PageControl.Page;

        /// <summary>
        /// Resizes the element to the sheet on every render, so a changed sheet size takes effect
        /// on the next repaint.
        /// </summary>
        private void UpdateControlSize()
        {
            Width = Page.SheetProperties.Size.Width;
            Height = Page.SheetProperties.Size.Height;
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            try
            {
                UpdateControlSize();
                var context = DrawingContextWrapper.Create(new DirectXHelper.BoardRendering.WpfDrawingContext(drawingContext, componentCompositionService));
                Render(context);
            }
            catch (Exception)
            {
            }
        }

        public void Render(DrawingContextWrapper context)
        {
            // The rectangle starts at the top-left margin and shrinks by both margins on each
            // axis. Example: an 800 by 600 sheet with a margin of 20 on every side gives a frame
            // at (20,20) sized 760 by 560. The thickness is a fixed 0.6 and is not divided by
            // zoom.
            context.DrawRectangle(new Rect(new Point(Page.SheetProperties.Margin.Left, Page.SheetProperties.Margin.Top), new Size(Page.SheetProperties.Size.Width - Page.SheetProperties.Margin.Left - Page.SheetProperties.Margin.Right, Page.SheetProperties.Size.Height - Page.SheetProperties.Margin.Top - Page.SheetProperties.Margin.Bottom)),
                    new LineStyle { Color = Page.Document.DocumentOptions.BorderColor, Thickness = 0.6 },
                    RenderingDefaults.TransparentFill);
        }

        public void RenderToPdf(global::PdfSharp.Drawing.XGraphics context)
        {
            // PDF output reuses Render through a wrapper over the PdfSharp graphics, so screen and
            // PDF frames match. There is no catch here, so errors reach the caller.
            Render(DrawingContextWrapper.Create(context, componentCompositionService));
        }
    }

    /// <summary>
    /// Shows snapping guides for one page point when the alignment service reports that point
    /// inside the document's snapping distance.
    /// </summary>
    internal class PointSnappingControl : FrameworkElement
    {
        private Point point;
        [Import]
        private IGraphicResourcesService graphicResourcesService;
        [Import]
        private IPrimitiveAlignmentService primitiveAlignmentService;

        public PointSnappingControl(DocumentPageControl pageControl)
        {
            PageControl = pageControl;
        }

        public DocumentPageControl PageControl { get; set; }

        public Point Point
        {
            get => point;
            set
            {
                // Repaints only on an actual change, so setting the same point again costs
                // nothing.
                if (point == value)
                {
                    return;
                }
                point = value;
                InvalidateVisual();
            }
        }

        /// <summary>
        /// Passed unchanged to the alignment service's snapping-zone check.
        /// </summary>
        public Func<DrawingDocumentItem, bool> CheckPrimitiveFunction { get; set; }

        protected override void OnRender(DrawingContext drawingContext)
        {
            try
            {
                // This initial value is overwritten by the out parameter below.
                var vector = new Vector();
                var distance = PageControl.Page.Document.DocumentOptions.GetSnappingDistance;
                // Outside the snapping zone nothing is drawn; inside it, the service also returns
                // an offset vector.
                if (!primitiveAlignmentService.IsPointInSnappingZone(point, distance, PageControl.Page, CheckPrimitiveFunction, out vector))
                {
                    return;
                }

                // Guides are looked up at the point minus that offset, not at the raw point.
                var actualLines = primitiveAlignmentService.GetActualAlignmentLinesForPointOnPageForDrawing(point - vector, PageControl.Page);
                if (actualLines != null)
                {
                    var zoom = PageControl.ParentDocumentControl.ZoomLevel;
                    // Uses the same zoom scaling as the group overlay, but a new style is built
                    // for each line here.
                    var pixelWidth = 3 * PageControl.ParentDocumentControl.ZoomLevel;
                    foreach (var line in actualLines)
                    {
                        var lineStyle = new LineStyle
                        {
                            Color = line.IsHorizontal() ? Colors.MediumBlue : Colors.Green,
                            Thickness = 0.5 / zoom, // keep pixel style
                            DashPattern = new[] { pixelWidth, pixelWidth }
                        };

                        drawingContext.DrawLine(graphicResourcesService.GetPen(lineStyle), PageControl.PointOnPageToCanvas(line.StartPoint), PageControl.PointOnPageToCanvas(line.EndPoint));
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }

    /// <summary>
    /// Shared default colours, line and fill styles, pens, fonts and numeric limits for page
    /// rendering.
    /// </summary>
    public static class RenderingDefaults
    {
        /// <summary>
        /// Must stay above SelectedLinePen, because static initializers run in text order and a pen
        /// built earlier would get default(Color), with every channel zero. This field is not
        /// readonly, but reassigning it later does not change the pen already created.
        /// </summary>
        private static Color SelectedLineColor = Colors.Black;

        /// <summary>
        /// Matches DefaultDpi: 0.3 / 25.4 inches × 96 ≈ 1.1339.
        /// </summary>
        private const double SelectedLineWidth = 1.1338582677165354; // 0.3 mm => 1.133858268 pixels

        public const double DefaultLineSelectionSpan = 6; // 6 pixels

        public const double BorderThickness = 0.6;

        public static readonly Color DefaultBrushHatchBackColor = Colors.White;

        public static readonly Color DefaultGeometryColor = Color.FromRgb(0x70, 0x30, 0xA0);

        public static readonly FillStyle TransparentFill = new FillStyle { Color = Colors.Transparent };

        public static readonly FillStyle DefaultHatchFill = new FillStyle
                {
                    Color = Colors.Black,
                    HatchBackColor = DefaultBrushHatchBackColor,
                    HatchLineThickness = 0.3779527559055118, // 0.1 mm
                    Pattern = FillPattern.Ansi31,
                    Rotation = 0,
                    HatchSpacingScale = 5
                };

        /// <summary>
        /// Thickness matches DefaultHatchFill up to the last digit, but the spacing scale is
        /// tighter, 3 instead of 5.
        /// </summary>
        public static readonly FillStyle DefaultComponentHatchingPattern = new FillStyle
        {
            Color = Colors.Black,
            HatchBackColor = Colors.White,
            HatchLineThickness = 0.37795275590551186,
            Pattern = FillPattern.Ansi31,
            Rotation = 0,
            HatchSpacingScale = 3
        };

        public static readonly Pen SelectedLinePen = new Pen(new SolidColorBrush { Color = SelectedLineColor }, SelectedLineWidth)
        {
            // WPF dash lengths are multiples of the pen thickness, so each dash is about 2.27 long
            // and each gap about 1.13.
            DashStyle = new DashStyle(new double[] { 2, 1 }, 0)
        };

        public static readonly Pen TransparentLinePen = new Pen(new SolidColorBrush { Color = Colors.Transparent }, SelectedLineWidth);

        public static readonly Brush TransparentBrush = new SolidColorBrush { Color = Colors.Transparent };

        public static readonly LineStyle PlacementLineStyle = new LineStyle { Color = Colors.Black, Thickness = SelectedLineWidth };

        public static readonly LineStyle PageBorderLineStyle = new LineStyle { Color = Colors.Black, Thickness = BorderThickness };

        /// <summary>
        /// Fully transparent, but DefaultLineSelectionSpan thick.
        /// </summary>
        public static readonly LineStyle SelectionSpanLineStyle = new LineStyle { Color = Colors.Transparent, Thickness = DefaultLineSelectionSpan };

        public static readonly LineStyle DefaultTableLineStyle = new LineStyle
        {
            Color = Colors.Black,
            ThicknessPresetId = 1,

        };

        public static readonly LineStyle DefaultBorderStyle = new LineStyle
        {
            Color = Colors.Black,
            ThicknessPresetId = 1,
        };

        /// <summary>
        /// Uses consts declared further down; consts are compile-time values, so text order does
        /// not matter here, unlike for the static fields.
        /// </summary>
        public static readonly Contracts.FontStyle DefaultFontStyle = new Contracts.FontStyle
        {
            FamilyName = DefaultFontFamily,
            Size = DefaultFontSize
        };

        public const string DefaultFontFamily = "Arial";

        public const string DefaultDxfFontFamily = "Txt";

        public const string DefaultComponentDesignatorFontFamily = "Arial";

        public const string DefaultZoneFontFamily = "Arial";

        public const double MinimalFontSize = 0.5;
        public const double MaxFontSize = 35791;
        public const double MaxTextWidth = 357910;


        public const double DefaultFontSize = 12;

        public const double DefaultDocumentFontSize = 14;

        public const double DefaultLayerFontSize = 14;

        public const double DefaultNoteTitleFontSize = 14;

        public const double DefaultBoardViewBaseTitleFontSize = 14;

        public const string DefaultBoardViewBaseTitleFontFamily = "Arial";

        public const double DefaultBoardFabricationTitleFontSize = 14;

        public const double DefaultBoardDetailTitleFontSize = 14;

        public const double DefaultBoardAssemblyDesignatorFontSize = 8;

        public const double DefaultSnappingDistance = 5;

        /// <summary>
        /// Together with the maximum, this allows custom scales from 0.0625 to 16.
        /// </summary>
        public const double MinimumBoardViewCustomScale = 1.0 / 16.0;

        public const double MaximumBoardViewCustomScale = 16;

        public const double PenLineJoinMilterLimit = 10;

        public const double DefaultArrowWidth = 5;

        public const double DefaultArrowLength = 12;

        public const double DefaultArrowFullLength = 30;

        public const FillPattern DefaultBrushFillPattern = FillPattern.Solid;

        public const double DefaultBrushHatchSpacing = 5;

        /// <summary>
        /// Same value as DefaultHatchFill's HatchLineThickness.
        /// </summary>
        public const double DefaultBrushHatchLineThickness = 0.3779527559055118; // 0.1 mm;

        public const double DefaultBrushHatchRotation = 0;

        public const ArrowHeadStyle DefaultArrowHeadStyle = ArrowHeadStyle.FilledArrow;

        /// <summary>
        /// FullLength works out to 30 × 0.8 = 24, shorter than DefaultArrowFullLength itself.
        /// </summary>
        public static readonly ArrowStyle DefaultArrowStyle = new ArrowStyle
        {
            FullLength = DefaultArrowFullLength * 0.8,
            Length = 12.47244094488189,
            Width = 4.1574803149606305,
            HeadStyle = DefaultArrowHeadStyle,
        };

        public static readonly Color SelectedBoardViewOverlayColor = Colors.Blue;

        /// <summary>
        /// Replaces only default(Color), which has all four channels zero. Colors.Transparent has
        /// nonzero colour channels, so an explicitly transparent colour is kept.
        /// </summary>
        public static Color IfDefault(this Color color, Color defColor)
        {
            if (color != default)
                return color;
            else
                return defColor;
        }

        public const double DefaultDpi = 96; // pixels per inch

        public static readonly LineStyle SelectedItemLineStyle = new LineStyle { Color = Color.FromArgb(0xFF, 38, 160, 218), Thickness = 0.5 };

        /// <summary>
        /// Alpha 100 of 255 makes the fill about 39% opaque.
        /// </summary>
        public static readonly FillStyle SelectedItemFillStyle = new FillStyle { Color = Color.FromArgb(100, 184, 224, 227) };

        public static readonly LineStyle TransparentLineStyle = new LineStyle { Color = Colors.Transparent, Thickness = SelectedLineWidth };

        public static readonly LineStyle DefaultDimensionLineStyle = new LineStyle
        {
            Color = Color.FromRgb(0, 122, 192),
            ThicknessPresetId = 1,
            DashPatternPresetId = 0,
        };

        public static readonly Color DefaultMaskColor = Color.FromRgb(0x80, 0, 0x80);

        public static readonly Color DefaultPasteColor = Color.FromRgb(0x80, 0x80, 0x80);

        public static readonly Color DefaultTopologyColor = Color.FromRgb(0xFF, 0x00, 0x00);

        public static readonly Color DefaultSilkScreenColor = Color.FromRgb(0xFF, 0xFF, 0x00);
    }

    internal static class AlignmentLineExtensions
    {
        /// <summary>
        /// True for a guide line that runs more across than up or down (the horizontal guides).
        /// </summary>
        public static bool IsHorizontal(this AlignmentLine line)
        {
            // Ties count as horizontal, so a 45-degree line and a zero-length line both get the
            // horizontal style.
            return Math.Abs(line.EndPoint.Y - line.StartPoint.Y) <= Math.Abs(line.EndPoint.X - line.StartPoint.X);
        }
    }
}
