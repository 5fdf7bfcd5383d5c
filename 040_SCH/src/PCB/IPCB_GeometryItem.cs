/*
 * Declares a dispatch interface for one built geometry item. It returns the item's axis-aligned
 * bounds as six floats through out parameters, and returns per-layer data for a layer and an int
 * type code.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

#pragma warning disable CS1591

namespace PCB
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IPCB_GeometryItem
    {
        [DispId(513467)]
        void GetAABB(
            out float argLowX,
            out float argLowY,
            out float argLowZ,
            out float argHighX,
            out float argHighY,
            out float argHighZ);
        [DispId(513468)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetLayerData(
            IV7_Layer argLayer,
            int argGType);

    }
}
