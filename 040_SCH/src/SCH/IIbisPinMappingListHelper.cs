/*
 * Fetches pin mappings by index or by name. Each overload forwards to its Internal_ member and
 * casts with as, so a wrongly typed or null result comes back as null.
 */
using SCH;

namespace SCH
{
public static class IIbisPinMappingListHelper
{
    public static IIbisPinMapping GetPinMapping(this IIbisPinMappingList ibispinmappinglistIntf, System.Int32 argIndex)
    {
        return ibispinmappinglistIntf.Internal_GetPinMapping(argIndex) as IIbisPinMapping;
    }

    public static IIbisPinMapping GetPinMappingByName(this IIbisPinMappingList ibispinmappinglistIntf, System.String argName)
    {
        return ibispinmappinglistIntf.Internal_GetPinMappingByName(argName) as IIbisPinMapping;
    }


}
}
