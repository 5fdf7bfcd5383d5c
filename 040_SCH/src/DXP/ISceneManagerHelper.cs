/*
 * Scene lookups. The category and id queries hand a caller-supplied IStrings to the manager as
 * object and return nothing. GetSceneById returns an IScene, or null when the raw result is
 * another type.
 */
namespace DXP;

public static class ISceneManagerHelper
{
    public static void GetSceneCategories(this ISceneManager scenemanagerIntf, IStrings argSceneCategories)
    {
        object i = argSceneCategories;
        scenemanagerIntf.GetSceneCategories(i);
    }
    public static void GetCategorySceneIds(this ISceneManager scenemanagerIntf, string argSceneCategory, IStrings argCategorySceneIds)
    {
        object i = argCategorySceneIds;
        scenemanagerIntf.GetCategorySceneIds(argSceneCategory, i);
    }
    public static IScene GetSceneById(this ISceneManager scenemanagerIntf, string argSceneId)
    {
        return scenemanagerIntf.Internal_GetSceneById(argSceneId) as IScene;
    }
}
