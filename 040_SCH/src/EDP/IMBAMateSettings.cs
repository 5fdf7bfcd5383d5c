/*
 * Read-only mate settings: an offset vector and a rotation angle as a double.
 */
using DXP;
using System;
using System.Runtime.InteropServices;

namespace EDP
{
  [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IMBAMateSettings
  {
    [DispId(521772)]
    IMBAVec3 GetOffset();
    [DispId(521774)]
    double GetRotation();
  }
}
