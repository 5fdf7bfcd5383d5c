/*
 * Moves, rotates and deletes scene objects addressed by string ID through the scene controller
 * that the document controller helper supplies. Each call returns the underlying integer status
 * cast to TMBA_SDK_ControllerResult, with no check that it is a defined member. Matrices and
 * vectors are passed as IMBA_SDK_Mat4 and IMBA_SDK_Vec3.
 */
namespace EDP;

public static class IMBA_SDK_SceneControllerHelper
{
    public static TMBA_SDK_ControllerResult SetWorldTransform2(this IMBA_SDK_SceneController mba_sdk_scenecontrollerIntf, string argObjectID, MBA_SDK_Mat4 argNewWorldTransform)
    {
        IMBA_SDK_Mat4 i = argNewWorldTransform;
        return (TMBA_SDK_ControllerResult)mba_sdk_scenecontrollerIntf.Internal_SetWorldTransform2(argObjectID, i);
    }

    /// <summary>
    /// The relative forms take a second ID, the reference object, between the object ID and the new
    /// value.
    /// </summary>
    public static TMBA_SDK_ControllerResult SetRelativeTransform2(this IMBA_SDK_SceneController mba_sdk_scenecontrollerIntf, string argObjectID, string argReferenceObjectID, MBA_SDK_Mat4 argNewChildTransform)
    {
        IMBA_SDK_Mat4 i = argNewChildTransform;
        return (TMBA_SDK_ControllerResult)mba_sdk_scenecontrollerIntf.Internal_SetRelativeTransform2(argObjectID, argReferenceObjectID, i);
    }

    public static TMBA_SDK_ControllerResult SetWorldPosition2(this IMBA_SDK_SceneController mba_sdk_scenecontrollerIntf, string argObjectID, MBA_SDK_Vec3 argNewWorldPosition)
    {
        IMBA_SDK_Vec3 i = argNewWorldPosition;
        return (TMBA_SDK_ControllerResult)mba_sdk_scenecontrollerIntf.Internal_SetWorldPosition2(argObjectID, i);
    }

    public static TMBA_SDK_ControllerResult SetRelativePosition2(this IMBA_SDK_SceneController mba_sdk_scenecontrollerIntf, string argObjectID, string argReferenceObjectID, MBA_SDK_Vec3 argNewChildPosition)
    {
        IMBA_SDK_Vec3 i = argNewChildPosition;
        return (TMBA_SDK_ControllerResult)mba_sdk_scenecontrollerIntf.Internal_SetRelativePosition2(argObjectID, argReferenceObjectID, i);
    }

    /// <summary>
    /// The axis is given in world space, and the float angle is passed through unchanged.
    /// </summary>
    public static TMBA_SDK_ControllerResult Rotate2(this IMBA_SDK_SceneController mba_sdk_scenecontrollerIntf, string argObjectID, MBA_SDK_Vec3 argWorldRotationAxis, float argAngle)
    {
        IMBA_SDK_Vec3 i = argWorldRotationAxis;
        return (TMBA_SDK_ControllerResult)mba_sdk_scenecontrollerIntf.Internal_Rotate2(argObjectID, i, argAngle);
    }

    /// <summary>
    /// Deletes by UID; as with the others, the outcome is reported only through the returned result
    /// value.
    /// </summary>
    public static TMBA_SDK_ControllerResult DeletePart2(this IMBA_SDK_SceneController mba_sdk_scenecontrollerIntf, string argUID)
    {
        return (TMBA_SDK_ControllerResult)mba_sdk_scenecontrollerIntf.Internal_DeletePart2(argUID);
    }
}
