/*
 * Indexed parameter list: GetCount gives the size and Internal_GetByIndex returns an entry
 * untyped.
 */
using DXP;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP
{
  [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IMBA_ParameterList
  {
    [DispId(525665)]
    int GetCount();
    [DispId(525621)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    Object Internal_GetByIndex(int argIndex);
  }
}
