/*
 * Declares a late-bound COM dispatch interface for a chart and waveform view. It covers an enabled
 * property, refresh and update requests, zoom and scroll commands, notifications about primitives
 * being painted or destroyed, and a busy bracket. Each member is bound by DispId through
 * IDispatch.
 */
namespace SCH
{
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch), System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface IViewManager
    {
        /// <summary>
        /// The getter and the setter of the enabled flag take adjacent DispIds and form a property
        /// pair.
        /// </summary>
        [System.Runtime.InteropServices.DispId(507908)]
        bool GetProperty_Enabled();

        [System.Runtime.InteropServices.DispId(507909)]
        void SetProperty_Enabled(bool argValue);

        [System.Runtime.InteropServices.DispId(507910)]
        void InvalidateWindows();

        [System.Runtime.InteropServices.DispId(507911)]
        void FullUpdate();

        [System.Runtime.InteropServices.DispId(507912)]
        void UpdateChartTabs();

        [System.Runtime.InteropServices.DispId(507913)]
        void XDivisionChange();

        [System.Runtime.InteropServices.DispId(507914)]
        void NewPlotAdded();

        /// <summary>
        /// Takes the wave as an untyped object, which is hidden from IntelliSense.
        /// </summary>
        [System.Runtime.InteropServices.DispId(507915)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void SelectWave(object argWave);

        [System.Runtime.InteropServices.DispId(507916)]
        void UpdateCursorValues();

        [System.Runtime.InteropServices.DispId(507917)]
        void UpdateWaveMeasurementValues();

        [System.Runtime.InteropServices.DispId(507918)]
        void UpdateWavesList();

        [System.Runtime.InteropServices.DispId(507919)]
        void UpdatePanelControls();

        [System.Runtime.InteropServices.DispId(507920)]
        void InvalidChart();

        /// <summary>
        /// The direction is an int code whose meaning is defined outside this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(507921)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void Scroll(int argScrollDirection);

        [System.Runtime.InteropServices.DispId(507922)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void Export_ToScreen_Paint(object argPrimitive);

        /// <summary>
        /// Takes the primitive as an object, in the same way as the paint notification above.
        /// </summary>
        [System.Runtime.InteropServices.DispId(507923)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void DestroyingPrimitive(object argPrimitive);

        /// <summary>
        /// Zoom comes in four variants, in or out around either the cursor or the centre, and none
        /// of them takes an amount.
        /// </summary>
        [System.Runtime.InteropServices.DispId(507924)]
        void ZoomInAtCursor();

        [System.Runtime.InteropServices.DispId(507925)]
        void ZoomOutAtCursor();

        [System.Runtime.InteropServices.DispId(507926)]
        void ZoomInAtCentre();

        [System.Runtime.InteropServices.DispId(507927)]
        void ZoomOutAtCentre();

        /// <summary>
        /// Begin and End take no token, so the interface itself does not tie an End to its Begin.
        /// </summary>
        [System.Runtime.InteropServices.DispId(507928)]
        void BeginSimViewBusy();

        [System.Runtime.InteropServices.DispId(507929)]
        void EndSimViewBusy();
    }
}
