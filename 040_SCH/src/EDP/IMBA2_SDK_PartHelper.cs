/*
 * Typed reads on a part. Its type is an integer cast to TMBAPartType, its transform is wrapped in
 * a new MBAMat4, and its components come back as an IMBA2_SDK_ArrayList, or null if the result has
 * another type.
 */
namespace EDP;

public static class IMBA2_SDK_PartHelper
{
    public static TMBAPartType GetPartType(this IMBA2_SDK_Part mba2_sdk_partIntf)
    {
        return (TMBAPartType)mba2_sdk_partIntf.Internal_GetPartType();
    }

    public static MBAMat4 GetTransform(this IMBA2_SDK_Part mba2_sdk_partIntf)
    {
        return new MBAMat4(mba2_sdk_partIntf.Internal_GetTransform() as IMBAMat4);
    }

    public static IMBA2_SDK_ArrayList GetComponents(this IMBA2_SDK_Part mba2_sdk_partIntf)
    {
        return mba2_sdk_partIntf.Internal_GetComponents() as IMBA2_SDK_ArrayList;
    }
}
