/*
 * Typed get, set and add for the states of a life cycle stage. Reads cast to IULB_LifeCycleState
 * with as, and writes pass the state as object together with the index.
 */
namespace DXP;

public static class IULB_LifeCycleStageHelper
{
	public static IULB_LifeCycleState GetState(this IULB_LifeCycleStage ulb_lifecyclestageIntf, int argIndex)
	{
		return ulb_lifecyclestageIntf.Internal_GetState(argIndex) as IULB_LifeCycleState;
	}

	public static void SetState(this IULB_LifeCycleStage ulb_lifecyclestageIntf, int argIndex, IULB_LifeCycleState argRecord)
	{
		object i = argRecord;
		ulb_lifecyclestageIntf.SetState(argIndex, i);
	}

	public static void AddState(this IULB_LifeCycleStage ulb_lifecyclestageIntf, IULB_LifeCycleState argRecord)
	{
		object i = argRecord;
		ulb_lifecyclestageIntf.AddState(i);
	}
}
