using DXP;
using Cylelor.Collections;
using Cylelor.Collections.Interfaces;
using Cylelor.Common;
using Cylelor.Common.Interfaces;
using Cylelor.Controls;
using Cylelor.Controls.Interfaces;
using System.Drawing.Design;
using Cylelor.SDK.Interfaces.IEditor.Sch;
using Cylelor.SDK.Interfaces.IEditor.WaveSchComponents;
using Cylelor.SDK.Interfaces.General;
using Cylelor.Design.Interfaces;
using Cylelor.PCB.Interfaces;

namespace EDP
{
	public static class IMBA_SDK_CoreObjectDataModelHelper
	{
		public static EDP.TMBAObjectKind GetObjectKind(this EDP.IMBA_SDK_CoreObjectDataModel mba_sdk_coreobjectdatamodelIntf)
		{
			// The raw kind casts straight to the enum with no validation.
			return (EDP.TMBAObjectKind)(mba_sdk_coreobjectdatamodelIntf.Internal_GetObjectKind());
		}
	}
}
