
/*
 * Typed get and set for an async parameters-metadata result. Reads as-cast the value from
 * Internal_GetResult, so null means it is absent or not an IEDM_ParametersMetadataResult. Writes
 * upcast to object so the call binds to the interface's own SetResult.
 */
namespace DXP;

public static class IEDM_AsyncParametersMetadataResultHelper
{
    public static DXP.IEDM_ParametersMetadataResult? GetResult(this DXP.IEDM_AsyncParametersMetadataResult edm_asyncparametersmetadataresultIntf)
    {
        return edm_asyncparametersmetadataresultIntf.Internal_GetResult() as DXP.IEDM_ParametersMetadataResult;
    }
    public static void SetResult(this DXP.IEDM_AsyncParametersMetadataResult edm_asyncparametersmetadataresultIntf, DXP.IEDM_ParametersMetadataResult argValue)
    {
        var _argValue = (object)argValue;
        edm_asyncparametersmetadataresultIntf.SetResult(_argValue);
    }
}
