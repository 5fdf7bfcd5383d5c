/*
 * Adds an object GUID getter to IEDMS_TaskUserActionList, listing IInterfaceList among its bases
 * as well.
 */
using System;
using System.Runtime.InteropServices;
namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IEDMS_TaskPossibleActions : IEDMS_TaskUserActionList, IInterfaceList
  {

    [DispId(3219)]
    string GetObjectGUID();
  }
}
