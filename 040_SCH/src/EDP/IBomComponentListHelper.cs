/*
 * Typed enumerator and indexed access for a BOM component list; the index passes through
 * unchanged, and a result of the wrong type becomes null.
 */
using DXP;
using System.Drawing.Design;

namespace EDP
{
	public static class IBomComponentListHelper
	{
		public static EDP.IBomComponentEnumerator GetEnumerator(this EDP.IBomComponentList bomcomponentlistIntf)
		{
			return bomcomponentlistIntf.Internal_GetEnumerator() as EDP.IBomComponentEnumerator;
		}
		public static EDP.IBomComponent GetItem(this EDP.IBomComponentList bomcomponentlistIntf, int argIndex)
		{
			return bomcomponentlistIntf.Internal_GetItem(argIndex) as EDP.IBomComponent;
		}
	}
}
