using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PCB
{
    /// <summary>
    /// Every int value here is a minimum found on the board, in internal coordinate units.
    /// Internal_GetCheckLayer returns the layer those minimums were measured on.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_ManufacturingInfo_Clearance
    {
        /// <summary>
        /// Gets the minimum clearance between trace to trace in internal coords.
        /// Returns the minimum clearance.
        /// </summary>
        [DispId(522489)]
        int GetTraceToTraceClearance();

        /// <summary>
        /// Gets the minimum clearance between trace to pad in internal coords.
        /// Returns the minimum clearance.
        /// </summary>
        [DispId(522490)]
        int GetTraceToPadClearance();

        /// <summary>
        /// Gets the minimum clearance between pad to pad in internal coords.
        /// Returns the minimum clearance.
        /// </summary>
        [DispId(522491)]
        int GetPadToPadClearance();

        /// <summary>
        /// Gets the minimum clearance between trace to board edge in internal coords.
        /// Returns the minimum clearance.
        /// </summary>
        [DispId(522492)]
        int GetTraceToBoardEdgeClearance();

        /// <summary>
        /// Gets the minimum pad annular ring in internal coords.
        /// Returns the minimum pad annular ring.
        /// </summary>
        [DispId(522493)]
        int GetPadAnnularRing();

        /// <summary>
        /// Gets the minimum via annular ring in internal coords.
        /// Returns the minimum via annular ring.
        /// </summary>
        [DispId(522494)]
        int GetViaAnnularRing();

        /// <summary>
        /// Gets the minimum pad to inner layer insulation in internal coords.
        /// Returns the minimum pad inner layer insulation.
        /// </summary>
        [DispId(522527)]
        int GetPadInnerLayerInsulation();

        /// <summary>
        /// Gets the minimum via to inner layer insulation in internal coords.
        /// Returns the minimum via inner layer insulation.
        /// </summary>
        [DispId(522528)]
        int GetViaInnerLayerInsulation();

        /// <summary>
        /// Gets the minimum solder mask expansion in internal coords.
        /// Returns the minimum solder mask expansion.
        /// </summary>
        [DispId(522497)]
        int GetSolderMaskExpansion();

        /// <summary>
        /// Gets the minimum solder mask sliver in internal coords.
        /// Returns the minimum solder mask sliver.
        /// </summary>
        [DispId(522498)]
        int GetSolderMaskSliver();

        /// <summary>
        /// Gets the minimum trace width in internal coords.
        /// Returns the minimum trace width.
        /// </summary>
        [DispId(522545)]
        int GetMinTraceWidth();

        /// <summary>
        /// Gets the layer of the minimum clearance.
        /// Returns the layer of the minimum clearance.
        /// </summary>
        [DispId(522546)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        IV7_Layer Internal_GetCheckLayer();
    }
}
