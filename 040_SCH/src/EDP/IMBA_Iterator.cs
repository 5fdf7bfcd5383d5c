/*
 * Supports two iteration styles: Next returns the item through an out parameter and reports
 * success as bool, while MoveNext advances and Internal_GetCurrent reads the current item. Reset
 * restarts either style.
 */
using DXP;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP
{
  [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IMBA_Iterator
  {
    [DispId(520439)]
    void Reset();
    [DispId(520440)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool Next(out IMBA_CoreObjectDataModel argItem);
    [DispId(520441)]
    bool MoveNext();
    [DispId(520442)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    Object Internal_GetCurrent();
  }
}
