/*
 * Extension methods that expose the state changes in an IULB_LifeCycleStateChangesResult as typed
 * values: the first change, one found by GUID string, or the full list, plus a list setter.
 * Getters cast the objects returned by the Internal_ members, and the setter widens its list to
 * object. These mirror the state-change members of IULB_ItemsResult, but act on a result that
 * holds only state changes.
 */
namespace DXP
{
  /// <summary>
  /// Helper class for invoking methods with DELPHITYPE parameters/returns.
  /// </summary>
  public static class IULB_LifeCycleStateChangesResultHelper
  {
    public static IULB_LifeCycleStateChange GetFirstLifeCycleStateChange(this IULB_LifeCycleStateChangesResult ulb_lifecyclestatechangesresultIntf)
    {
      object retObj_GetFirstLifeCycleStateChange = ulb_lifecyclestatechangesresultIntf.Internal_GetFirstLifeCycleStateChange();

      // An as cast, so a missing or differently typed first change gives null.
      return retObj_GetFirstLifeCycleStateChange as IULB_LifeCycleStateChange;
    }

    public static IULB_LifeCycleStateChange GetLifeCycleStateChangeByGUID(this IULB_LifeCycleStateChangesResult ulb_lifecyclestatechangesresultIntf, string argGUID)
    {
      // argGUID is passed on as given; an unknown GUID comes back as null.
      object retObj_GetLifeCycleStateChangeByGUID = ulb_lifecyclestatechangesresultIntf.Internal_GetLifeCycleStateChangeByGUID(argGUID);

      return retObj_GetLifeCycleStateChangeByGUID as IULB_LifeCycleStateChange;
    }

    public static IInterfaceList GetLifeCycleStateChanges(this IULB_LifeCycleStateChangesResult ulb_lifecyclestatechangesresultIntf)
    {
      object retObj_GetLifeCycleStateChanges = ulb_lifecyclestatechangesresultIntf.Internal_GetLifeCycleStateChanges();

      // Null when the returned object does not implement IInterfaceList.
      return retObj_GetLifeCycleStateChanges as IInterfaceList;
    }

    public static void SetLifeCycleStateChanges(this IULB_LifeCycleStateChangesResult ulb_lifecyclestatechangesresultIntf, IInterfaceList argValue)
    {
      object objargValue = argValue;

      // Hands the list to the object-typed setter.
      ulb_lifecyclestatechangesresultIntf.SetLifeCycleStateChanges(objargValue);
    }
  }
}
