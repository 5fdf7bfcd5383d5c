/*
 * Typed front end for the search template service: factory calls create templates, heads and
 * sharing records, the Add, Update and Delete calls pass them back as object, and lookups by index
 * or GUID cast the returned object to IEDMS_SearchTemplate. The Add, Update, Delete and sharing
 * calls return a bool with an out error string. Objects from the Create methods are only handed
 * back here; nothing in these wrappers stores them.
 */
using System.Runtime.Versioning;

namespace DXP
{
public static class IEDMS_SearchTemplatesServiceHelper
{
    /// <summary>
    /// The cast with as yields null if the factory returns something other than a template.
    /// </summary>
    public static IEDMS_SearchTemplate CreateSearchTemplate(this IEDMS_SearchTemplatesService edms_searchtemplatesserviceIntf)
    {
        return edms_searchtemplatesserviceIntf.Internal_CreateSearchTemplate() as IEDMS_SearchTemplate;
    }

    /// <summary>
    /// argTemplateGUID and argErrorMsg are out parameters, so both are assigned when the call
    /// returns, whatever the bool result.
    /// </summary>
    public static bool AddSearchTemplate(this IEDMS_SearchTemplatesService edms_searchtemplatesserviceIntf, IEDMS_SearchTemplate argTemplate, out string argTemplateGUID, out string argErrorMsg)
    {
        object
            inArgTemplate = argTemplate;
        return edms_searchtemplatesserviceIntf.AddSearchTemplate(inArgTemplate, out argTemplateGUID, out argErrorMsg);
    }

    public static bool UpdateSearchTemplate(this IEDMS_SearchTemplatesService edms_searchtemplatesserviceIntf, IEDMS_SearchTemplate argTemplate, out string argErrorMsg)
    {
        object
            inArgTemplate = argTemplate;
        return edms_searchtemplatesserviceIntf.UpdateSearchTemplate(inArgTemplate, out argErrorMsg);
    }

    public static bool DeleteSearchTemplate(this IEDMS_SearchTemplatesService edms_searchtemplatesserviceIntf, IEDMS_SearchTemplate argTemplate, out string argErrorMsg)
    {
        object
            inArgTemplate = argTemplate;
        return edms_searchtemplatesserviceIntf.DeleteSearchTemplate(inArgTemplate, out argErrorMsg);
    }

    /// <summary>
    /// Indexed access; the cast with as gives null for a null or non-template entry.
    /// </summary>
    public static IEDMS_SearchTemplate GetSearchTemplates(this IEDMS_SearchTemplatesService edms_searchtemplatesserviceIntf, int argIndex)
    {
        return edms_searchtemplatesserviceIntf.Internal_GetSearchTemplates(argIndex) as IEDMS_SearchTemplate;
    }

    public static IEDMS_SearchTemplateSharing CreateSearchTemplateSharing(this IEDMS_SearchTemplatesService edms_searchtemplatesserviceIntf)
    {
        return edms_searchtemplatesserviceIntf.Internal_CreateSearchTemplateSharing() as IEDMS_SearchTemplateSharing;
    }

    public static bool AddSharing(this IEDMS_SearchTemplatesService edms_searchtemplatesserviceIntf, IEDMS_SearchTemplateSharing argTemplateSharing, out string argErrorMsg)
    {
        object
            inArgTemplateSharing = argTemplateSharing;
        return edms_searchtemplatesserviceIntf.AddSharing(inArgTemplateSharing, out argErrorMsg);
    }

    /// <summary>
    /// Mirrors AddSharing: the sharing record is widened to object and the bool plus out error
    /// message come straight back.
    /// </summary>
    public static bool DeleteSharing(this IEDMS_SearchTemplatesService edms_searchtemplatesserviceIntf, IEDMS_SearchTemplateSharing argTemokateSharing, out string argErrorMsg)
    {
        object
            inArgTemokateSharing = argTemokateSharing;
        return edms_searchtemplatesserviceIntf.DeleteSharing(inArgTemokateSharing, out argErrorMsg);
    }

    /// <summary>
    /// This lookup has no bool result; the caller gets the cast template, null if the returned
    /// object is not one, and argErrorMsg as an out value.
    /// </summary>
    public static IEDMS_SearchTemplate GetSearchTemplateByGUID(this IEDMS_SearchTemplatesService edms_searchtemplatesserviceIntf, string argTemplateGUID, out string argErrorMsg)
    {
        return edms_searchtemplatesserviceIntf.Internal_GetSearchTemplateByGUID(argTemplateGUID, out argErrorMsg) as IEDMS_SearchTemplate;
    }

    /// <summary>
    /// The caller supplies argSharingList; it is forwarded as object alongside the GUID, and only
    /// the bool and argErrorMsg come back directly.
    /// </summary>
    public static bool GetSearchTemplateSharing(this IEDMS_SearchTemplatesService edms_searchtemplatesserviceIntf, string argTemplateGUID, IInterfaceList argSharingList, out string argErrorMsg)
    {
        object
            inArgSharingList = argSharingList;
        return edms_searchtemplatesserviceIntf.GetSearchTemplateSharing(argTemplateGUID, inArgSharingList, out argErrorMsg);
    }

    public static IEDMS_SearchTemplateHead CreateSearchTemplateHead(this IEDMS_SearchTemplatesService edms_searchtemplatesserviceIntf)
    {
        return edms_searchtemplatesserviceIntf.Internal_CreateSearchTemplateHead() as IEDMS_SearchTemplateHead;
    }
}
}
