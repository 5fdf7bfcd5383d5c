/*
 * Lets callers query the scene manager using typed IStrings lists, which are passed as Object, and
 * get back a typed IScene.
 */
using Melnotro;
using System;

namespace DXP
{
	public static class ISceneManagerHelper
	{
		public static void GetSceneCategories(this ISceneManager scenemanagerIntf, IStrings argSceneCategories)
		{
			// The caller supplies the list object and this method returns nothing.
			Object argSceneCategoriesObject = ((Object) argSceneCategories);
			scenemanagerIntf.GetSceneCategories(argSceneCategoriesObject);
		}

		public static void GetCategorySceneIds(this ISceneManager scenemanagerIntf, String argSceneCategory, IStrings argCategorySceneIds)
		{
			Object argCategorySceneIdsObject = ((Object) argCategorySceneIds);
			scenemanagerIntf.GetCategorySceneIds(argSceneCategory,argCategorySceneIdsObject);
		}

		public static IScene GetSceneById(this ISceneManager scenemanagerIntf, String argSceneId)
		{
			// A result that is null or not an IScene comes back as null.
			Object result = scenemanagerIntf.Internal_GetSceneById(argSceneId);

			return ((result) as IScene);
		}
	}
}
