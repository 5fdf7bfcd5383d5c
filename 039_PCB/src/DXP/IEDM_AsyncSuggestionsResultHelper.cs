/*
 * Gives IEDM_AsyncSuggestionsResult a typed result: the getter casts the object from
 * Internal_GetResult to IEDM_SuggestionsResult, and the setter hands its argument on as object.
 */
namespace DXP
{
  /// <summary>
  /// Helper class for invoking methods with DELPHITYPE parameters/returns.
  /// </summary>
  public static class IEDM_AsyncSuggestionsResultHelper
  {
    public static IEDM_SuggestionsResult GetResult(this IEDM_AsyncSuggestionsResult edm_asyncsuggestionsresultIntf)
    {
      object retObj_GetResult = edm_asyncsuggestionsresultIntf.Internal_GetResult();

      // Null comes back when the stored object is absent or does not implement
      // IEDM_SuggestionsResult.
      return retObj_GetResult as IEDM_SuggestionsResult;
    }

    public static void SetResult(this IEDM_AsyncSuggestionsResult edm_asyncsuggestionsresultIntf, IEDM_SuggestionsResult argValue)
    {
      object objargValue = argValue;

      edm_asyncsuggestionsresultIntf.SetResult(objargValue);
    }
  }
}
