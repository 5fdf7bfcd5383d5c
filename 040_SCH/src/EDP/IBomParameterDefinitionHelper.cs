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
	public static class IBomParameterDefinitionHelper
	{
		/// <summary>
		/// Like the other GetType extension, this is only reached through static-call syntax, since
		/// a call with no arguments resolves to object.GetType.
		/// </summary>
		public static EDP.TBomParameterType GetType(this EDP.IBomParameterDefinition bomparameterdefinitionIntf)
		{
			return (EDP.TBomParameterType)(bomparameterdefinitionIntf.Internal_GetType());
		}
		public static EDP.TBomParameterSource GetSource(this EDP.IBomParameterDefinition bomparameterdefinitionIntf)
		{
			return (EDP.TBomParameterSource)(bomparameterdefinitionIntf.Internal_GetSource());
		}
	}
}
