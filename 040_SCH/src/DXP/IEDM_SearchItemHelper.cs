/*
 * Converts a search item's object class between the enum and the int the interface stores; the
 * int-to-enum cast does not check that the value is defined.
 */
namespace DXP;

public static class IEDM_SearchItemHelper
{
	public static void SetObjectClass(this IEDM_SearchItem edm_searchitemIntf, TEDM_ObjectClass argValue)
	{
		int i = (int)argValue;
		edm_searchitemIntf.SetObjectClass(i);
	}

	public static TEDM_ObjectClass GetObjectClass(this IEDM_SearchItem edm_searchitemIntf)
	{
		return (TEDM_ObjectClass)edm_searchitemIntf.Internal_GetObjectClass();
	}
}
