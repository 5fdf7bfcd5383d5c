
/*
 * Typed get and set for an async script result. GetResult as-casts the value from
 * Internal_GetResult and returns null when it is absent or of another type. SetResult upcasts
 * before calling the setter that accepts object.
 */
namespace DXP;

public static class IEDM_AsyncScriptResultHelper
{
    public static DXP.IEDM_ScriptResult? GetResult(this DXP.IEDM_AsyncScriptResult edm_asyncscriptresultIntf)
    {
        return edm_asyncscriptresultIntf.Internal_GetResult() as DXP.IEDM_ScriptResult;
    }
    public static void SetResult(this DXP.IEDM_AsyncScriptResult edm_asyncscriptresultIntf, DXP.IEDM_ScriptResult argValue)
    {
        var _argValue = (object)argValue;
        edm_asyncscriptresultIntf.SetResult(_argValue);
    }
}
