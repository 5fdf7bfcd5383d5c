/*
 * Typed access to a life cycle definition: its management mode and three indexed collections,
 * which are stages, state transitions and content type links. Enum values cross the interface as
 * int. Collection entries cross as object on the way in and are cast back with as on the way out.
 * Stages can also be found by GUID, and content type links by content type GUID, each returning
 * null when the lookup yields nothing of the expected type.
 */
namespace DXP;

public static class IULB_LifeCycleDefinitionHelper
{
	public static void SetLifeCycleManagement(this IULB_LifeCycleDefinition ulb_lifecycledefinitionIntf, TULB_LifeCycleManagement argValue)
	{
		int i = (int)argValue;
		ulb_lifecycledefinitionIntf.SetLifeCycleManagement(i);
	}

	public static TULB_LifeCycleManagement GetLifeCycleManagement(this IULB_LifeCycleDefinition ulb_lifecycledefinitionIntf)
	{
		// The cast from int is unchecked, so a stored number outside TULB_LifeCycleManagement
		// comes back as an undefined enum value rather than throwing.
		return (TULB_LifeCycleManagement)ulb_lifecycledefinitionIntf.Internal_GetLifeCycleManagement();
	}

	public static IULB_LifeCycleStage GetStage(this IULB_LifeCycleDefinition ulb_lifecycledefinitionIntf, int argIndex)
	{
		return ulb_lifecycledefinitionIntf.Internal_GetStage(argIndex) as IULB_LifeCycleStage;
	}

	public static IULB_LifeCycleStage GetStageByGUID(this IULB_LifeCycleDefinition ulb_lifecycledefinitionIntf, string argGUID)
	{
		return ulb_lifecycledefinitionIntf.Internal_GetStageByGUID(argGUID) as IULB_LifeCycleStage;
	}

	public static void SetStage(this IULB_LifeCycleDefinition ulb_lifecycledefinitionIntf, int argIndex, IULB_LifeCycleStage argRecord)
	{
		// Passing the stage as object binds this call to the interface's own SetStage; the
		// extension cannot be chosen again, because object does not convert to
		// IULB_LifeCycleStage.
		object i = argRecord;
		ulb_lifecycledefinitionIntf.SetStage(argIndex, i);
	}

	public static void AddStage(this IULB_LifeCycleDefinition ulb_lifecycledefinitionIntf, IULB_LifeCycleStage argRecord)
	{
		object i = argRecord;
		ulb_lifecycledefinitionIntf.AddStage(i);
	}

	public static IULB_LifeCycleStateTransition GetStateTransition(this IULB_LifeCycleDefinition ulb_lifecycledefinitionIntf, int argIndex)
	{
		return ulb_lifecycledefinitionIntf.Internal_GetStateTransition(argIndex) as IULB_LifeCycleStateTransition;
	}

	public static void SetStateTransition(this IULB_LifeCycleDefinition ulb_lifecycledefinitionIntf, int argIndex, IULB_LifeCycleStateTransition argRecord)
	{
		object i = argRecord;
		ulb_lifecycledefinitionIntf.SetStateTransition(argIndex, i);
	}

	public static void AddStateTransition(this IULB_LifeCycleDefinition ulb_lifecycledefinitionIntf, IULB_LifeCycleStateTransition argRecord)
	{
		object i = argRecord;
		ulb_lifecycledefinitionIntf.AddStateTransition(i);
	}

	public static IULB_ContentTypeLink GetContentTypeLink(this IULB_LifeCycleDefinition ulb_lifecycledefinitionIntf, int argIndex)
	{
		return ulb_lifecycledefinitionIntf.Internal_GetContentTypeLink(argIndex) as IULB_ContentTypeLink;
	}

	public static void SetContentTypeLink(this IULB_LifeCycleDefinition ulb_lifecycledefinitionIntf, int argIndex, IULB_ContentTypeLink argRecord)
	{
		object i = argRecord;
		ulb_lifecycledefinitionIntf.SetContentTypeLink(argIndex, i);
	}

	public static void AddContentTypeLink(this IULB_LifeCycleDefinition ulb_lifecycledefinitionIntf, IULB_ContentTypeLink argRecord)
	{
		object i = argRecord;
		ulb_lifecycledefinitionIntf.AddContentTypeLink(i);
	}

	public static IULB_ContentTypeLink FindContentTypeLink(this IULB_LifeCycleDefinition ulb_lifecycledefinitionIntf, string argContentTypeGUID)
	{
		// A null result covers both a missing link and one that is not an IULB_ContentTypeLink, so
		// callers cannot tell the two apart here.
		return ulb_lifecycledefinitionIntf.Internal_FindContentTypeLink(argContentTypeGUID) as IULB_ContentTypeLink;
	}
}
