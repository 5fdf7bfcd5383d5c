/*
 * Adds typed helpers to plotted waves: an int colour getter and setter that pass values through
 * unchanged, an IWaveLabel getter and Replicate that as-cast their results, and CreateSourceList,
 * which hands a source list to the wave.
 */
namespace SCH
{
	public static class IPlottedWaveHelper
	{
		public static int GetProperty_Color
		(
			this IPlottedWave plottedwaveIntf
		) 
		{
			return (plottedwaveIntf.Internal_GetProperty_Color());
		}

		public static void SetProperty_Color
		(
			this IPlottedWave plottedwaveIntf,
			int argValue
		) 
		{
			plottedwaveIntf.SetProperty_Color(argValue); 
		}

		public static IWaveLabel GetProperty_WaveLabel
		(
			this IPlottedWave plottedwaveIntf
		) 
		{
			return (plottedwaveIntf.Internal_GetProperty_WaveLabel() as IWaveLabel);
		}

		public static IPlottedWave Replicate
		(
			this IPlottedWave plottedwaveIntf
		) 
		{
			return (plottedwaveIntf.Internal_Replicate() as IPlottedWave);
		}

		public static void CreateSourceList
		(
			this IPlottedWave plottedwaveIntf,
			ISourceWaveList argSourceList
		) 
		{
			plottedwaveIntf.CreateSourceList(argSourceList); 
		}
	}
}
