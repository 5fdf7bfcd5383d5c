/*
 * Declares a dispatch list of rule groups that extends IInterfaceList. Groups are read by
 * position, found by GUID or created. Internal_FindRuleGroup and Internal_NewRuleGroup return the
 * group and also pass back its position in argIndex.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IEDMS_TaskAssignmentRuleGroupList : IInterfaceList
  {

    [DispId(3029)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetRuleGroup(int argi);

    [DispId(3030)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_FindRuleGroup(string argGUID, out int argIndex);

    [DispId(3031)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_NewRuleGroup(out int argIndex);

    [DispId(3073)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_Clone();
  }
}
