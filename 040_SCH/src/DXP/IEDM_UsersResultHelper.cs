
/*
 * Exposes a users result as an IInterfaceList. The getter as-casts Internal_GetUsers and gives
 * null if the value is absent or not a list. The setter upcasts for the object-accepting SetUsers.
 */
namespace DXP;

public static class IEDM_UsersResultHelper
{
    public static IInterfaceList? GetUsers(this DXP.IEDM_UsersResult edm_usersresultIntf)
    {
        return edm_usersresultIntf.Internal_GetUsers() as IInterfaceList;
    }
    public static void SetUsers(this DXP.IEDM_UsersResult edm_usersresultIntf, IInterfaceList argValue)
    {
        var _argValue = (object)argValue;
        edm_usersresultIntf.SetUsers(_argValue);
    }
}
