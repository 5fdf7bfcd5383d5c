/*
 * Typed get, set and add of search items in a search result. Reads cast with as, giving null when
 * the stored value is not an IEDM_SearchItem, and writes pass the item as object.
 */
namespace DXP;

public static class IEDM_SearchResultHelper
{
	public static IEDM_SearchItem GetSearchItem(this IEDM_SearchResult edm_searchresultIntf, int argIndex)
	{
		return edm_searchresultIntf.Internal_GetSearchItem(argIndex) as IEDM_SearchItem;
	}

	public static void SetSearchItem(this IEDM_SearchResult edm_searchresultIntf, int argIndex, IEDM_SearchItem argRecord)
	{
		object i = argRecord;
		edm_searchresultIntf.SetSearchItem(argIndex, i);
	}

	public static void AddSearchItem(this IEDM_SearchResult edm_searchresultIntf, IEDM_SearchItem argRecord)
	{
		object i = argRecord;
		edm_searchresultIntf.AddSearchItem(i);
	}
}
