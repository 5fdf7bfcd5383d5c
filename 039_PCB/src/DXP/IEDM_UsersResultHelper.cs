/*
 * Typed wrappers over the object-typed user-list accessors of IEDM_UsersResult, exposing the users
 * as an IInterfaceList.
 */
namespace DXP
{
  /// <summary>
  /// Helper class for invoking methods with DELPHITYPE parameters/returns.
  /// </summary>
  public static class IEDM_UsersResultHelper
  {
    public static IInterfaceList GetUsers(this IEDM_UsersResult edm_usersresultIntf)
    {
      object retObj_GetUsers = edm_usersresultIntf.Internal_GetUsers();

      // Null when the object from Internal_GetUsers is not an IInterfaceList.
      return retObj_GetUsers as IInterfaceList;
    }

    public static void SetUsers(this IEDM_UsersResult edm_usersresultIntf, IInterfaceList argValue)
    {
      object objargValue = argValue;

      edm_usersresultIntf.SetUsers(objargValue);
    }
  }
}
