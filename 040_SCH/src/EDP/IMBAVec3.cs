/*
 * Read-only three-component vector of doubles used for positions, directions and offsets.
 */
using DXP;
using System;
using System.Runtime.InteropServices;

namespace EDP
{
  [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IMBAVec3
  {
    [DispId(521766)]
    double GetX();
    [DispId(521768)]
    double GetY();
    [DispId(521770)]
    double GetZ();
  }
}
