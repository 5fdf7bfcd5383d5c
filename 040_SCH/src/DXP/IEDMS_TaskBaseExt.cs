/*
 * Extends IEDMS_TaskBase with getters only. They give display strings for the state and the
 * object, and whether the current user is the assignee. They also give creation and
 * last-modification times as doubles, with the GUID and name of who made each, and a set of user
 * action types.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IEDMS_TaskBaseExt : IEDMS_TaskBase
  {

    [DispId(2963)]
    string GetTaskStateHRID();

    [DispId(2964)]
    string GetObjectHRID();

    [DispId(2966)]
    bool GetCurrentUserIsAssignee();

    [DispId(2967)]
    double GetCREATEDAT();

    [DispId(2968)]
    string GetCreatedByGUID();

    [DispId(2969)]
    string GetCreatedByName();

    [DispId(2970)]
    double GetLastModifiedAt();

    [DispId(2971)]
    string GetLastModifiedByGUID();

    [DispId(2972)]
    string GetLastModifiedByName();

    [DispId(3087)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    ITransportSet Internal_GetUserActionTypes();
  }
}
