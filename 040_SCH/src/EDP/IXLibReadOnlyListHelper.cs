/*
 * Reads a list item by index as IXLibObject, or null when the result has another type.
 */
namespace EDP;

public static class IXLibReadOnlyListHelper
{
    public static IXLibObject GetItem(this IXLibReadOnlyList xlibreadonlylistIntf, int argIndex)
    {
        return xlibreadonlylistIntf.Internal_GetItem(argIndex) as IXLibObject;
    }
}
