/*
 * Extends IEDMS_TaskBase with one extra value, the additional fields, which is set and read as an
 * untyped object through hidden members.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IEDMS_TaskExt : IEDMS_TaskBase
  {

    [DispId(3739)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetAdditionalFields(object argValue);

    [DispId(3740)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetAdditionalFields();
  }
}
