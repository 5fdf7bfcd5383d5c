/*
 * Indexed access to the array list, with each element narrowed to IMBA2_SDK_CoreObject or returned
 * as null; the index is passed through unchecked.
 */
namespace EDP;

public static class IMBA2_SDK_ArrayListHelper
{
    public static IMBA2_SDK_CoreObject GetItems(this IMBA2_SDK_ArrayList mba2_sdk_arraylistIntf, int argIndex)
    {
        return mba2_sdk_arraylistIntf.Internal_GetItems(argIndex) as IMBA2_SDK_CoreObject;
    }
}
