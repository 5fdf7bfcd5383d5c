/*
 * GetGroups and SetGroups wrap the object-typed accessors of IEDM_GroupsResult and expose the
 * group collection as an IInterfaceList.
 */
namespace DXP
{
  /// <summary>
  /// Helper class for invoking methods with DELPHITYPE parameters/returns.
  /// </summary>
  public static class IEDM_GroupsResultHelper
  {
    public static IInterfaceList GetGroups(this IEDM_GroupsResult edm_groupsresultIntf)
    {
      object retObj_GetGroups = edm_groupsresultIntf.Internal_GetGroups();

      // Null when the returned object does not implement IInterfaceList.
      return retObj_GetGroups as IInterfaceList;
    }

    public static void SetGroups(this IEDM_GroupsResult edm_groupsresultIntf, IInterfaceList argValue)
    {
      object objargValue = argValue;

      edm_groupsresultIntf.SetGroups(objargValue);
    }
  }
}
