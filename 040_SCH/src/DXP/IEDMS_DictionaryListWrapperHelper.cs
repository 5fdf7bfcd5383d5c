/*
 * Gets one dictionary wrapper from the list by index, returning null when the item is not an
 * IEDMS_DictionaryWrapper.
 */
namespace DXP;

public static class IEDMS_DictionaryListWrapperHelper
{
    extension(IEDMS_DictionaryListWrapper edms_dictionarylistwrapperIntf)
    {
        public IEDMS_DictionaryWrapper? GetItem(int argIndex)
        {
            return edms_dictionarylistwrapperIntf.Internal_GetItem(argIndex) as IEDMS_DictionaryWrapper;
        }
    }
}
