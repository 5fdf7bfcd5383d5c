using DXP;
using System;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// Access to the host UI: progress reporting, panels and window painting.
    /// </summary>
    public interface IUiService
    {
        ServerModule DxpServerModule { get; }

        /// <summary>
        /// With noUiMode set, the editor runs without showing UI.
        /// </summary>
        void Initialize(ServerModule dxpServerModule, bool noUiMode);

        bool NoUiMode { get; }

        IDrawingDocumentUI CreateDrawingDocumentUi();

        void ReportProgress(UiProgressData progressData, string message, int totalCount = 0, int processedCount = 0);

        /// <summary>
        /// Call ResumeWindowPainting with the same handle after each suspend.
        /// </summary>
        void SuspendWindowPainting(IntPtr handle);

        void ResumeWindowPainting(IntPtr handle);

        void DisplayPropertiesPanel();

        void DisplayCommentsPanel();

        void PropagateDxpNotification(INotification notification);

        void ForceRedrawTextControls(IDrawingDocumentUI ui);

        /// <summary>
        /// Runs a UI action, showing a failure to the user (when displayErrorUI) instead of passing it on.
        /// </summary>
        void ExceptionBarrier(Action action, bool displayErrorUI = true);
    }
}
