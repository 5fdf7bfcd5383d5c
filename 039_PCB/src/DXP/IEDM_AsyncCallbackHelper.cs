namespace DXP
{
  /// <summary>
  /// Helper class for invoking methods with DELPHITYPE parameters/returns.
  /// </summary>
  public static class IEDM_AsyncCallbackHelper
  {
    /// <summary>
    /// Hands the typed result to the host callback as a plain object. No work is done on the
    /// caller's side.
    /// </summary>
    public static void HandleResult(this IEDM_AsyncCallback edm_asynccallbackIntf, IEDM_AsyncResult argResult)
    {
      object objargResult = argResult;

      edm_asynccallbackIntf.HandleResult(objargResult);
    }
  }
}
