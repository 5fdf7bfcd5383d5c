/*
 * Exposes the ACL entries of an IULB_ACLEntriesResult as an IInterfaceList, casting on read and
 * widening to object on write.
 */
namespace DXP
{
  /// <summary>
  /// Helper class for invoking methods with DELPHITYPE parameters/returns.
  /// </summary>
  public static class IULB_ACLEntriesResultHelper
  {
    public static IInterfaceList GetACLEntries(this IULB_ACLEntriesResult ulb_aclentriesresultIntf)
    {
      object retObj_GetACLEntries = ulb_aclentriesresultIntf.Internal_GetACLEntries();

      // The as cast turns a missing or differently typed value into null.
      return retObj_GetACLEntries as IInterfaceList;
    }

    public static void SetACLEntries(this IULB_ACLEntriesResult ulb_aclentriesresultIntf, IInterfaceList argValue)
    {
      object objargValue = argValue;

      ulb_aclentriesresultIntf.SetACLEntries(objargValue);
    }
  }
}
