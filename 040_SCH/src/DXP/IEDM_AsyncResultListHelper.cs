
/*
 * Typed access to a list of async results. GetResult passes the index unchanged to
 * Internal_GetResult and as-casts the entry, so a missing or mismatched entry comes back as null.
 * Add, Remove and ContainsResult upcast the result to object so each call binds to the list's own
 * member that accepts object.
 */
namespace DXP;

public static class IEDM_AsyncResultListHelper
{
    public static DXP.IEDM_AsyncResult? GetResult(this DXP.IEDM_AsyncResultList edm_asyncresultlistIntf, int argi)
    {
        return edm_asyncresultlistIntf.Internal_GetResult(argi) as DXP.IEDM_AsyncResult;
    }
    public static void Add(this DXP.IEDM_AsyncResultList edm_asyncresultlistIntf, DXP.IEDM_AsyncResult argResult)
    {
        var _argResult = (object)argResult;
        edm_asyncresultlistIntf.Add(_argResult);
    }
    public static void Remove(this DXP.IEDM_AsyncResultList edm_asyncresultlistIntf, DXP.IEDM_AsyncResult argResult)
    {
        var _argResult = (object)argResult;
        edm_asyncresultlistIntf.Remove(_argResult);
    }
    /// <summary>
    /// Membership is decided entirely by the list's own ContainsResult; this wrapper adds no
    /// comparison of its own.
    /// </summary>
    public static bool ContainsResult(this DXP.IEDM_AsyncResultList edm_asyncresultlistIntf, DXP.IEDM_AsyncResult argResult)
    {
        var _argResult = (object)argResult;
        return edm_asyncresultlistIntf.ContainsResult(_argResult);
    }
}
