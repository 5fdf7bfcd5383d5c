/*
 * Reads back one mate: its int id, the two items it joins as Object, its type and orientation as
 * int, and its offset and rotation as IMBAMateSettings.
 */
using DXP;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP
{
  [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IMBA2_SDK_MatingPair : IMBA2_SDK_CoreObject
  {
    [DispId(521730)]
    int GetMateId();
    [DispId(521793)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    Object Internal_GetItemA();
    [DispId(521794)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    Object Internal_GetItemB();
    /// <summary>
    /// The type and orientation are plain ints, the same form that AddMate2, AddMate4, SetMateType
    /// and SetMateOrientation take, so they can be passed back unchanged.
    /// </summary>
    [DispId(521733)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetMateType();
    [DispId(521741)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetMateOrientation();
    [DispId(521776)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    IMBAMateSettings Internal_GetSettings();
  }
}
