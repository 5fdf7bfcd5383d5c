/*
 * Typed access to a part data model: its part type as a TMBAPartType, its items by index, and its
 * ECO properties. The setters cast the enum to int and pass attached items as object. Results of
 * the wrong type are narrowed to null by as. IMBA_SDK_PartItemDataModelHelper provides the link
 * from an item back to its owner part.
 */
using DXP;
using System.Drawing.Design;

namespace EDP
{
	public static class IMBA_SDK_PartDataModelHelper
	{
		public static EDP.TMBAPartType GetPartType(this EDP.IMBA_SDK_PartDataModel mba_sdk_partdatamodelIntf)
		{
			return (EDP.TMBAPartType)(mba_sdk_partdatamodelIntf.Internal_GetPartType());
		}
		public static EDP.IMBA_SDK_PartItemDataModel GetItem2(this EDP.IMBA_SDK_PartDataModel mba_sdk_partdatamodelIntf, int argIndex)
		{
			return mba_sdk_partdatamodelIntf.Internal_GetItem2(argIndex) as EDP.IMBA_SDK_PartItemDataModel;
		}
		public static EDP.IMBA_SDK_ECOProperties GetECOProperties2(this EDP.IMBA_SDK_PartDataModel mba_sdk_partdatamodelIntf)
		{
			return mba_sdk_partdatamodelIntf.Internal_GetECOProperties2() as EDP.IMBA_SDK_ECOProperties;
		}
		public static void SetPartType(this EDP.IMBA_SDK_PartDataModel mba_sdk_partdatamodelIntf, EDP.TMBAPartType argValue)
		{
			int i=(int)argValue;
			mba_sdk_partdatamodelIntf.SetPartType(i);
		}
		public static void AttachItem2(this EDP.IMBA_SDK_PartDataModel mba_sdk_partdatamodelIntf, EDP.IMBA_SDK_PartItemDataModel argItem)
		{
			object i=argItem;
			mba_sdk_partdatamodelIntf.AttachItem2(i);
		}
	}
}
