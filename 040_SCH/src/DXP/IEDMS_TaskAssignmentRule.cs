/*
 * Declares a dispatch interface for a task assignment rule identified by a GUID. It carries a
 * groups object, an object returned by Internal_GetApplience, an Internal_Clone member, and an
 * IsModified flag that callers set and read.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IEDMS_TaskAssignmentRule
  {

    [DispId(3032)]
    void SetGUID(string argValue);

    [DispId(3033)]
    string GetGUID();

    [DispId(3035)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetApplience();

    [DispId(3074)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_Clone();

    [DispId(3075)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetGroups(object argValue);

    [DispId(3076)]
    void SetIsModified(bool argValue);

    [DispId(3077)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetGroups();

    [DispId(3078)]
    bool GetIsModified();
  }
}
