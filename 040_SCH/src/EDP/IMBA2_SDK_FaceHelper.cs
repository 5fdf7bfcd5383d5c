/*
 * Returns a face's component as IMBA2_SDK_Component, or null on a type mismatch.
 */
namespace EDP;

public static class IMBA2_SDK_FaceHelper
{
    public static IMBA2_SDK_Component GetComponent(this IMBA2_SDK_Face mba2_sdk_faceIntf)
    {
        return mba2_sdk_faceIntf.Internal_GetComponent() as IMBA2_SDK_Component;
    }
}
