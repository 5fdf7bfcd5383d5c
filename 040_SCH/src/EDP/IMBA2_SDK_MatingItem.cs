/*
 * Describes a mating item, the kind of object the AddMate calls join: an int face glyph index and
 * its face as Object.
 */
using DXP;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP
{
  [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IMBA2_SDK_MatingItem : IMBA2_SDK_CoreObject
  {
    [DispId(521709)]
    int GetFaceGlyphIndex();
    [DispId(521813)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    Object Internal_GetFace();
  }
}
