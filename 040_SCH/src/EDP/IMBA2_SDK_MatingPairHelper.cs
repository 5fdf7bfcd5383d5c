/*
 * Reads back a mating pair's values: its two items narrowed with as to IMBA2_SDK_MatingItem, its
 * type and orientation cast from integers without range checks, and its settings wrapped in a new
 * MBAMateSettings. These are the same properties the document's AddMate methods and SetMate
 * setters take.
 */
namespace EDP;

public static class IMBA2_SDK_MatingPairHelper
{
    public static IMBA2_SDK_MatingItem GetItemA(this IMBA2_SDK_MatingPair mba2_sdk_matingpairIntf)
    {
        return mba2_sdk_matingpairIntf.Internal_GetItemA() as IMBA2_SDK_MatingItem;
    }

    public static IMBA2_SDK_MatingItem GetItemB(this IMBA2_SDK_MatingPair mba2_sdk_matingpairIntf)
    {
        return mba2_sdk_matingpairIntf.Internal_GetItemB() as IMBA2_SDK_MatingItem;
    }

    public static TMBAMateType GetMateType(this IMBA2_SDK_MatingPair mba2_sdk_matingpairIntf)
    {
        return (TMBAMateType)mba2_sdk_matingpairIntf.Internal_GetMateType();
    }

    public static TMBAMateOrientation GetMateOrientation(this IMBA2_SDK_MatingPair mba2_sdk_matingpairIntf)
    {
        return (TMBAMateOrientation)mba2_sdk_matingpairIntf.Internal_GetMateOrientation();
    }

    public static MBAMateSettings GetSettings(this IMBA2_SDK_MatingPair mba2_sdk_matingpairIntf)
    {
        return new MBAMateSettings(mba2_sdk_matingpairIntf.Internal_GetSettings() as IMBAMateSettings);
    }
}
