using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PCB
{
    /// <summary>
    /// Internal_GetMinClearance takes a copper layer index, so keep the index within the count
    /// returned by GetTotalCopperLayerCount. The inner and outer clearance getters return untyped
    /// objects, not plain numbers.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_ManufacturingInfo_ClearanceOnLayer
    {
        /// <summary>
        /// Gets the minimum clearance between a inner layer to layer clearance in internal coords.
        /// Returns the inner layer to layer clearance.
        /// </summary>
        [DispId(522529)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetMinInnerLayerClearance();

        /// <summary>
        /// Gets the minimum clearance between a outer layer to layer clearance in internal coords.
        /// Returns the outer layer to layer clearance.
        /// </summary>
        [DispId(522530)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetMinOuterLayerClearance();

        /// <summary>
        /// Gets the amount of copper layers.
        /// Returns the number of copper layers.
        /// </summary>
        [DispId(522531)]
        int GetTotalCopperLayerCount();

        /// <summary>
        /// Gets the minimum clearance of specified copper layer number in internal coords.
        /// Returns the minimum clearance of the specified copper layer.
        /// </summary>
        [DispId(522532)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetMinClearance(
            int argCopperLayerIndex);
    }
}
