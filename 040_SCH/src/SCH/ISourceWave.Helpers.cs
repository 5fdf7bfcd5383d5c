/*
 * Adds typed helpers to source waves: the wave type is cast to TWaveType on read and to int on
 * write, while MakeCopy returns an IPlottedWave and Replicate an ISourceWave, both through
 * as-casts.
 */
namespace SCH
{
	public static class ISourceWaveHelper
	{
		public static TWaveType GetProperty_WaveType
		(
			this ISourceWave sourcewaveIntf
		) 
		{
			return (TWaveType)(sourcewaveIntf.Internal_GetProperty_WaveType());
		}

		public static void SetProperty_WaveType
		(
			this ISourceWave sourcewaveIntf,
			TWaveType argValue
		) 
		{
			sourcewaveIntf.SetProperty_WaveType((int)argValue); 
		}

		public static IPlottedWave MakeCopy
		(
			this ISourceWave sourcewaveIntf
		) 
		{
			return (sourcewaveIntf.Internal_MakeCopy() as IPlottedWave);
		}

		public static ISourceWave Replicate
		(
			this ISourceWave sourcewaveIntf
		) 
		{
			return (sourcewaveIntf.Internal_Replicate() as ISourceWave);
		}

		public static void MakeFFTWave
		(
			this ISourceWave sourcewaveIntf,
			ISourceWave argWave,
			ref int argFFTLength
		) 
		{
			// argFFTLength is passed by ref, so any length the wave writes back reaches the
			// caller.
			sourcewaveIntf.MakeFFTWave(argWave, ref argFFTLength); 
		}
	}
}
