/*
 * Exposes one face of the scene: its int id and, as Object, its component, both usable with
 * IMBA2_SDK_Document's ray and measurement calls.
 */
using DXP;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP
{
  [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IMBA2_SDK_Face : IMBA2_SDK_CoreObject
  {
    [DispId(521809)]
    int GetFaceId();
    [DispId(521867)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    Object Internal_GetComponent();
  }
}
