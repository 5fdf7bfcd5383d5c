/*
 * Declares a dispatch interface for a group within an assignment rule. It holds a GUID, an HRID
 * string, an integer sorting value, a data object from Internal_GetData and an Internal_Clone
 * member.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IEDMS_TaskAssignmentRuleGroup
  {

    [DispId(3022)]
    void SetGUID(string argValue);

    [DispId(3023)]
    void SetHRID(string argValue);

    [DispId(3024)]
    void SetSorting(int argValue);

    [DispId(3025)]
    string GetGUID();

    [DispId(3026)]
    string GetHRID();

    [DispId(3027)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetData();

    [DispId(3028)]
    int GetSorting();

    [DispId(3072)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_Clone();
  }
}
