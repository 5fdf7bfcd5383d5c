using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PCB
{
    /// <summary>
    /// Build the rule list with Internal_CreateRuleList and fill it through
    /// IPCB_ManufactruingRuleList before passing it to Internal_RunDRC. Violations returned by the
    /// run can be passed to HighlightViolation, and ClearHighlights removes every manufacturing
    /// highlight at once.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_ManufacturingDRCProvider
    {
        /// <summary>
        /// Creates a Manufacturing rule list that can be used when calling Run().
        /// </summary>
        [DispId(522563)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_CreateRuleList();

        /// <summary>
        /// Runs DRC with a supplied rule list.
        /// </summary>
        [DispId(522564)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_RunDRC(
            object argRuleList);

        /// <summary>
        /// Highlights a DRC violation in the UI.
        /// </summary>
        [DispId(522565)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void HighlightViolation(
            object argViolation,
            bool argZoom);

        /// <summary>
        /// Clears all manufacturing violation highlights from the UI.
        /// </summary>
        [DispId(522566)]
        void ClearHighlights();
    }
}
