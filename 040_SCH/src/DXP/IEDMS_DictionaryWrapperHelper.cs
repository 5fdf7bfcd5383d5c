/*
 * Returns the dictionary's items as IStrings, or null if the underlying object is of another type.
 */
namespace DXP;

public static class IEDMS_DictionaryWrapperHelper
{
    extension(IEDMS_DictionaryWrapper edms_dictionarywrapperIntf)
    {
        public IStrings? GetItems()
        {
            return edms_dictionarywrapperIntf.Internal_GetItems() as IStrings;
        }
    }
}
