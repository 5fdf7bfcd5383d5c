
/*
 * Typed view of a life-cycle-states result. It gives the first state, a lookup by a GUID string,
 * the full IInterfaceList, and its replacement. Getters as-cast what the Internal_ members return,
 * so null means absent or of another type. SetLifeCycleStates upcasts the list so the call binds
 * to the result's own member.
 */
namespace DXP;

public static class IULB_LifeCycleStatesResultHelper
{
    public static DXP.IULB_LifeCycleState? GetFirstLifeCycleState(this DXP.IULB_LifeCycleStatesResult ulb_lifecyclestatesresultIntf)
    {
        return ulb_lifecyclestatesresultIntf.Internal_GetFirstLifeCycleState() as DXP.IULB_LifeCycleState;
    }
    public static DXP.IULB_LifeCycleState? GetLifeCycleStateByGUID(this DXP.IULB_LifeCycleStatesResult ulb_lifecyclestatesresultIntf, string argGUID)
    {
        return ulb_lifecyclestatesresultIntf.Internal_GetLifeCycleStateByGUID(argGUID) as DXP.IULB_LifeCycleState;
    }
    public static IInterfaceList? GetLifeCycleStates(this DXP.IULB_LifeCycleStatesResult ulb_lifecyclestatesresultIntf)
    {
        return ulb_lifecyclestatesresultIntf.Internal_GetLifeCycleStates() as IInterfaceList;
    }
    public static void SetLifeCycleStates(this DXP.IULB_LifeCycleStatesResult ulb_lifecyclestatesresultIntf, IInterfaceList argValue)
    {
        var _argValue = (object)argValue;
        ulb_lifecyclestatesresultIntf.SetLifeCycleStates(_argValue);
    }
}
