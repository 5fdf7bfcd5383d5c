/*
 * Typed wrappers over an IULB_LanguagesResult: the first language, a language by GUID string, or
 * the whole list, plus a setter for the list. Getters cast the object from each Internal_ member
 * to its interface, and SetLanguages passes its list on as object.
 */
namespace DXP
{
  /// <summary>
  /// Helper class for invoking methods with DELPHITYPE parameters/returns.
  /// </summary>
  public static class IULB_LanguagesResultHelper
  {
    public static IULB_Language GetFirstLanguage(this IULB_LanguagesResult ulb_languagesresultIntf)
    {
      object retObj_GetFirstLanguage = ulb_languagesresultIntf.Internal_GetFirstLanguage();

      // The as cast returns null instead of throwing when the first entry is absent or not an
      // IULB_Language.
      return retObj_GetFirstLanguage as IULB_Language;
    }

    public static IULB_Language GetLanguageByGUID(this IULB_LanguagesResult ulb_languagesresultIntf, string argGUID)
    {
      // argGUID is forwarded as given; an unknown GUID shows up as null.
      object retObj_GetLanguageByGUID = ulb_languagesresultIntf.Internal_GetLanguageByGUID(argGUID);

      return retObj_GetLanguageByGUID as IULB_Language;
    }

    public static IInterfaceList GetLanguages(this IULB_LanguagesResult ulb_languagesresultIntf)
    {
      object retObj_GetLanguages = ulb_languagesresultIntf.Internal_GetLanguages();

      // Null if the object is not an IInterfaceList.
      return retObj_GetLanguages as IInterfaceList;
    }

    public static void SetLanguages(this IULB_LanguagesResult ulb_languagesresultIntf, IInterfaceList argValue)
    {
      object objargValue = argValue;

      ulb_languagesresultIntf.SetLanguages(objargValue);
    }
  }
}
