// This file contains the interface for PCB drill table iterator

using System.Runtime.InteropServices;

namespace PCB
{
  /// <summary>
  /// Iterates over drill tables: Internal_First returns the first item and Internal_Next returns
  /// each item after it, both as untyped objects.
  /// </summary>
  [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IPCB_DrillTableIterator
  {
    [DispId(0x0007BBEE)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_First();
    
    [DispId(0x0007BBEF)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_Next();
  }
}
