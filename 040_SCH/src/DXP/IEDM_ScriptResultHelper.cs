/*
 * Typed access to the atomic groups of a script result, by index, by HRID or by appending. Lookups
 * cast the untyped group with as and yield null for a value of another type. Writes pass the group
 * as object to the interface's own members.
 */
namespace DXP;

public static class IEDM_ScriptResultHelper
{
	public static IEDM_ScriptAtomicGroupResult GetAtomicGroup(this IEDM_ScriptResult edm_scriptresultIntf, int argIndex)
	{
		return edm_scriptresultIntf.Internal_GetAtomicGroup(argIndex) as IEDM_ScriptAtomicGroupResult;
	}

	public static void SetAtomicGroup(this IEDM_ScriptResult edm_scriptresultIntf, int argIndex, IEDM_ScriptAtomicGroupResult argRecord)
	{
		object i = argRecord;
		edm_scriptresultIntf.SetAtomicGroup(argIndex, i);
	}

	public static void AddAtomicGroup(this IEDM_ScriptResult edm_scriptresultIntf, IEDM_ScriptAtomicGroupResult argRecord)
	{
		object i = argRecord;
		edm_scriptresultIntf.AddAtomicGroup(i);
	}

	public static IEDM_ScriptAtomicGroupResult GetAtomicGroupByHRID(this IEDM_ScriptResult edm_scriptresultIntf, string argHRID)
	{
		return edm_scriptresultIntf.Internal_GetAtomicGroupByHRID(argHRID) as IEDM_ScriptAtomicGroupResult;
	}
}
