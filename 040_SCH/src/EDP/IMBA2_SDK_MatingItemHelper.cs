/*
 * Returns the face behind a mating item, narrowed to IMBA2_SDK_Face, or null on mismatch.
 */
namespace EDP;

public static class IMBA2_SDK_MatingItemHelper
{
    public static IMBA2_SDK_Face GetFace(this IMBA2_SDK_MatingItem mba2_sdk_matingitemIntf)
    {
        return mba2_sdk_matingitemIntf.Internal_GetFace() as IMBA2_SDK_Face;
    }
}
