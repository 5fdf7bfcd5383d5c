/*
 * Mate settings as returned by Internal_CalculateMateSettings: offset and rotation plus a typed
 * orientation.
 */
using DXP;
using System;
using System.Runtime.InteropServices;

namespace EDP
{
  [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IMBAMateSettingsWithOrientation
  {
    [DispId(521917)]
    IMBAVec3 GetOffset();
    [DispId(521919)]
    double GetRotation();
    [DispId(521932)]
    TMBAMateOrientation GetOrientation();
  }
}
