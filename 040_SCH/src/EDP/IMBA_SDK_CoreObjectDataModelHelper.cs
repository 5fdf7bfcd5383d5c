/*
 * Returns a core object data model's kind as a TMBAObjectKind, cast from the interface integer
 * unchecked.
 */
using DXP;
using System.Drawing.Design;

namespace EDP
{
	public static class IMBA_SDK_CoreObjectDataModelHelper
	{
		public static EDP.TMBAObjectKind GetObjectKind(this EDP.IMBA_SDK_CoreObjectDataModel mba_sdk_coreobjectdatamodelIntf)
		{
			return (EDP.TMBAObjectKind)(mba_sdk_coreobjectdatamodelIntf.Internal_GetObjectKind());
		}
	}
}
