/*
 * Turns a parameter string into a target, returning null when the result isn't an ICustomCore.
 */
using DXP = DXP;

namespace SCH
{
	public static class ICustomCoreGeneratorHelper
	{
		public static ICustomCore CreateTarget (this SCH.ICustomCoreGenerator customcoregeneratorIntf, string argParameters) => customcoregeneratorIntf.Internal_CreateTarget(argParameters) as ICustomCore;
	}
}
