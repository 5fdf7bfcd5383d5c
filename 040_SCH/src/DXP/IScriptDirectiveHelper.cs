/*
 * Typed get and set pairs for a script directive's fields: its action, vault, item, revision, item
 * tags and three link lists. Getters cast each Internal_ result with as, giving null when the
 * returned object is null or of another type; setters widen the value to object so the forwarded
 * call cannot bind back to the extension. The action crosses as an int, converted to and from
 * TScriptAction.
 */
using System.Runtime.Versioning;

namespace DXP
{
public static class IScriptDirectiveHelper
{
    /// <summary>
    /// The cast from the interface's value does no range check, so an unnamed number comes back as
    /// that numeric TScriptAction.
    /// </summary>
    public static TScriptAction GetAction(this IScriptDirective scriptdirectiveIntf)
    {
        return (TScriptAction)(scriptdirectiveIntf.Internal_GetAction());
    }

    /// <summary>
    /// Passes the numeric value of the TScriptAction member, the inverse of the cast in GetAction.
    /// </summary>
    public static void SetAction(this IScriptDirective scriptdirectiveIntf, TScriptAction argValue)
    {
        int
            inArgValue = (int)(argValue);
        scriptdirectiveIntf.SetAction(inArgValue);
    }

    public static IEDMS_Vault GetVault(this IScriptDirective scriptdirectiveIntf)
    {
        return scriptdirectiveIntf.Internal_GetVault() as IEDMS_Vault;
    }

    public static void SetVault(this IScriptDirective scriptdirectiveIntf, IEDMS_Vault argValue)
    {
        object
            inArgValue = argValue;
        scriptdirectiveIntf.SetVault(inArgValue);
    }

    public static IULB_Item GetItem(this IScriptDirective scriptdirectiveIntf)
    {
        return scriptdirectiveIntf.Internal_GetItem() as IULB_Item;
    }

    public static void SetItem(this IScriptDirective scriptdirectiveIntf, IULB_Item argValue)
    {
        object
            inArgValue = argValue;
        scriptdirectiveIntf.SetItem(inArgValue);
    }

    public static IULB_ItemRevision GetRevision(this IScriptDirective scriptdirectiveIntf)
    {
        return scriptdirectiveIntf.Internal_GetRevision() as IULB_ItemRevision;
    }

    public static void SetRevision(this IScriptDirective scriptdirectiveIntf, IULB_ItemRevision argValue)
    {
        object
            inArgValue = argValue;
        scriptdirectiveIntf.SetRevision(inArgValue);
    }

    /// <summary>
    /// The four list properties, item tags, revision links, added and deleted item links, all use
    /// the untyped IInterfaceList, so nothing here checks what the list elements are.
    /// </summary>
    public static IInterfaceList GetItemTags(this IScriptDirective scriptdirectiveIntf)
    {
        return scriptdirectiveIntf.Internal_GetItemTags() as IInterfaceList;
    }

    public static void SetItemTags(this IScriptDirective scriptdirectiveIntf, IInterfaceList argValue)
    {
        object
            inArgValue = argValue;
        scriptdirectiveIntf.SetItemTags(inArgValue);
    }

    public static IInterfaceList GetRevisionLinks(this IScriptDirective scriptdirectiveIntf)
    {
        return scriptdirectiveIntf.Internal_GetRevisionLinks() as IInterfaceList;
    }

    public static void SetRevisionLinks(this IScriptDirective scriptdirectiveIntf, IInterfaceList argValue)
    {
        object
            inArgValue = argValue;
        scriptdirectiveIntf.SetRevisionLinks(inArgValue);
    }

    public static IInterfaceList GetAddItemLinks(this IScriptDirective scriptdirectiveIntf)
    {
        return scriptdirectiveIntf.Internal_GetAddItemLinks() as IInterfaceList;
    }

    public static void SetAddItemLinks(this IScriptDirective scriptdirectiveIntf, IInterfaceList argValue)
    {
        object
            inArgValue = argValue;
        scriptdirectiveIntf.SetAddItemLinks(inArgValue);
    }

    public static IInterfaceList GetDeleteItemLinks(this IScriptDirective scriptdirectiveIntf)
    {
        return scriptdirectiveIntf.Internal_GetDeleteItemLinks() as IInterfaceList;
    }

    public static void SetDeleteItemLinks(this IScriptDirective scriptdirectiveIntf, IInterfaceList argValue)
    {
        object
            inArgValue = argValue;
        scriptdirectiveIntf.SetDeleteItemLinks(inArgValue);
    }
}
}
