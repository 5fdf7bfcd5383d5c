/*
 * Returns a data model's parts and its mates as IMBA2_SDK_ArrayList collections, read element by
 * element through GetItems; a result of any other type comes back null.
 */
namespace EDP;

public static class IMBA2_SDK_DataModelHelper
{
    public static IMBA2_SDK_ArrayList GetParts(this IMBA2_SDK_DataModel mba2_sdk_datamodelIntf)
    {
        return mba2_sdk_datamodelIntf.Internal_GetParts() as IMBA2_SDK_ArrayList;
    }

    public static IMBA2_SDK_ArrayList GetMates(this IMBA2_SDK_DataModel mba2_sdk_datamodelIntf)
    {
        return mba2_sdk_datamodelIntf.Internal_GetMates() as IMBA2_SDK_ArrayList;
    }
}
