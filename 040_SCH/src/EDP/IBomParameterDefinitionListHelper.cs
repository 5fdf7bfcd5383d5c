/*
 * Typed enumerator and indexed access for the parameter definition list from
 * IBomSchemaHelper.GetParameterDefinitions. The index is passed on unchecked, and a result of the
 * wrong type becomes null.
 */
using DXP;
using System.Drawing.Design;

namespace EDP
{
	public static class IBomParameterDefinitionListHelper
	{
		public static EDP.IBomParameterDefinitionEnumerator GetEnumerator(this EDP.IBomParameterDefinitionList bomparameterdefinitionlistIntf)
		{
			return bomparameterdefinitionlistIntf.Internal_GetEnumerator() as EDP.IBomParameterDefinitionEnumerator;
		}
		public static EDP.IBomParameterDefinition GetItem(this EDP.IBomParameterDefinitionList bomparameterdefinitionlistIntf, int argIndex)
		{
			return bomparameterdefinitionlistIntf.Internal_GetItem(argIndex) as EDP.IBomParameterDefinition;
		}
	}
}
