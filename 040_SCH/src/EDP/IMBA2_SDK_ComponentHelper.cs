/*
 * Returns a component's part as IMBA2_SDK_Part, or null when the result has another type.
 */
namespace EDP;

public static class IMBA2_SDK_ComponentHelper
{
    public static IMBA2_SDK_Part GetPart(this IMBA2_SDK_Component mba2_sdk_componentIntf)
    {
        return mba2_sdk_componentIntf.Internal_GetPart() as IMBA2_SDK_Part;
    }
}
