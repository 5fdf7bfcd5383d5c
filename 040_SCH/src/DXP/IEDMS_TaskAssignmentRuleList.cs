/*
 * Declares a dispatch list of assignment rules that extends IInterfaceList. It offers creation,
 * access by position, lookup by rule GUID or by object GUID, and an Internal_Clone member. Each
 * find or create member passes back a position through argIndex.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IEDMS_TaskAssignmentRuleList : IInterfaceList
  {

    [DispId(3036)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_NewRule(out int argIndex);

    [DispId(3037)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetRule(int argi);

    [DispId(3038)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_FindRule(string argGUID, out int argIndex);

    [DispId(3079)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_Clone();

    [DispId(3080)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_FindRuleByObjectGUID(string argObjectGUID, out int argIndex);

    /// <summary>
    /// Dispatch resolves members by DispId, so this second creator, which also takes an object GUID
    /// and a task type, has its own name and DispId 3098.
    /// </summary>
    [DispId(3098)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_NewRule_1(string argObjectGUID, int argTaskType, out int argIndex);
  }
}
