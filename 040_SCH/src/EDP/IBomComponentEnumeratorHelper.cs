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
	public static class IBomComponentEnumeratorHelper
	{
		public static EDP.IBomComponent GetCurrent(this EDP.IBomComponentEnumerator bomcomponentenumeratorIntf)
		{
			// A mismatched current element comes back as null.
			return bomcomponentenumeratorIntf.Internal_GetCurrent() as EDP.IBomComponent;
		}
	}
}
