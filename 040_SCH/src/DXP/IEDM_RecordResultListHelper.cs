/*
 * Typed reading and appending of records in a record result list; AddRecord returns the new record
 * cast to IEDM_RecordResult, or null.
 */
namespace DXP;

public static class IEDM_RecordResultListHelper
{
	public static IEDM_RecordResult GetRecord(this IEDM_RecordResultList edm_recordresultlistIntf, int argIndex)
	{
		return edm_recordresultlistIntf.Internal_GetRecord(argIndex) as IEDM_RecordResult;
	}

	public static IEDM_RecordResult AddRecord(this IEDM_RecordResultList edm_recordresultlistIntf)
	{
		return edm_recordresultlistIntf.Internal_AddRecord() as IEDM_RecordResult;
	}
}
