/*
 * Typed wrappers over IEDM_AsyncParametersMetadataResult, whose own getter and setter deal in
 * plain object values, so reads are cast down to IEDM_ParametersMetadataResult and writes are cast
 * up to object.
 */
namespace DXP
{
  /// <summary>
  /// Helper class for invoking methods with DELPHITYPE parameters/returns.
  /// </summary>
  public static class IEDM_AsyncParametersMetadataResultHelper
  {
    public static IEDM_ParametersMetadataResult GetResult(this IEDM_AsyncParametersMetadataResult edm_asyncparametersmetadataresultIntf)
    {
      object retObj_GetResult = edm_asyncparametersmetadataresultIntf.Internal_GetResult();

      // The result is null when the stored object is missing or of another type.
      return retObj_GetResult as IEDM_ParametersMetadataResult;
    }

    public static void SetResult(this IEDM_AsyncParametersMetadataResult edm_asyncparametersmetadataresultIntf, IEDM_ParametersMetadataResult argValue)
    {
      object objargValue = argValue;

      edm_asyncparametersmetadataresultIntf.SetResult(objargValue);
    }
  }
}
