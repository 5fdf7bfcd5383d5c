/*
 * Typed Current for the BOM parameter enumerator; a non-IBomParameter object comes back as null.
 */
using DXP;
using System.Drawing.Design;

namespace EDP
{
	public static class IBomParameterEnumeratorHelper
	{
		public static EDP.IBomParameter GetCurrent(this EDP.IBomParameterEnumerator bomparameterenumeratorIntf)
		{
			return bomparameterenumeratorIntf.Internal_GetCurrent() as EDP.IBomParameter;
		}
	}
}
