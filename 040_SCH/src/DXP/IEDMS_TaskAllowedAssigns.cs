/*
 * Declares a dispatch interface that holds three lists used for task assignment: users, roles and
 * rules. Each list goes in and out as an untyped object.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IEDMS_TaskAllowedAssigns
  {

    /// <summary>
    /// All six members are hidden from editor completion by EditorBrowsableState.Never, but they
    /// can still be called through dispatch.
    /// </summary>
    [DispId(3833)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetUsers();

    [DispId(3834)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetUsers(object argValue);

    [DispId(3835)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetRoles();

    [DispId(3836)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetRoles(object argValue);

    [DispId(3837)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetRules();

    [DispId(3838)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetRules(object argValue);
  }
}
