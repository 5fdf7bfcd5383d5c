/*
 * Declares a dispatch list of rule group data entries that extends IInterfaceList. Entries are
 * read by position, found by GUID or newly created. The find and create members also pass back a
 * position through argIndex.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IEDMS_TaskAssignmentRuleGroupDataList : IInterfaceList
  {

    [DispId(3019)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetGroupData(int argi);

    [DispId(3020)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_FindGroupData(string argGUID, out int argIndex);

    [DispId(3021)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_NewGroupData(out int argIndex);

    [DispId(3071)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_Clone();
  }
}
