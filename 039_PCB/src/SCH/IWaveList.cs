namespace SCH
{
	/// <remarks>
	/// Similar to a Parameters List.
	/// </remarks>
	public interface IWaveList
	{
		/// <remarks>
		/// Waveform Artist
		/// <br>Not present in DLL 4.25
		/// </remarks>
		object Internal_GetProperty_Wave(int argIndex);
	}
	/// <summary>
	/// Typed indexed access to waves in the list.
	/// </summary>
	public static class IWaveListHelper
	{
		/// <remarks>
		/// Waveform Artist
		/// <br>Not present in DLL 4.25
		/// </remarks>
		public static IWave GetProperty_Wave(this IWaveList wavelistIntf, int argIndex)
		{
			object retObj = wavelistIntf.Internal_GetProperty_Wave(argIndex);
			// Returns null for an out-of-range or non-IWave result, as far as the host returns
			// one.
			return retObj as IWave;
		}
	}
}
