/*
 * Typed get, set and add for the commands of a script atomic group result. Reads cast the untyped
 * command to IEDM_ScriptCommandResult with as. Writes hand the record over as object, so the call
 * reaches the interface member and not this extension.
 */
namespace DXP;

public static class IEDM_ScriptAtomicGroupResultHelper
{
	public static IEDM_ScriptCommandResult GetCommand(this IEDM_ScriptAtomicGroupResult edm_scriptatomicgroupresultIntf, int argIndex)
	{
		return edm_scriptatomicgroupresultIntf.Internal_GetCommand(argIndex) as IEDM_ScriptCommandResult;
	}

	public static void SetCommand(this IEDM_ScriptAtomicGroupResult edm_scriptatomicgroupresultIntf, int argIndex, IEDM_ScriptCommandResult argRecord)
	{
		object i = argRecord;
		edm_scriptatomicgroupresultIntf.SetCommand(argIndex, i);
	}

	public static void AddCommand(this IEDM_ScriptAtomicGroupResult edm_scriptatomicgroupresultIntf, IEDM_ScriptCommandResult argRecord)
	{
		object i = argRecord;
		edm_scriptatomicgroupresultIntf.AddCommand(i);
	}
}
