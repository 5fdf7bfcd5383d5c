// This file contains the interface for PCB drill table graphic iterator

using System.Runtime.InteropServices;

namespace PCB
{
  /// <summary>
  /// Walk this by calling Internal_First once and then Internal_Next repeatedly; each call hands
  /// back an untyped object.
  /// </summary>
  [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IPCB_DrillTableGraphicIterator
  {
    [DispId(0x0007B993)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_First();
    
    [DispId(0x0007B994)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_Next();
  }
}
