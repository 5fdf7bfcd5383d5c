/*
 * Reads the plotted wave at an index from a list, as an IPlottedWave or null.
 */
namespace SCH
{
	public static class IPlottedWaveListHelper
	{
		public static IPlottedWave GetProperty_PlottedWave
		(
			this IPlottedWaveList plottedwavelistIntf,
			int argIndex
		) 
		{
			return (plottedwavelistIntf.Internal_GetProperty_PlottedWave(argIndex) as IPlottedWave);
		}
	}
}
