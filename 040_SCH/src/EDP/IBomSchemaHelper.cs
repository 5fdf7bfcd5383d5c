/*
 * Typed entry points into a BOM schema: the component list, the parameter definition list, and a
 * parameter dictionary of totals. Each narrows its result with as, so a mismatched result gives
 * null.
 */
using DXP;
using System.Drawing.Design;

namespace EDP
{
	public static class IBomSchemaHelper
	{
		public static EDP.IBomComponentList GetComponents(this EDP.IBomSchema bomschemaIntf)
		{
			return bomschemaIntf.Internal_GetComponents() as EDP.IBomComponentList;
		}
		public static EDP.IBomParameterDefinitionList GetParameterDefinitions(this EDP.IBomSchema bomschemaIntf)
		{
			return bomschemaIntf.Internal_GetParameterDefinitions() as EDP.IBomParameterDefinitionList;
		}
		public static EDP.IBomParameterDictionary GetTotals(this EDP.IBomSchema bomschemaIntf)
		{
			return bomschemaIntf.Internal_GetTotals() as EDP.IBomParameterDictionary;
		}
	}
}
