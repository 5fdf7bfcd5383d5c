/*
 * Typed access to a link-type result: the whole list is read and written as IInterfaceList,
 * widened to object on write, and a single link type is looked up by GUID and cast to
 * IULB_ItemRevisionLinkType with as.
 */
using System.Runtime.Versioning;

namespace DXP
{
public static class IULB_ItemRevisionLinkTypesResultHelper
{
    public static IInterfaceList GetItemRevisionLinkTypes(this IULB_ItemRevisionLinkTypesResult ulb_itemrevisionlinktypesresultIntf)
    {
        return ulb_itemrevisionlinktypesresultIntf.Internal_GetItemRevisionLinkTypes() as IInterfaceList;
    }

    public static void SetItemRevisionLinkTypes(this IULB_ItemRevisionLinkTypesResult ulb_itemrevisionlinktypesresultIntf, IInterfaceList argValue)
    {
        object
            inArgValue = argValue;
        ulb_itemrevisionlinktypesresultIntf.SetItemRevisionLinkTypes(inArgValue);
    }

    /// <summary>
    /// A null return covers both a null result and an object of another type.
    /// </summary>
    public static IULB_ItemRevisionLinkType GetItemRevisionLinkTypeByGUID(this IULB_ItemRevisionLinkTypesResult ulb_itemrevisionlinktypesresultIntf, string argGUID)
    {
        return ulb_itemrevisionlinktypesresultIntf.Internal_GetItemRevisionLinkTypeByGUID(argGUID) as IULB_ItemRevisionLinkType;
    }
}
}
