/*
 * Reads the source wave at an index from a list, as an ISourceWave or null.
 */
namespace SCH
{
	public static class ISourceWaveListHelper
	{
		public static ISourceWave GetProperty_SourceWave
		(
			this ISourceWaveList sourcewavelistIntf,
			int argIndex
		) 
		{
			return (sourcewavelistIntf.Internal_GetProperty_SourceWave(argIndex) as ISourceWave);
		}
	}
}
