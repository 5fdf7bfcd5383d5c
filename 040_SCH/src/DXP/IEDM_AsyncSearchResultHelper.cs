
/*
 * Typed get and set for an async search result. Reading as-casts Internal_GetResult, so absence
 * and a type mismatch both give null. Writing upcasts the value so the call binds to the
 * interface's own SetResult.
 */
namespace DXP;

public static class IEDM_AsyncSearchResultHelper
{
    public static DXP.IEDM_SearchResult? GetResult(this DXP.IEDM_AsyncSearchResult edm_asyncsearchresultIntf)
    {
        return edm_asyncsearchresultIntf.Internal_GetResult() as DXP.IEDM_SearchResult;
    }
    public static void SetResult(this DXP.IEDM_AsyncSearchResult edm_asyncsearchresultIntf, DXP.IEDM_SearchResult argValue)
    {
        var _argValue = (object)argValue;
        edm_asyncsearchresultIntf.SetResult(_argValue);
    }
}
