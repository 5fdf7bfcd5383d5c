/*
 * Declares a dispatch collection of simple parameters. GetSimpleParameterCount gives the count to
 * walk with Internal_GetSimpleParameter, Add takes an item as an untyped object, and Clear empties
 * it.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IEDMS_SimpleParameters
  {

    [DispId(4021)]
    int GetSimpleParameterCount();

    [DispId(4022)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetSimpleParameter(int argIndex);

    [DispId(4023)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void Add(object argSimpleParameter);

    [DispId(4024)]
    void Clear();
  }
}
