/*
 * Extension methods that give an IEDM_AsyncFileResult a typed result: GetResult narrows the object
 * from Internal_GetResult to IEDM_FileResult, and SetResult widens its argument to object before
 * storing it.
 */
namespace DXP
{
  /// <summary>
  /// Helper class for invoking methods with DELPHITYPE parameters/returns.
  /// </summary>
  public static class IEDM_AsyncFileResultHelper
  {
    public static IEDM_FileResult GetResult(this IEDM_AsyncFileResult edm_asyncfileresultIntf)
    {
      object retObj_GetResult = edm_asyncfileresultIntf.Internal_GetResult();

      // The as cast gives null, not an exception, when nothing is stored or the stored object is
      // not an IEDM_FileResult.
      return retObj_GetResult as IEDM_FileResult;
    }

    public static void SetResult(this IEDM_AsyncFileResult edm_asyncfileresultIntf, IEDM_FileResult argValue)
    {
      object objargValue = argValue;

      edm_asyncfileresultIntf.SetResult(objargValue);
    }
  }
}
