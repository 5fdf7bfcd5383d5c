/*
 * Converts a search options object class set to and from the ITransportSet mask form through
 * SetHelper. Both directions pass the same count, 8, so keep the two matched when changing either.
 */
namespace DXP;

public static class IEDM_SearchOptionsHelper
{
	public static void SetObjectClassSet(this IEDM_SearchOptions edm_searchoptionsIntf, TEDM_ObjectClassSet argValue)
	{
		ITransportSet i = new TransportSet(SetHelper<TEDM_ObjectClass>.GetSetMask(argValue, 8));
		edm_searchoptionsIntf.SetObjectClassSet(i);
	}

	public static TEDM_ObjectClassSet GetObjectClassSet(this IEDM_SearchOptions edm_searchoptionsIntf)
	{
		return new TEDM_ObjectClassSet(SetHelper<TEDM_ObjectClass>.GetEnumSet(edm_searchoptionsIntf.Internal_GetObjectClassSet(), 8));
	}
}
