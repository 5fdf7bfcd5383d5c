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
	public static class IBomParameterEnumeratorHelper
	{
		public static EDP.IBomParameter GetCurrent(this EDP.IBomParameterEnumerator bomparameterenumeratorIntf)
		{
			// A mismatched current value comes back as null.
			return bomparameterenumeratorIntf.Internal_GetCurrent() as EDP.IBomParameter;
		}
	}
}
