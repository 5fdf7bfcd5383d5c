/*
 * Typed get and set of an IEDM_SearchResult on an IEDM_AsyncSearchResult, whose underlying
 * accessors exchange plain object values.
 */
namespace DXP
{
  /// <summary>
  /// Helper class for invoking methods with DELPHITYPE parameters/returns.
  /// </summary>
  public static class IEDM_AsyncSearchResultHelper
  {
    public static IEDM_SearchResult GetResult(this IEDM_AsyncSearchResult edm_asyncsearchresultIntf)
    {
      object retObj_GetResult = edm_asyncsearchresultIntf.Internal_GetResult();

      // An as cast: a missing or differently typed value becomes null instead of throwing.
      return retObj_GetResult as IEDM_SearchResult;
    }

    public static void SetResult(this IEDM_AsyncSearchResult edm_asyncsearchresultIntf, IEDM_SearchResult argValue)
    {
      object objargValue = argValue;

      edm_asyncsearchresultIntf.SetResult(objargValue);
    }
  }
}
