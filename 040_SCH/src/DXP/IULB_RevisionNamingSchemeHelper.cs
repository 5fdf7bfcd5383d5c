
/*
 * Typed access to a revision naming scheme's indexed levels and indexed content type links, plus a
 * lookup of a link by content type GUID. The getters and FindContentTypeLink as-cast their
 * Internal_ results, so null means none was found or the type did not match. SetLevel, AddLevel,
 * SetContentTypeLink and AddContentTypeLink upcast the record to object so each call binds to the
 * scheme's own object-accepting member.
 */
namespace DXP;

public static class IULB_RevisionNamingSchemeHelper
{
    public static DXP.IULB_RevisionNameLevel? GetLevel(this DXP.IULB_RevisionNamingScheme ulb_revisionnamingschemeIntf, int argIndex)
    {
        return ulb_revisionnamingschemeIntf.Internal_GetLevel(argIndex) as DXP.IULB_RevisionNameLevel;
    }
    public static void SetLevel(this DXP.IULB_RevisionNamingScheme ulb_revisionnamingschemeIntf, int argIndex, DXP.IULB_RevisionNameLevel argRecord)
    {
        var _argRecord = (object)argRecord;
        ulb_revisionnamingschemeIntf.SetLevel(argIndex, _argRecord);
    }
    public static void AddLevel(this DXP.IULB_RevisionNamingScheme ulb_revisionnamingschemeIntf, DXP.IULB_RevisionNameLevel argRecord)
    {
        var _argRecord = (object)argRecord;
        ulb_revisionnamingschemeIntf.AddLevel(_argRecord);
    }
    public static DXP.IULB_ContentTypeLink? GetContentTypeLink(this DXP.IULB_RevisionNamingScheme ulb_revisionnamingschemeIntf, int argIndex)
    {
        return ulb_revisionnamingschemeIntf.Internal_GetContentTypeLink(argIndex) as DXP.IULB_ContentTypeLink;
    }
    public static void SetContentTypeLink(this DXP.IULB_RevisionNamingScheme ulb_revisionnamingschemeIntf, int argIndex, DXP.IULB_ContentTypeLink argRecord)
    {
        var _argRecord = (object)argRecord;
        ulb_revisionnamingschemeIntf.SetContentTypeLink(argIndex, _argRecord);
    }
    public static void AddContentTypeLink(this DXP.IULB_RevisionNamingScheme ulb_revisionnamingschemeIntf, DXP.IULB_ContentTypeLink argRecord)
    {
        var _argRecord = (object)argRecord;
        ulb_revisionnamingschemeIntf.AddContentTypeLink(_argRecord);
    }
    /// <summary>
    /// Looks up a link by the content type's GUID string, passed unchanged, rather than by
    /// position. It suits callers that hold a content type but not the index of its link.
    /// </summary>
    public static DXP.IULB_ContentTypeLink? FindContentTypeLink(this DXP.IULB_RevisionNamingScheme ulb_revisionnamingschemeIntf, string argContentTypeGUID)
    {
        return ulb_revisionnamingschemeIntf.Internal_FindContentTypeLink(argContentTypeGUID) as DXP.IULB_ContentTypeLink;
    }
}
