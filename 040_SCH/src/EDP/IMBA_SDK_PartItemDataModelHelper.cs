/*
 * Gets and sets the owning part of a part item; the getter narrows with as, giving null on
 * mismatch, and the setter passes the part as object.
 */
using DXP;
using System.Drawing.Design;

namespace EDP
{
	public static class IMBA_SDK_PartItemDataModelHelper
	{
		public static EDP.IMBA_SDK_PartDataModel GetOwnerPart2(this EDP.IMBA_SDK_PartItemDataModel mba_sdk_partitemdatamodelIntf)
		{
			return mba_sdk_partitemdatamodelIntf.Internal_GetOwnerPart2() as EDP.IMBA_SDK_PartDataModel;
		}
		public static void SetOwnerPart2(this EDP.IMBA_SDK_PartItemDataModel mba_sdk_partitemdatamodelIntf, EDP.IMBA_SDK_PartDataModel argValue)
		{
			object i=argValue;
			mba_sdk_partitemdatamodelIntf.SetOwnerPart2(i);
		}
	}
}
