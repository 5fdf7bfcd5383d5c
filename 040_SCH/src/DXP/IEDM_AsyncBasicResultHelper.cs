/*
 * Typed get and set of an async basic result's value, cast to IEDM_RecordResultList on read and
 * passed as object on write.
 */
namespace DXP;

public static class IEDM_AsyncBasicResultHelper
{
	public static IEDM_RecordResultList GetResult(this IEDM_AsyncBasicResult edm_asyncbasicresultIntf)
	{
		return edm_asyncbasicresultIntf.Internal_GetResult() as IEDM_RecordResultList;
	}

	public static void SetResult(this IEDM_AsyncBasicResult edm_asyncbasicresultIntf, IEDM_RecordResultList argValue)
	{
		object i = argValue;
		edm_asyncbasicresultIntf.SetResult(i);
	}
}
