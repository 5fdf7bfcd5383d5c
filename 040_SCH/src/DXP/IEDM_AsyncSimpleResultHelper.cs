/*
 * Typed get and set of an async simple result as IEDM_Result, routed through the interface's
 * object-typed members.
 */
namespace DXP;

public static class IEDM_AsyncSimpleResultHelper
{
	public static IEDM_Result GetResult(this IEDM_AsyncSimpleResult edm_asyncsimpleresultIntf)
	{
		return edm_asyncsimpleresultIntf.Internal_GetResult() as IEDM_Result;
	}

	public static void SetResult(this IEDM_AsyncSimpleResult edm_asyncsimpleresultIntf, IEDM_Result argValue)
	{
		object i = argValue;
		edm_asyncsimpleresultIntf.SetResult(i);
	}
}
