/*
 * Typed accessors for a core object. Its kind arrives as an integer cast to TMBAObjectKind with no
 * range check, and its document is narrowed with as, so a mismatch yields null.
 */
namespace EDP;

public static class IMBA2_SDK_CoreObjectHelper
{
    public static TMBAObjectKind GetObjectKind(this IMBA2_SDK_CoreObject mba2_sdk_coreobjectIntf)
    {
        return (TMBAObjectKind)mba2_sdk_coreobjectIntf.Internal_GetObjectKind();
    }

    public static IMBA2_SDK_Document GetDocument(this IMBA2_SDK_CoreObject mba2_sdk_coreobjectIntf)
    {
        return mba2_sdk_coreobjectIntf.Internal_GetDocument() as IMBA2_SDK_Document;
    }
}
