/*
 * Reads a wave label's parent wave as an IPlottedWave, or null.
 */
namespace SCH
{
	public static class IWaveLabelHelper
	{
		public static IPlottedWave GetProperty_ParentWave
		(
			this IWaveLabel wavelabelIntf
		) 
		{
			return (wavelabelIntf.Internal_GetProperty_ParentWave() as IPlottedWave);
		}
	}
}
