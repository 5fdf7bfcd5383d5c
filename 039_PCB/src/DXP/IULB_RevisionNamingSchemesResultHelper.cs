/*
 * Typed access to the revision naming schemes in an IULB_RevisionNamingSchemesResult.
 * GetFirstRevisionNamingScheme and GetRevisionNamingSchemeByGUID return one
 * IULB_RevisionNamingScheme, GetRevisionNamingSchemes returns every scheme as an IInterfaceList,
 * and SetRevisionNamingSchemes replaces that list. Getters narrow the objects returned by the
 * Internal_ members with as casts, and the setter widens its argument to object.
 */
namespace DXP
{
  /// <summary>
  /// Helper class for invoking methods with DELPHITYPE parameters/returns.
  /// </summary>
  public static class IULB_RevisionNamingSchemesResultHelper
  {
    public static IULB_RevisionNamingScheme GetFirstRevisionNamingScheme(this IULB_RevisionNamingSchemesResult ulb_revisionnamingschemesresultIntf)
    {
      object retObj_GetFirstRevisionNamingScheme = ulb_revisionnamingschemesresultIntf.Internal_GetFirstRevisionNamingScheme();

      // Null when there is no first scheme or it is not an IULB_RevisionNamingScheme.
      return retObj_GetFirstRevisionNamingScheme as IULB_RevisionNamingScheme;
    }

    public static IULB_RevisionNamingScheme GetRevisionNamingSchemeByGUID(this IULB_RevisionNamingSchemesResult ulb_revisionnamingschemesresultIntf, string argGUID)
    {
      // argGUID is forwarded as given; no match or another type yields null.
      object retObj_GetRevisionNamingSchemeByGUID = ulb_revisionnamingschemesresultIntf.Internal_GetRevisionNamingSchemeByGUID(argGUID);

      return retObj_GetRevisionNamingSchemeByGUID as IULB_RevisionNamingScheme;
    }

    public static IInterfaceList GetRevisionNamingSchemes(this IULB_RevisionNamingSchemesResult ulb_revisionnamingschemesresultIntf)
    {
      object retObj_GetRevisionNamingSchemes = ulb_revisionnamingschemesresultIntf.Internal_GetRevisionNamingSchemes();

      // Null if the object is not an IInterfaceList.
      return retObj_GetRevisionNamingSchemes as IInterfaceList;
    }

    public static void SetRevisionNamingSchemes(this IULB_RevisionNamingSchemesResult ulb_revisionnamingschemesresultIntf, IInterfaceList argValue)
    {
      object objargValue = argValue;

      // Passed on as object to the result's own setter.
      ulb_revisionnamingschemesresultIntf.SetRevisionNamingSchemes(objargValue);
    }
  }
}
