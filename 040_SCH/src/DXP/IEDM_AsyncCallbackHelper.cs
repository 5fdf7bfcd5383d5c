
/*
 * Upcasts a typed IEDM_AsyncResult to object and hands it to the callback's own HandleResult
 * overload that accepts object.
 */
namespace DXP;

public static class IEDM_AsyncCallbackHelper
{
    public static void HandleResult(this DXP.IEDM_AsyncCallback edm_asynccallbackIntf, DXP.IEDM_AsyncResult argResult)
    {
        var _argResult = (object)argResult;
        edm_asynccallbackIntf.HandleResult(_argResult);
    }
}
