/*
 * Read-only name and value pair, both returned as strings.
 */
using DXP;
using System;
using System.Runtime.InteropServices;

namespace EDP
{
  [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IMBA_Parameter
  {
    [DispId(525643)]
    string GetName();
    [DispId(525624)]
    string GetValue();
  }
}
