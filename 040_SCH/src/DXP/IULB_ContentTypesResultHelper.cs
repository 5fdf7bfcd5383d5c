
/*
 * Typed view of a content-types result. It gives the first entry, a lookup by a GUID string, the
 * full IInterfaceList, and a way to replace that list. Every getter as-casts the value from its
 * Internal_ member, so null covers both no match and a mismatched type. The setter upcasts to
 * reach the object-accepting SetContentTypes.
 */
namespace DXP;

public static class IULB_ContentTypesResultHelper
{
    public static DXP.IULB_ContentType? GetFirstContentType(this DXP.IULB_ContentTypesResult ulb_contenttypesresultIntf)
    {
        return ulb_contenttypesresultIntf.Internal_GetFirstContentType() as DXP.IULB_ContentType;
    }
    public static DXP.IULB_ContentType? GetContentTypeByGUID(this DXP.IULB_ContentTypesResult ulb_contenttypesresultIntf, string argGUID)
    {
        return ulb_contenttypesresultIntf.Internal_GetContentTypeByGUID(argGUID) as DXP.IULB_ContentType;
    }
    public static IInterfaceList? GetContentTypes(this DXP.IULB_ContentTypesResult ulb_contenttypesresultIntf)
    {
        return ulb_contenttypesresultIntf.Internal_GetContentTypes() as IInterfaceList;
    }
    public static void SetContentTypes(this DXP.IULB_ContentTypesResult ulb_contenttypesresultIntf, IInterfaceList argValue)
    {
        var _argValue = (object)argValue;
        ulb_contenttypesresultIntf.SetContentTypes(_argValue);
    }
}
