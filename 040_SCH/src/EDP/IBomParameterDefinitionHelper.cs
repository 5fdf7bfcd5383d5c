/*
 * Returns a BOM parameter definition's type and source as TBomParameterType and
 * TBomParameterSource, cast directly from the interface's integers with no check for defined
 * members.
 */
using DXP;
using System.Drawing.Design;

namespace EDP
{
	public static class IBomParameterDefinitionHelper
	{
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
