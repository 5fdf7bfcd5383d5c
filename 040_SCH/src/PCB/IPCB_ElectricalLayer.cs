// This file contains the interface for PCB electrical layer

using System.Runtime.InteropServices;

namespace PCB
{
  /// <summary>
  /// This interface inherits both layer bases and adds only the copper thickness, read and written
  /// as an int.
  /// </summary>
  [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IPCB_ElectricalLayer : IPCB_PhysicalLayer, IPCB_LayerObject
  {
    [DispId(0x0007C20C)]
    int GetState_CopperThickness();
    
    [DispId(0x0007C20D)]
    void SetState_CopperThickness(int argValue);
  }
}
