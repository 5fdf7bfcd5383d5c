/*
 * Typed accessors on a BOM component for its parameters, its group view, its parent and its part
 * choices. Each narrows the untyped internal result with as, so a type mismatch gives null instead
 * of an exception.
 */
using DXP;
using System.Drawing.Design;

namespace EDP
{
	public static class IBomComponentHelper
	{
		public static EDP.IBomParameterDictionary GetParameters(this EDP.IBomComponent bomcomponentIntf)
		{
			return bomcomponentIntf.Internal_GetParameters() as EDP.IBomParameterDictionary;
		}
		public static EDP.IBomGroup AsGroup(this EDP.IBomComponent bomcomponentIntf)
		{
			return bomcomponentIntf.Internal_AsGroup() as EDP.IBomGroup;
		}
		public static EDP.IBomComponent GetParent(this EDP.IBomComponent bomcomponentIntf)
		{
			return bomcomponentIntf.Internal_GetParent() as EDP.IBomComponent;
		}
		public static EDP.IBomPartChoiceList GetPartChoices(this EDP.IBomComponent bomcomponentIntf)
		{
			return bomcomponentIntf.Internal_GetPartChoices() as EDP.IBomPartChoiceList;
		}
	}
}
