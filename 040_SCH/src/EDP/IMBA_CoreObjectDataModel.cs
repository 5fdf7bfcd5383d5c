/*
 * Base data model shared by the document and part models: it returns an int object-kind code, plus
 * the owning document and the parameter list, both as Object.
 */
using DXP;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP
{
  [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IMBA_CoreObjectDataModel
  {
    [DispId(520388)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetObjectKind();
    [DispId(525647)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    Object Internal_GetDocument();
    [DispId(525638)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    Object Internal_GetParameters();
  }
}
