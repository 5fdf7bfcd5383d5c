
/*
 * Typed get and set for an async suggestions result. GetResult as-casts what Internal_GetResult
 * returns, giving null rather than an exception on a mismatch. SetResult upcasts to object so the
 * call reaches the interface's own object-accepting setter.
 */
namespace DXP;

public static class IEDM_AsyncSuggestionsResultHelper
{
    public static DXP.IEDM_SuggestionsResult? GetResult(this DXP.IEDM_AsyncSuggestionsResult edm_asyncsuggestionsresultIntf)
    {
        return edm_asyncsuggestionsresultIntf.Internal_GetResult() as DXP.IEDM_SuggestionsResult;
    }
    public static void SetResult(this DXP.IEDM_AsyncSuggestionsResult edm_asyncsuggestionsresultIntf, DXP.IEDM_SuggestionsResult argValue)
    {
        var _argValue = (object)argValue;
        edm_asyncsuggestionsresultIntf.SetResult(_argValue);
    }
}
