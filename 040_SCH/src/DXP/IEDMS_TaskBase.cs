/*
 * Declares the base dispatch contract for a task. It covers the task's GUID, HRID and description,
 * the GUID of the object it belongs to, the assignee and completer GUIDs, and an assignment type.
 * It also holds state and type codes, a stream list, and system and ordinary parameter
 * collections. IEDMS_TaskExt, IEDMS_TaskBaseExt and IEDMS_TaskLifeCycleRequest build on it. Every
 * value has separate Set and Get methods, so each maps onto a plain dispatch call.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IEDMS_TaskBase
  {

    [DispId(2945)]
    string GetGUID();

    [DispId(2946)]
    string GetHRID();

    [DispId(2947)]
    string GetObjectGUID();

    [DispId(2948)]
    string GetDescription();

    /// <summary>
    /// Task state and task type travel as bare integers. Their getters are hidden and carry the
    /// Internal_ prefix, while their setters are only hidden.
    /// </summary>
    [DispId(2949)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetTaskState();

    [DispId(2950)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetTaskType();

    [DispId(2951)]
    string GetAssigneeGUID();

    [DispId(2952)]
    int GetAssignmentType();

    [DispId(2953)]
    string GetCompletedByGUID();

    [DispId(2954)]
    void SetGUID(string argValue);

    [DispId(2955)]
    void SetHRID(string argValue);

    [DispId(2956)]
    void SetObjectGUID(string argValue);

    [DispId(2957)]
    void SetDescription(string argValue);

    [DispId(2958)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetTaskState(int argValue);

    [DispId(2959)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetTaskType(int argValue);

    [DispId(2960)]
    void SetAssigneeGUID(string argValue);

    [DispId(2961)]
    void SetAssignmentType(int argValue);

    [DispId(2962)]
    void SetCompletedByGUID(string argValue);

    [DispId(3155)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetStreamList();

    [DispId(3156)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetStreamList(object argTaskStreamList);

    [DispId(3742)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetSystemParameters(object argValue);

    [DispId(3743)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetSystemParameters();

    [DispId(3744)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetParameters(object argValue);

    [DispId(3745)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetParameters();

    /// <summary>
    /// TaskStateID is a separate integer pair from the hidden TaskState pair, and it stays visible
    /// to editor completion.
    /// </summary>
    [DispId(3820)]
    void SetTaskStateID(int argValue);

    [DispId(3821)]
    int GetTaskStateID();
  }
}
