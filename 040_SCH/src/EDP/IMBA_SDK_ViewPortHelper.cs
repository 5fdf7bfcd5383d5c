/*
 * Creates and manipulates part viewports, each addressed by a viewport UID string.
 * CreatePartViewPort2 takes a part UID and returns a part data model; every other call takes the
 * viewport UID and returns the underlying integer status cast to TMBA_SDK_ControllerResult, with
 * no range check.
 */
namespace EDP;

public static class IMBA_SDK_ViewPortHelper
{
    public static IMBA_SDK_PartDataModel CreatePartViewPort2(this IMBA_SDK_ViewPort mba_sdk_viewportIntf, string argOrgPartUID)
    {
        return mba_sdk_viewportIntf.Internal_CreatePartViewPort2(argOrgPartUID) as IMBA_SDK_PartDataModel;
    }

    public static TMBA_SDK_ControllerResult RemovePartViewPort2(this IMBA_SDK_ViewPort mba_sdk_viewportIntf, string argViewPortUID)
    {
        return (TMBA_SDK_ControllerResult)mba_sdk_viewportIntf.Internal_RemovePartViewPort2(argViewPortUID);
    }

    public static TMBA_SDK_ControllerResult ViewPortOp_SetVisible(this IMBA_SDK_ViewPort mba_sdk_viewportIntf, string argViewPortUID, bool argVisible)
    {
        return (TMBA_SDK_ControllerResult)mba_sdk_viewportIntf.Internal_ViewPortOp_SetVisible(argViewPortUID, argVisible);
    }

    /// <summary>
    /// Takes a vector and a float value, passed as IMBA_SDK_Vec3 and unchanged respectively.
    /// </summary>
    public static TMBA_SDK_ControllerResult ViewPortOp_Rotate(this IMBA_SDK_ViewPort mba_sdk_viewportIntf, string argViewPortUID, MBA_SDK_Vec3 argVector, float argValue)
    {
        IMBA_SDK_Vec3 i = argVector;
        return (TMBA_SDK_ControllerResult)mba_sdk_viewportIntf.Internal_ViewPortOp_Rotate(argViewPortUID, i, argValue);
    }

    /// <summary>
    /// The color is forwarded as a raw uint with no conversion here.
    /// </summary>
    public static TMBA_SDK_ControllerResult ViewPortOp_SetColor(this IMBA_SDK_ViewPort mba_sdk_viewportIntf, string argViewPortUID, uint argColor)
    {
        return (TMBA_SDK_ControllerResult)mba_sdk_viewportIntf.Internal_ViewPortOp_SetColor(argViewPortUID, argColor);
    }

    /// <summary>
    /// SetPosition and SetTransform differ in taking an IMBA_SDK_Vec3 versus a full IMBA_SDK_Mat4.
    /// </summary>
    public static TMBA_SDK_ControllerResult ViewPortOp_SetPosition(this IMBA_SDK_ViewPort mba_sdk_viewportIntf, string argViewPortUID, MBA_SDK_Vec3 argVector)
    {
        IMBA_SDK_Vec3 i = argVector;
        return (TMBA_SDK_ControllerResult)mba_sdk_viewportIntf.Internal_ViewPortOp_SetPosition(argViewPortUID, i);
    }

    public static TMBA_SDK_ControllerResult ViewPortOp_SetTransform(this IMBA_SDK_ViewPort mba_sdk_viewportIntf, string argViewPortUID, MBA_SDK_Mat4 argMatrix)
    {
        IMBA_SDK_Mat4 i = argMatrix;
        return (TMBA_SDK_ControllerResult)mba_sdk_viewportIntf.Internal_ViewPortOp_SetTransform(argViewPortUID, i);
    }
}
