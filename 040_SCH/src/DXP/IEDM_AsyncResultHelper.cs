/*
 * Casts an async result's untyped context and output to IEDM_AsyncContext and IEDM_Result; a value
 * of another type comes back null.
 */
namespace DXP;

public static class IEDM_AsyncResultHelper
{
	public static IEDM_AsyncContext GetContext(this IEDM_AsyncResult edm_asyncresultIntf)
	{
		return edm_asyncresultIntf.Internal_GetContext() as IEDM_AsyncContext;
	}

	public static IEDM_Result GetOutput(this IEDM_AsyncResult edm_asyncresultIntf)
	{
		return edm_asyncresultIntf.Internal_GetOutput() as IEDM_Result;
	}
}
