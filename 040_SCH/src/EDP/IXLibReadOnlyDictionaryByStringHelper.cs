/*
 * Looks up a value by string key and narrows it to IXLibObject; a result of another type yields
 * null.
 */
namespace EDP;

public static class IXLibReadOnlyDictionaryByStringHelper
{
    public static IXLibObject GetValue(this IXLibReadOnlyDictionaryByString xlibreadonlydictionarybystringIntf, string argKey)
    {
        return xlibreadonlydictionarybystringIntf.Internal_GetValue(argKey) as IXLibObject;
    }
}
