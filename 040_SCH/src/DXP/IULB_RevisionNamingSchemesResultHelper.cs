
/*
 * Typed view of a revision-naming-schemes result. It gives the first scheme, a lookup by a GUID
 * string, the full IInterfaceList, and its replacement. Each getter as-casts its Internal_ result,
 * so null means nothing was found or the value had another type.
 */
namespace DXP;

public static class IULB_RevisionNamingSchemesResultHelper
{
    public static DXP.IULB_RevisionNamingScheme? GetFirstRevisionNamingScheme(this DXP.IULB_RevisionNamingSchemesResult ulb_revisionnamingschemesresultIntf)
    {
        return ulb_revisionnamingschemesresultIntf.Internal_GetFirstRevisionNamingScheme() as DXP.IULB_RevisionNamingScheme;
    }
    public static DXP.IULB_RevisionNamingScheme? GetRevisionNamingSchemeByGUID(this DXP.IULB_RevisionNamingSchemesResult ulb_revisionnamingschemesresultIntf, string argGUID)
    {
        return ulb_revisionnamingschemesresultIntf.Internal_GetRevisionNamingSchemeByGUID(argGUID) as DXP.IULB_RevisionNamingScheme;
    }
    public static IInterfaceList? GetRevisionNamingSchemes(this DXP.IULB_RevisionNamingSchemesResult ulb_revisionnamingschemesresultIntf)
    {
        return ulb_revisionnamingschemesresultIntf.Internal_GetRevisionNamingSchemes() as IInterfaceList;
    }
    /// <summary>
    /// The list is upcast to object so the call reaches the result's own SetRevisionNamingSchemes
    /// rather than this extension.
    /// </summary>
    public static void SetRevisionNamingSchemes(this DXP.IULB_RevisionNamingSchemesResult ulb_revisionnamingschemesresultIntf, IInterfaceList argValue)
    {
        var _argValue = (object)argValue;
        ulb_revisionnamingschemesresultIntf.SetRevisionNamingSchemes(_argValue);
    }
}
