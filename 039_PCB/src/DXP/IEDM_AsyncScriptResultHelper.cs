/*
 * Casts between IEDM_ScriptResult and the object-typed getter and setter of
 * IEDM_AsyncScriptResult, so callers can work with the typed interface on both sides.
 */
namespace DXP
{
  /// <summary>
  /// Helper class for invoking methods with DELPHITYPE parameters/returns.
  /// </summary>
  public static class IEDM_AsyncScriptResultHelper
  {
    public static IEDM_ScriptResult GetResult(this IEDM_AsyncScriptResult edm_asyncscriptresultIntf)
    {
      object retObj_GetResult = edm_asyncscriptresultIntf.Internal_GetResult();

      // Yields null when nothing is stored or the stored object is not an IEDM_ScriptResult.
      return retObj_GetResult as IEDM_ScriptResult;
    }

    public static void SetResult(this IEDM_AsyncScriptResult edm_asyncscriptresultIntf, IEDM_ScriptResult argValue)
    {
      object objargValue = argValue;

      edm_asyncscriptresultIntf.SetResult(objargValue);
    }
  }
}
