/*
 * Declares a dispatch interface for one data entry of a rule group, holding a GUID, an HRID and an
 * integer object type. The object type pair is hidden from editor completion, and its getter
 * carries the Internal_ prefix even though it returns int.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IEDMS_TaskAssignmentRuleGroupData
  {

    [DispId(3013)]
    void SetGUID(string argValue);

    [DispId(3014)]
    void SetHRID(string argValue);

    [DispId(3015)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetObjectType(int argValue);

    [DispId(3016)]
    string GetGUID();

    [DispId(3017)]
    string GetHRID();

    [DispId(3018)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetObjectType();

    [DispId(3070)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_Clone();
  }
}
