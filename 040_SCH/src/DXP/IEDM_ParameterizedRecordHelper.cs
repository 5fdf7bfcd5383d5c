/*
 * Typed wrappers for a parameterized record's parameters. Adding a parameter and copying
 * parameters hand the argument over as object. Lookup by GUID or by index casts the untyped result
 * to IEDM_Parameter, which gives null if the result is of another type.
 */
namespace DXP;

public static class IEDM_ParameterizedRecordHelper
{
	public static void AddParameter(this IEDM_ParameterizedRecord edm_parameterizedrecordIntf, IEDM_Parameter argParameter)
	{
		object i = argParameter;
		edm_parameterizedrecordIntf.AddParameter(i);
	}

	public static void CopyParametersTo(this IEDM_ParameterizedRecord edm_parameterizedrecordIntf, IEDM_ParameterizedRecord argRecord)
	{
		object i = argRecord;
		edm_parameterizedrecordIntf.CopyParametersTo(i);
	}

	public static IEDM_Parameter GetParameterByGUID(this IEDM_ParameterizedRecord edm_parameterizedrecordIntf, string argGUID)
	{
		return edm_parameterizedrecordIntf.Internal_GetParameterByGUID(argGUID) as IEDM_Parameter;
	}

	public static IEDM_Parameter GetParameter(this IEDM_ParameterizedRecord edm_parameterizedrecordIntf, int argIndex)
	{
		return edm_parameterizedrecordIntf.Internal_GetParameter(argIndex) as IEDM_Parameter;
	}
}
