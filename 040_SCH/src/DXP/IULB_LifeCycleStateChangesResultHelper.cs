
/*
 * Typed view of a life-cycle-state-changes result. It gives the first change, a lookup by a GUID
 * string, the full IInterfaceList, and its replacement. Getters as-cast their Internal_ values, so
 * null covers both no match and a type mismatch.
 */
namespace DXP;

public static class IULB_LifeCycleStateChangesResultHelper
{
    public static DXP.IULB_LifeCycleStateChange? GetFirstLifeCycleStateChange(this DXP.IULB_LifeCycleStateChangesResult ulb_lifecyclestatechangesresultIntf)
    {
        return ulb_lifecyclestatechangesresultIntf.Internal_GetFirstLifeCycleStateChange() as DXP.IULB_LifeCycleStateChange;
    }
    public static DXP.IULB_LifeCycleStateChange? GetLifeCycleStateChangeByGUID(this DXP.IULB_LifeCycleStateChangesResult ulb_lifecyclestatechangesresultIntf, string argGUID)
    {
        return ulb_lifecyclestatechangesresultIntf.Internal_GetLifeCycleStateChangeByGUID(argGUID) as DXP.IULB_LifeCycleStateChange;
    }
    public static IInterfaceList? GetLifeCycleStateChanges(this DXP.IULB_LifeCycleStateChangesResult ulb_lifecyclestatechangesresultIntf)
    {
        return ulb_lifecyclestatechangesresultIntf.Internal_GetLifeCycleStateChanges() as IInterfaceList;
    }
    /// <summary>
    /// The list is upcast to object so the call reaches the result's own object-accepting
    /// SetLifeCycleStateChanges instead of recursing into this extension.
    /// </summary>
    public static void SetLifeCycleStateChanges(this DXP.IULB_LifeCycleStateChangesResult ulb_lifecyclestatechangesresultIntf, IInterfaceList argValue)
    {
        var _argValue = (object)argValue;
        ulb_lifecyclestatechangesresultIntf.SetLifeCycleStateChanges(_argValue);
    }
}
