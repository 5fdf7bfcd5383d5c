/*
 * Returns the document controller's scene controller narrowed to IMBA_SDK_SceneController, whose
 * transform operations are wrapped in the scene controller helper.
 */
namespace EDP;

public static class IMBA_SDK_DocumentControllerHelper
{
    public static IMBA_SDK_SceneController GetSceneController2(this IMBA_SDK_DocumentController mba_sdk_documentcontrollerIntf)
    {
        return mba_sdk_documentcontrollerIntf.Internal_GetSceneController2() as IMBA_SDK_SceneController;
    }
}
