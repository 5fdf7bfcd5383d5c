/*
 * Typed accessors on a BOM group for its parameters, member components, parent and part choices,
 * matching those on a single component. Each narrows with as, giving null on a mismatch; the
 * component list can be enumerated or indexed through IBomComponentListHelper.
 */
using DXP;
using System.Drawing.Design;

namespace EDP
{
	public static class IBomGroupHelper
	{
		public static EDP.IBomParameterDictionary GetParameters(this EDP.IBomGroup bomgroupIntf)
		{
			return bomgroupIntf.Internal_GetParameters() as EDP.IBomParameterDictionary;
		}
		public static EDP.IBomComponentList GetComponents(this EDP.IBomGroup bomgroupIntf)
		{
			return bomgroupIntf.Internal_GetComponents() as EDP.IBomComponentList;
		}
		public static EDP.IBomComponent GetParent(this EDP.IBomGroup bomgroupIntf)
		{
			return bomgroupIntf.Internal_GetParent() as EDP.IBomComponent;
		}
		public static EDP.IBomPartChoiceList GetPartChoices(this EDP.IBomGroup bomgroupIntf)
		{
			return bomgroupIntf.Internal_GetPartChoices() as EDP.IBomPartChoiceList;
		}
	}
}
