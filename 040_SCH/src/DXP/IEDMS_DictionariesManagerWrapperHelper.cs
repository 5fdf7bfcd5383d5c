/*
 * Looks up a single dictionary by GUID string, or the whole list, casting each untyped result to
 * its wrapper interface.
 */
namespace DXP;

public static class IEDMS_DictionariesManagerWrapperHelper
{
    extension(IEDMS_DictionariesManagerWrapper edms_dictionariesmanagerwrapperIntf)
    {
        public IEDMS_DictionaryWrapper? GetDictionary(string argGUID)
        {
            // A null result covers both a null return and an object of another type; the caller
            // cannot tell the two apart here.
            return edms_dictionariesmanagerwrapperIntf.Internal_GetDictionary(argGUID) as IEDMS_DictionaryWrapper;
        }

        public IEDMS_DictionaryListWrapper? GetDictionaryList()
        {
            return edms_dictionariesmanagerwrapperIntf.Internal_GetDictionaryList() as IEDMS_DictionaryListWrapper;
        }
    }
}
