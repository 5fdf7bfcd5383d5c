
/*
 * Typed view of a languages result. It gives the first language, a lookup by a GUID string, the
 * full IInterfaceList, and its replacement. Getters as-cast their Internal_ results, giving null
 * on no match or a mismatched type. SetLanguages upcasts so the call binds to the result's own
 * member.
 */
namespace DXP;

public static class IULB_LanguagesResultHelper
{
    public static DXP.IULB_Language? GetFirstLanguage(this DXP.IULB_LanguagesResult ulb_languagesresultIntf)
    {
        return ulb_languagesresultIntf.Internal_GetFirstLanguage() as DXP.IULB_Language;
    }
    public static DXP.IULB_Language? GetLanguageByGUID(this DXP.IULB_LanguagesResult ulb_languagesresultIntf, string argGUID)
    {
        return ulb_languagesresultIntf.Internal_GetLanguageByGUID(argGUID) as DXP.IULB_Language;
    }
    public static IInterfaceList? GetLanguages(this DXP.IULB_LanguagesResult ulb_languagesresultIntf)
    {
        return ulb_languagesresultIntf.Internal_GetLanguages() as IInterfaceList;
    }
    public static void SetLanguages(this DXP.IULB_LanguagesResult ulb_languagesresultIntf, IInterfaceList argValue)
    {
        var _argValue = (object)argValue;
        ulb_languagesresultIntf.SetLanguages(_argValue);
    }
}
