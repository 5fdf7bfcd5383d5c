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
	public static class IBomComponentListHelper
	{
		public static EDP.IBomComponentEnumerator GetEnumerator(this EDP.IBomComponentList bomcomponentlistIntf)
		{
			// Returns null if the enumerator object is of another type.
			return bomcomponentlistIntf.Internal_GetEnumerator() as EDP.IBomComponentEnumerator;
		}
		public static EDP.IBomComponent GetItem(this EDP.IBomComponentList bomcomponentlistIntf, int argIndex)
		{
			return bomcomponentlistIntf.Internal_GetItem(argIndex) as EDP.IBomComponent;
		}
	}
}
