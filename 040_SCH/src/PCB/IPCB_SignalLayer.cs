/*
 * Declares the IDispatch view of a signal layer. It inherits electrical, physical and layer-object
 * members and adds one hidden integer component placement setting, read through
 * Internal_GetState_ComponentPlacement and written through SetState_ComponentPlacement.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB {
    /// <summary>
    /// Interface IPCB_SignalLayer Signal layer interface.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_SignalLayer : IPCB_ElectricalLayer, IPCB_PhysicalLayer, IPCB_LayerObject {
        [DispId(508463), EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_ComponentPlacement();

        [DispId(508464), EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_ComponentPlacement(int argValue);
    }
}
