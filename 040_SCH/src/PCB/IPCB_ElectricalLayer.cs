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
    // The layer's return structure (007's design data lists it): its name, thickness and kind.
    string GetState_ReturnStructureName();
    double GetState_ReturnStructureThickness();
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    int Internal_GetReturnStructureKind();
  }
}
