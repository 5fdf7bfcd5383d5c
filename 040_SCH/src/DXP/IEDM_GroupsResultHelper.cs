
/*
 * Exposes a groups result as an IInterfaceList. GetGroups as-casts Internal_GetGroups and gives
 * null if the value is absent or not a list. SetGroups upcasts the list for the interface's own
 * setter.
 */
namespace DXP;

public static class IEDM_GroupsResultHelper
{
    public static IInterfaceList? GetGroups(this DXP.IEDM_GroupsResult edm_groupsresultIntf)
    {
        return edm_groupsresultIntf.Internal_GetGroups() as IInterfaceList;
    }
    public static void SetGroups(this DXP.IEDM_GroupsResult edm_groupsresultIntf, IInterfaceList argValue)
    {
        var _argValue = (object)argValue;
        edm_groupsresultIntf.SetGroups(_argValue);
    }
}
