/*
 * Declares a dispatch interface for named locks, each keyed by a group name plus an entity id.
 * Lock also takes a params string, while Unlock and IsLocked need only the group and id. GetLocks
 * returns all locks of a group as an IInterfaceList.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IEDMS_SimpleLockService
  {

    [DispId(2773)]
    bool Lock(string argGroupName, string argEntityId, string argParams, out string argErrorMsg);

    [DispId(2774)]
    bool Unlock(string argGroupName, string argEntityId, out string argErrorMsg);

    [DispId(2775)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool GetLocks(string argGroupName, out IInterfaceList argLocks, out string argErrorMsg);

    [DispId(2776)]
    bool IsLocked(string argGroupName, string argEntityId, out string argErrorMsg);
  }
}
