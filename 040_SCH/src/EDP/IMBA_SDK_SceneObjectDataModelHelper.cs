/*
 * Typed wrappers over a scene object's tree and geometry. Parent and child links form a hierarchy:
 * GetChild2 and IndexOf2 work by index, and AddChild2 returns the integer the interface gives for
 * the added child. AsPartItemDataModel2 narrows a scene object to a part item. Transform, absolute
 * transform and pivot point come back as new MBA_SDK_Mat4 or MBA_SDK_Vec3 values built from the
 * interface objects, and the setters pass those values back as the interface types.
 */
using DXP;
using System.Drawing.Design;

namespace EDP
{
	public static class IMBA_SDK_SceneObjectDataModelHelper
	{
		public static EDP.IMBA_SDK_SceneObjectDataModel GetParent2(this EDP.IMBA_SDK_SceneObjectDataModel mba_sdk_sceneobjectdatamodelIntf)
		{
			return mba_sdk_sceneobjectdatamodelIntf.Internal_GetParent2() as EDP.IMBA_SDK_SceneObjectDataModel;
		}
		public static EDP.MBA_SDK_Mat4 GetTransform2(this EDP.IMBA_SDK_SceneObjectDataModel mba_sdk_sceneobjectdatamodelIntf)
		{
			// A new MBA_SDK_Mat4 is built on each call from the interface result. If the as cast
			// yields null, the constructor receives that null.
			return new EDP.MBA_SDK_Mat4(mba_sdk_sceneobjectdatamodelIntf.Internal_GetTransform2() as EDP.IMBA_SDK_Mat4);
		}
		public static EDP.MBA_SDK_Vec3 GetPivotPoint2(this EDP.IMBA_SDK_SceneObjectDataModel mba_sdk_sceneobjectdatamodelIntf)
		{
			return new EDP.MBA_SDK_Vec3(mba_sdk_sceneobjectdatamodelIntf.Internal_GetPivotPoint2() as EDP.IMBA_SDK_Vec3);
		}
		public static void SetParent2(this EDP.IMBA_SDK_SceneObjectDataModel mba_sdk_sceneobjectdatamodelIntf, EDP.IMBA_SDK_SceneObjectDataModel argValue)
		{
			object i=argValue;
			mba_sdk_sceneobjectdatamodelIntf.SetParent2(i);
		}
		public static void SetTransform2(this EDP.IMBA_SDK_SceneObjectDataModel mba_sdk_sceneobjectdatamodelIntf, EDP.MBA_SDK_Mat4 argValue)
		{
			// The MBA_SDK_Mat4 argument is converted to IMBA_SDK_Mat4 before the call, the reverse
			// of what GetTransform2 does.
			EDP.IMBA_SDK_Mat4 i=argValue;
			mba_sdk_sceneobjectdatamodelIntf.SetTransform2(i);
		}
		public static void SetPivotPoint2(this EDP.IMBA_SDK_SceneObjectDataModel mba_sdk_sceneobjectdatamodelIntf, EDP.MBA_SDK_Vec3 argValue)
		{
			EDP.IMBA_SDK_Vec3 i=argValue;
			mba_sdk_sceneobjectdatamodelIntf.SetPivotPoint2(i);
		}
		public static EDP.MBA_SDK_Mat4 GetAbsTransform2(this EDP.IMBA_SDK_SceneObjectDataModel mba_sdk_sceneobjectdatamodelIntf)
		{
			return new EDP.MBA_SDK_Mat4(mba_sdk_sceneobjectdatamodelIntf.Internal_GetAbsTransform2() as EDP.IMBA_SDK_Mat4);
		}
		public static EDP.IMBA_SDK_SceneObjectDataModel GetChild2(this EDP.IMBA_SDK_SceneObjectDataModel mba_sdk_sceneobjectdatamodelIntf, int argIndex)
		{
			return mba_sdk_sceneobjectdatamodelIntf.Internal_GetChild2(argIndex) as EDP.IMBA_SDK_SceneObjectDataModel;
		}
		public static int AddChild2(this EDP.IMBA_SDK_SceneObjectDataModel mba_sdk_sceneobjectdatamodelIntf, EDP.IMBA_SDK_SceneObjectDataModel argChild)
		{
			object i=argChild;
			return mba_sdk_sceneobjectdatamodelIntf.AddChild2(i);
		}
		public static int IndexOf2(this EDP.IMBA_SDK_SceneObjectDataModel mba_sdk_sceneobjectdatamodelIntf, EDP.IMBA_SDK_SceneObjectDataModel argChild)
		{
			object i=argChild;
			return mba_sdk_sceneobjectdatamodelIntf.IndexOf2(i);
		}
		public static EDP.IMBA_SDK_PartItemDataModel AsPartItemDataModel2(this EDP.IMBA_SDK_SceneObjectDataModel mba_sdk_sceneobjectdatamodelIntf)
		{
			return mba_sdk_sceneobjectdatamodelIntf.Internal_AsPartItemDataModel2() as EDP.IMBA_SDK_PartItemDataModel;
		}
	}
}
