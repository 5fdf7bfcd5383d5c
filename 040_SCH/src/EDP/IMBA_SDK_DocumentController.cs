using DXP;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP
{
  /// <summary>
  /// Document controller whose only member returns the scene controller untyped.
  /// </summary>
  [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IMBA_SDK_DocumentController
  {
    [DispId(520668)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    Object Internal_GetSceneController2();
  }
}
