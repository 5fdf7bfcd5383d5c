/*
 * Extends IEDMS_TaskBaseExt with read-only GUID and HRID pairs for a transition, an item and a
 * folder.
 */
using System;
using System.Runtime.InteropServices;
namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IEDMS_TaskLifeCycleRequestExt : IEDMS_TaskBaseExt, IEDMS_TaskBase
  {

    /// <summary>
    /// This GetTransitionGUID uses DispId 3041, not the 3039 of IEDMS_TaskLifeCycleRequest, and
    /// neither interface inherits from the other.
    /// </summary>
    [DispId(3041)]
    string GetTransitionGUID();

    [DispId(3042)]
    string GetTransitionHRID();

    [DispId(3200)]
    string GetItemGUID();

    [DispId(3201)]
    string GetItemHRID();

    [DispId(3202)]
    string GetFolderGUID();

    [DispId(3203)]
    string GetFolderHRID();
  }
}
