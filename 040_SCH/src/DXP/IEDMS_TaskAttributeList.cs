/*
 * Declares a dispatch list of task attributes that extends IInterfaceList. Internal_NewAttribute
 * takes a name and a value and passes back a position through argIndex. Internal_FindAttribute
 * searches by GUID, not by name.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IEDMS_TaskAttributeList : IInterfaceList
  {

    [DispId(3010)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_NewAttribute(string argName, string argValue, out int argIndex);

    [DispId(3011)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetAttribute(int argi);

    [DispId(3012)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_FindAttribute(string argGUID, out int argIndex);

    [DispId(3069)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_Clone();
  }
}
