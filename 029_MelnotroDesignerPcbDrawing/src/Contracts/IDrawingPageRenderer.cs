/*
 * Describes the per-page renderer that owns the page's canvas control and converts between page,
 * canvas, window and screen coordinates. It looks up item renderers for the page's items and
 * searches them for the closest snap. Mouse moves, grid cursor visibility, extra custom controls
 * and a DirectX image host are also routed through it.
 */
using Melnotro.Designer.PcbDrawing.Editors.Services;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;
using Melnotro.Designer.PcbDrawing.Interfaces.PdfWindow;
using Melnotro.Designer.PcbDrawing.WPF.Controls.Backgrounds;
using DirectXHelper;
using DirectXHelper.WPFControls;
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public interface IDrawingPageRenderer : IDisposable
    {
        /// <summary>
        /// Item and snap filters let callers exclude candidates before the search; the out renderer
        /// carries the item renderer tied to the returned snap, and snapResult carries the provider
        /// result.
        /// </summary>
        DrawingSnapPrimitive GetClosestSnap(Point pointOnPage, double snapDistance, Func<DrawingDocumentItem, bool> itemFilter,
            Func<DrawingDocumentItem, DrawingSnapPrimitive, bool> snapFilter, Func<DrawingSnapPrimitive, int> snapPriority,
            out IDrawingItemRenderer renderer, out ItemRendererSnapProviderResult snapResult);

        IDrawingDocumentRenderer ParentDocumentControl { get; }
        FrameworkElement Control { get; }
        DrawingDocumentPage Page { get; }
        IDrawingItemRenderer GetItemRenderer(DrawingDocumentItem item);
        void OnMouseMove(object sender, MouseEventArgs e);
        void ShowGridCursor();
        void HideGridCursor();
        Point PointOnPageToCanvas(Point canvas);
        Point PointOnCanvasToPage(Point page);
        Rect RectOnPageToCanvas(Rect canvas);
        Rect RectOnCanvasToPage(Rect page);
        Point CanvasPointToWindowPoint(Point canvasPoint);
        Point WindowPointToCanvasPoint(Point windowPoint);
        Point CanvasPointToScreenPoint(Point canvasPoint);
        Point ScreenPointToCanvasPoint(Point point);
        Matrix Matrix { get; }
        Matrix InvertedMatrix { get; }
        bool HasRenderQueue();
        void AddCustomControl(UIElement control);
        void RemoveCustomControl(UIElement control);
        DXHelper GetDxHelper();
        Point SavedLocation { get; set; }
        D3DImageHost DxImage { get; }
        bool DocumentInitialized { get; }
    }

}
