/*
 * Adds typed wave and replication methods to IPlotAxis. AddWave and InsertWave come in plain and
 * _1 forms, and the _1 forms take an extra rescale flag; all four pass their arguments unchanged.
 * The wave getter and Replicate as-cast their results, which gives null on a mismatch.
 */
namespace SCH
{
	public static class IPlotAxisHelper
	{
		public static IPlottedWave GetProperty_WaveInterface
		(
			this IPlotAxis plotaxisIntf,
			int argIndex
		) 
		{
			return (plotaxisIntf.Internal_GetProperty_WaveInterface(argIndex) as IPlottedWave);
		}

		public static int AddWave
		(
			this IPlotAxis plotaxisIntf,
			IPlottedWave argWave
		) 
		{
			return (plotaxisIntf.AddWave(argWave));
		}

		public static void InsertWave
		(
			this IPlotAxis plotaxisIntf,
			int argWaveIndex,
			IPlottedWave argWave
		) 
		{
			plotaxisIntf.InsertWave(argWaveIndex, argWave); 
		}

		public static int IndexOfWave
		(
			this IPlotAxis plotaxisIntf,
			IPlottedWave argWave
		) 
		{
			return (plotaxisIntf.IndexOfWave(argWave));
		}

		public static int AddWave_1
		(
			this IPlotAxis plotaxisIntf,
			IPlottedWave argWave,
			bool argRescaleFlag
		) 
		{
			// Works like AddWave but also forwards argRescaleFlag, and returns the axis's int
			// result unchanged.
			return (plotaxisIntf.AddWave_1(argWave, argRescaleFlag));
		}

		public static void InsertWave_1
		(
			this IPlotAxis plotaxisIntf,
			int argWaveIndex,
			IPlottedWave argWave,
			bool argRescaleFlag
		) 
		{
			plotaxisIntf.InsertWave_1(argWaveIndex, argWave, argRescaleFlag); 
		}

		public static bool RemoveWaveIfOwned
		(
			this IPlotAxis plotaxisIntf,
			IPlottedWave argWave
		) 
		{
			// Returns the axis's bool result as is, with no check of ownership made here.
			return (plotaxisIntf.RemoveWaveIfOwned(argWave));
		}

		public static IPlotAxis Replicate
		(
			this IPlotAxis plotaxisIntf
		) 
		{
			return (plotaxisIntf.Internal_Replicate() as IPlotAxis);
		}

		public static string GetLabelString
		(
			this IPlotAxis plotaxisIntf,
			bool argShowWavesFlag,
			IPlottedWave argWave
		) 
		{
			// Both string helpers return the axis's string as is, with no null substitution.
			return (plotaxisIntf.GetLabelString(argShowWavesFlag, argWave));
		}

		public static string GetUnitsString
		(
			this IPlotAxis plotaxisIntf,
			IPlottedWave argWave
		) 
		{
			return (plotaxisIntf.GetUnitsString(argWave));
		}
	}
}
