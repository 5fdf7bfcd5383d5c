/*
 * Converts a source wave's type between TWaveType and int, and returns copies. MakeCopy returns an
 * IPlottedWave, while Replicate keeps the ISourceWave type.
 */
namespace SCH
{
    public static class ISourceWaveHelper
    {
        public static SCH.TWaveType GetProperty_WaveType(this ISourceWave sourcewaveIntf)
        {
            int dispatchResult = sourcewaveIntf.Internal_GetProperty_WaveType();
            return (TWaveType)dispatchResult;
        }

        public static void SetProperty_WaveType(this ISourceWave sourcewaveIntf, SCH.TWaveType argValue)
        {
            int argValue_COM = (int)argValue;
            sourcewaveIntf.SetProperty_WaveType(argValue_COM);
        }

        /// <summary>
        /// The copy is narrowed to IPlottedWave, not ISourceWave, so a plotted wave can be made
        /// from a source wave.
        /// </summary>
        public static IPlottedWave MakeCopy(this ISourceWave sourcewaveIntf)
        {
            object dispatchResult = sourcewaveIntf.Internal_MakeCopy();
            return dispatchResult as SCH.IPlottedWave;
        }

        public static ISourceWave Replicate(this ISourceWave sourcewaveIntf)
        {
            object dispatchResult = sourcewaveIntf.Internal_Replicate();
            return dispatchResult as SCH.ISourceWave;
        }

        /// <summary>
        /// The wave is widened to object, and argFFTLength goes by ref straight through, so the
        /// caller sees any length the wave writes back.
        /// </summary>
        public static void MakeFFTWave(this ISourceWave sourcewaveIntf, SCH.ISourceWave argWave, ref int argFFTLength)
        {
            object argWave_COM = (object)argWave;
            sourcewaveIntf.MakeFFTWave(argWave_COM, ref argFFTLength);
        }
    }
}
