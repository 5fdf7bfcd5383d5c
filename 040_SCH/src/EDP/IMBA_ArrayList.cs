/*
 * Gives access to a host list in two ways: by index with GetCount and Internal_GetItems, or
 * through an iterator object that Internal_GetIterator returns untyped.
 */
using DXP;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP
{
  [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IMBA_ArrayList
  {
    [DispId(520443)]
    int GetCount();
    [DispId(520444)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    Object Internal_GetItems(int argIndex);
    [DispId(520445)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    Object Internal_GetIterator();
  }
}
