/*
 * Typed extension methods for an IEDM_AsyncResultList whose own members take object: Add, Remove
 * and ContainsResult widen an IEDM_AsyncResult argument to object, and GetResult casts an indexed
 * read back down.
 */
namespace DXP
{
  /// <summary>
  /// Helper class for invoking methods with DELPHITYPE parameters/returns.
  /// </summary>
  public static class IEDM_AsyncResultListHelper
  {
    public static IEDM_AsyncResult GetResult(this IEDM_AsyncResultList edm_asyncresultlistIntf, int argi)
    {
      // argi is not range-checked here and reaches Internal_GetResult as given; a
      // non-IEDM_AsyncResult entry comes back as null.
      object retObj_GetResult = edm_asyncresultlistIntf.Internal_GetResult(argi);

      return retObj_GetResult as IEDM_AsyncResult;
    }

    public static void Add(this IEDM_AsyncResultList edm_asyncresultlistIntf, IEDM_AsyncResult argResult)
    {
      object objargResult = argResult;

      edm_asyncresultlistIntf.Add(objargResult);
    }

    public static void Remove(this IEDM_AsyncResultList edm_asyncresultlistIntf, IEDM_AsyncResult argResult)
    {
      object objargResult = argResult;

      // Same widening as Add; what happens when the result is not in the list is left to the
      // list's own Remove.
      edm_asyncresultlistIntf.Remove(objargResult);
    }

    public static bool ContainsResult(this IEDM_AsyncResultList edm_asyncresultlistIntf, IEDM_AsyncResult argResult)
    {
      object objargResult = argResult;

      // The list's bool answer is returned unchanged.
      bool retbool_ContainsResult = edm_asyncresultlistIntf.ContainsResult(objargResult);

      return retbool_ContainsResult;
    }
  }
}
