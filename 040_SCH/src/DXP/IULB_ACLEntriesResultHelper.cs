
/*
 * Exposes ACL entries of a result as an IInterfaceList. Reading as-casts Internal_GetACLEntries,
 * so absence and a mismatched type both yield null. Writing upcasts the list so the call binds to
 * the result's own SetACLEntries.
 */
namespace DXP;

public static class IULB_ACLEntriesResultHelper
{
    public static IInterfaceList? GetACLEntries(this DXP.IULB_ACLEntriesResult ulb_aclentriesresultIntf)
    {
        return ulb_aclentriesresultIntf.Internal_GetACLEntries() as IInterfaceList;
    }
    public static void SetACLEntries(this DXP.IULB_ACLEntriesResult ulb_aclentriesresultIntf, IInterfaceList argValue)
    {
        var _argValue = (object)argValue;
        ulb_aclentriesresultIntf.SetACLEntries(_argValue);
    }
}
