using System;
using System.ComponentModel.Composition;
using System.Linq;
using System.Runtime.InteropServices;
using DXP;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.UI
{
    /// <summary>
    /// The plug-in's link to the host's user interface: the server module and whether there is a UI at all
    /// (output jobs run without one), document windows, progress reports, window painting, the host
    /// panels the drawing uses (properties, comments), host notifications for the open documents and the
    /// properties panel, and a barrier that turns a UI action's failure into a message.
    /// </summary>
    [Export(typeof(IUiService))]
    internal class UiService : IUiService
    {
        private const string PropertiesPanelName = "PcbDrawingProperties";
        private const string CommentsPanelName = "Comments";
        private const int WM_SETREDRAW = 0x000B;

        [Import]
        private IComponentCompositionService componentCompositionService = null;

        public ServerModule DxpServerModule { get; private set; }

        public bool NoUiMode { get; private set; }

        public void Initialize(ServerModule dxpServerModule, bool noUiMode)
        {
            DxpServerModule = dxpServerModule;
            NoUiMode = noUiMode;
        }

        public IDrawingDocumentUI CreateDrawingDocumentUi()
        {
            return new DrawingDocumentUI(componentCompositionService);
        }

        public void ReportProgress(UiProgressData progressData, string message, int totalCount = 0, int processedCount = 0)
        {
            if (progressData == null)
            {
                return;
            }

            progressData.StatusMessage = message;
            progressData.TotalCount = totalCount;
            progressData.ProcessedCount = processedCount;
            progressData.ProgressChangedCallback?.Invoke();
        }

        public void SuspendWindowPainting(IntPtr handle)
        {
            SendMessage(handle, WM_SETREDRAW, IntPtr.Zero, IntPtr.Zero);
        }

        public void ResumeWindowPainting(IntPtr handle)
        {
            SendMessage(handle, WM_SETREDRAW, new IntPtr(1), IntPtr.Zero);
            System.Windows.Forms.Control.FromHandle(handle)?.Refresh();
        }

        public void DisplayPropertiesPanel()
        {
            ShowPanel(PropertiesPanelName);
        }

        public void DisplayCommentsPanel()
        {
            ShowPanel(CommentsPanelName);
        }

        /// <summary>
        /// Host notifications go to the open documents and to the properties panel.
        /// </summary>
        public void PropagateDxpNotification(INotification notification)
        {
            componentCompositionService.TryResolve<IDrawingDocumentUiService>()?.PropagateDxpNotification(notification);
            componentCompositionService.TryResolve<IPropertiesEditingService>()?.PropagateDxpNotification(notification);
        }

        /// <summary>
        /// Texts show parameter values, so every item of the document is laid out again.
        /// </summary>
        public void ForceRedrawTextControls(IDrawingDocumentUI ui)
        {
            if (ui?.Document == null)
            {
                return;
            }

            foreach (var page in ui.Document.Pages)
            {
                var pageRenderer = ui.GetPageRenderer(page);
                if (pageRenderer == null)
                {
                    continue;
                }

                foreach (var item in page.Items.ToArray())
                {
                    pageRenderer.GetItemRenderer(item)?.OnGeometryChanged(true);
                }
            }
        }

        /// <summary>
        /// Runs a UI action; a failure is shown to the user (unless there is no UI or displayErrorUI is
        /// false) instead of reaching the host.
        /// </summary>
        public void ExceptionBarrier(Action action, bool displayErrorUI = true)
        {
            try
            {
                action();
            }
            catch (Exception exception)
            {
                System.Diagnostics.Trace.TraceError(exception.ToString());
                if (displayErrorUI && !NoUiMode)
                {
                    System.Windows.MessageBox.Show(exception.Message, "Error", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                }
            }
        }

        private void ShowPanel(string panelName)
        {
            if (NoUiMode)
            {
                return;
            }

            IClientHelper.GetGUIManager(GlobalVars.Client).SetPanelVisibleInCurrentForm(panelName, true);
        }

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);
    }
}
