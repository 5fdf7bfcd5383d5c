/*
 * Declares the IDispatch view of a solder mask layer. It inherits dielectric, physical and
 * layer-object members and adds an integer expansion, read by GetState_GetExpansion and written by
 * SetState_SetExpansion.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;

namespace PCB {
    /// <summary>
    /// Interface IPCB_SolderMaskLayer Soldermask layer inteface.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_SolderMaskLayer : IPCB_DielectricLayer, IPCB_PhysicalLayer, IPCB_LayerObject {
        [DispId(521554)]
        int GetState_GetExpansion();

        [DispId(521555)]
        void SetState_SetExpansion(int argValue);
    }
}
