/*
 * Typed Current for the parameter definition enumerator; an object that isn't an
 * IBomParameterDefinition comes back as null.
 */
using DXP;
using System.Drawing.Design;

namespace EDP
{
	public static class IBomParameterDefinitionEnumeratorHelper
	{
		public static EDP.IBomParameterDefinition GetCurrent(this EDP.IBomParameterDefinitionEnumerator bomparameterdefinitionenumeratorIntf)
		{
			return bomparameterdefinitionenumeratorIntf.Internal_GetCurrent() as EDP.IBomParameterDefinition;
		}
	}
}
