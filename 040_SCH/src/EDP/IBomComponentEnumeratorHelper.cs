/*
 * Typed Current for the BOM component enumerator; null if the object isn't an IBomComponent.
 */
using DXP;
using System.Drawing.Design;

namespace EDP
{
	public static class IBomComponentEnumeratorHelper
	{
		public static EDP.IBomComponent GetCurrent(this EDP.IBomComponentEnumerator bomcomponentenumeratorIntf)
		{
			return bomcomponentenumeratorIntf.Internal_GetCurrent() as EDP.IBomComponent;
		}
	}
}
