
/*
 * Typed wrapper over an async file result. GetResult as-casts what Internal_GetResult returns, so
 * it yields null when the value is missing or of another type. SetResult upcasts to reach the
 * object-accepting setter.
 */
namespace DXP;

public static class IEDM_AsyncFileResultHelper
{
    public static DXP.IEDM_FileResult? GetResult(this DXP.IEDM_AsyncFileResult edm_asyncfileresultIntf)
    {
        return edm_asyncfileresultIntf.Internal_GetResult() as DXP.IEDM_FileResult;
    }
    public static void SetResult(this DXP.IEDM_AsyncFileResult edm_asyncfileresultIntf, DXP.IEDM_FileResult argValue)
    {
        var _argValue = (object)argValue;
        edm_asyncfileresultIntf.SetResult(_argValue);
    }
}
