/*
 * Extends IEDMS_TaskBase with the GUID of a transition, stored and read through a setter and
 * getter pair.
 */
using System;
using System.Runtime.InteropServices;
namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IEDMS_TaskLifeCycleRequest : IEDMS_TaskBase
  {

    [DispId(3039)]
    string GetTransitionGUID();

    [DispId(3040)]
    void SetTransitionGUID(string argValue);
  }
}
