// This file contains the interface for PCB electrical layer 2

using System.Runtime.InteropServices;

namespace PCB
{
  /// <summary>
  /// Adds copper orientation to a physical layer object. It is read as a raw int through the hidden
  /// Internal_GetState_CopperOrientation and written with the hidden SetState_CopperOrientation;
  /// both are dispatched by DispId.
  /// </summary>
  [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IPCB_ElectricalLayer2 : IPCB_PhysicalLayer, IPCB_LayerObject
  {
    [DispId(0x0007F9E1)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    int Internal_GetState_CopperOrientation();
    
    [DispId(0x0007F9E2)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    void SetState_CopperOrientation(int argValue);
  }
}
