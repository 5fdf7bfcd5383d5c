/*
 * Typed OptionsFormDataManager accessor for an options page, null when the result lacks that
 * interface.
 */
namespace DXP;

public static class IOptionsPageHelper
{
    public static IOptionsFormDataManager OptionsFormDataManager(this IOptionsPage optionspageIntf)
    {
        return optionspageIntf.Internal_OptionsFormDataManager() as IOptionsFormDataManager;
    }
} // IOptionsPageHelper
