// This file contains the interface for PCB ECO options

using System.Runtime.InteropServices;

namespace PCB
{
  /// <summary>
  /// Holds ECO settings on top of the shared abstract options: an active flag and a file name, each
  /// read with a GetState_ getter and written with a SetState_ setter.
  /// </summary>
  [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IPCB_ECOOptions : IPCB_AbstractOptions
  {
    [DispId(0x0007B5E7)]
    bool GetState_ECOIsActive();
    
    [DispId(0x0007B5E8)]
    string GetState_ECOFileName();
    
    [DispId(0x0007B5E9)]
    void SetState_ECOIsActive(bool argECOActive);
    
    [DispId(0x0007B5EA)]
    void SetState_ECOFileName(string argECOFileName);
  }
}
