/*
 * Converts a point on a page between document units and screen pixels for an open drawing view.
 * Both methods first resolve the page, then apply the same chain of steps in opposite orders: unit
 * conversion, a Y flip against the sheet height, the page renderer's saved offset, zoom and
 * scroll, DPI scaling, and the window's client-to-screen mapping.
 */
using Melnotro.Controls.Wpf.DragDropSupport;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace Melnotro.Designer.PcbDrawing.Implementation.Hosting.PublicAdapters
{
    [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class DrawingDocumentUiAdapter : BasePublicAdapter, EDP.IDraftsman_DocumentView
    {
        private Melnotro.Designer.PcbDrawing.Contracts.IDrawingDocumentUI ui;

        public DrawingDocumentUiAdapter(Melnotro.Designer.PcbDrawing.Contracts.IDrawingDocumentUI ui, Melnotro.Designer.PcbDrawing.Contracts.IComponentCompositionService service) : base(service)
        {
            this.ui = ui;
        }

        protected override bool SupportsServiceImpl(string argServiceName)
        {
            return base.SupportsServiceImpl(argServiceName) || argServiceName == "Draftsman_DocumentView";
        }

        /// <summary>
        /// In single-sheet mode the index is ignored and the current page is returned. Otherwise an
        /// index outside the page list gives null, and both public methods then leave their ref
        /// arguments unchanged.
        /// </summary>
        private DrawingDocumentPage VisiblePageByIndex(int index)
        {
            if (ui.Document.ViewMode == DocumentViewMode.SingleSheet)
                return ui.Document.CurrentPage;

            if (index < 0 || index >= ui.Document.Pages.Count)
                return null;

            return ui.Document.Pages[index];
        }

        [DispId(527105)]
        public void PointToScreen(int argPageIndex, ref double argX, ref double argY)
        {
            var page = VisiblePageByIndex(argPageIndex);

            if (page == null)
                return;

            var renderer = ui.GetPageRenderer(page);
            var x = MeasurementUtils.UnitsToPoints(argX, ui.Document.MeasurementSystem);
            var y = MeasurementUtils.UnitsToPoints(argY, ui.Document.MeasurementSystem);

            // The flip makes page Y count from the sheet's bottom edge while screen Y grows
            // downward. Example: on a sheet 800 points high, y = 100 becomes 700. A saved location
            // of (50, 20) then gives 720, and zoom 2 gives 1440 before the scroll offset is added.
            var p = new Point(x, page.SheetProperties.Size.Height - y);
            p = new Point(p.X + renderer.SavedLocation.X, p.Y + renderer.SavedLocation.Y);

            double scale = ui.DocumentControl.ZoomLevel;

            var h = ui.DocumentControl.ScrollOffset;
            var pp = new Point(p.X * scale + h.X, p.Y * scale + h.Y);
            pp = DpiHelper.LogicalPixelsToDevice(pp);

            // The int casts truncate toward zero, so fractional pixels are dropped before the
            // window mapping.
            var nativePoint = new NativePoint((int)pp.X, (int)pp.Y);
            NativeMethods.ClientToScreen(ui.CachedHandle, ref nativePoint);

            argX = nativePoint.X;
            argY = nativePoint.Y;
        }

        [DispId(527095)]
        public void ScreenToPoint(int argPageIndex, ref double argX, ref double argY)
        {
            var page = VisiblePageByIndex(argPageIndex);

            if (page == null)
                return;

            // Incoming screen coordinates are truncated to whole pixels first.
            var nativePoint = new NativePoint((int)argX, (int)argY);

            var renderer = ui.GetPageRenderer(page);
            NativeMethods.ScreenToClient(ui.CachedHandle, ref nativePoint);
            var p = DpiHelper.DevicePixelsToLogical(new Point(nativePoint.X, nativePoint.Y));

            var h = ui.DocumentControl.ScrollOffset;
            double scale = ui.DocumentControl.ZoomLevel;

            // Undoes the forward steps in reverse order: scroll, then zoom, then the renderer
            // offset, then the Y flip, and last the unit conversion.
            var pp = new Point((p.X - h.X) / scale, (p.Y - h.Y) / scale);
            pp = new Point(pp.X - renderer.SavedLocation.X, pp.Y - renderer.SavedLocation.Y);

            pp = new Point(pp.X, page.SheetProperties.Size.Height - pp.Y);

            argX = MeasurementUtils.PointsToValue(pp.X, ui.Document.MeasurementSystem);
            argY = MeasurementUtils.PointsToValue(pp.Y, ui.Document.MeasurementSystem);
        }
    }
}
