/*
 * Typed access to a BOM parameter dictionary: an enumerator, lookup by name, and a try-style
 * lookup. GetItem narrows its result with as, giving null on a type mismatch. TryGetParameter
 * forwards the name and the out parameter unchanged and returns the interface's bool.
 */
using System;
using DXP;
using System.Drawing.Design;

namespace EDP
{
	public static class IBomParameterDictionaryHelper
	{
		public static EDP.IBomParameterEnumerator GetEnumerator(this EDP.IBomParameterDictionary bomparameterdictionaryIntf)
		{
			return bomparameterdictionaryIntf.Internal_GetEnumerator() as EDP.IBomParameterEnumerator;
		}
		public static EDP.IBomParameter GetItem(this EDP.IBomParameterDictionary bomparameterdictionaryIntf, System.String argName)
		{
			return bomparameterdictionaryIntf.Internal_GetItem(argName) as EDP.IBomParameter;
		}
		public static bool TryGetParameter(this EDP.IBomParameterDictionary bomparameterdictionaryIntf, System.String argName, out EDP.IBomParameter argParameter)
		{
			return bomparameterdictionaryIntf.TryGetParameter(argName, out argParameter);
		}
	}
}
