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
	public static class IBomParameterDefinitionEnumeratorHelper
	{
		public static EDP.IBomParameterDefinition GetCurrent(this EDP.IBomParameterDefinitionEnumerator bomparameterdefinitionenumeratorIntf)
		{
			// A current element that is not a parameter definition comes back as null.
			return bomparameterdefinitionenumeratorIntf.Internal_GetCurrent() as EDP.IBomParameterDefinition;
		}
	}
}
