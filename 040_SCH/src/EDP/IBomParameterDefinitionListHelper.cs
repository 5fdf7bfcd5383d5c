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
	public static class IBomParameterDefinitionListHelper
	{
		/// <summary>
		/// Returns the typed enumerator; a mismatched result comes back as null, not an exception.
		/// </summary>
		public static EDP.IBomParameterDefinitionEnumerator GetEnumerator(this EDP.IBomParameterDefinitionList bomparameterdefinitionlistIntf)
		{
			return bomparameterdefinitionlistIntf.Internal_GetEnumerator() as EDP.IBomParameterDefinitionEnumerator;
		}
		public static EDP.IBomParameterDefinition GetItem(this EDP.IBomParameterDefinitionList bomparameterdefinitionlistIntf, int argIndex)
		{
			// The index is not bounds-checked here.
			return bomparameterdefinitionlistIntf.Internal_GetItem(argIndex) as EDP.IBomParameterDefinition;
		}
	}
}
