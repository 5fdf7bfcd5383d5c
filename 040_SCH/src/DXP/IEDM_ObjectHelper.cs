/*
 * Typed replication and copying of IEDM_Object: the replica is cast back with as, and the copy
 * target is passed as object.
 */
namespace DXP;

public static class IEDM_ObjectHelper
{
	public static IEDM_Object Replicate(this IEDM_Object edm_objectIntf)
	{
		return edm_objectIntf.Internal_Replicate() as IEDM_Object;
	}

	public static void CopyTo(this IEDM_Object edm_objectIntf, IEDM_Object argObject)
	{
		object i = argObject;
		edm_objectIntf.CopyTo(i);
	}
}
