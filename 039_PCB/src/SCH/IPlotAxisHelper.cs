/*
 * Lets callers work with the waves on a plot axis through typed IPlottedWave arguments. Each wave
 * is widened to object, and int, bool and string results are returned as the axis gives them. The
 * copy is narrowed back to IPlotAxis.
 */
namespace SCH
{
    public static class IPlotAxisHelper
    {
        public static IPlottedWave GetProperty_WaveInterface(this IPlotAxis plotaxisIntf, int argIndex)
        {
            object dispatchResult = plotaxisIntf.Internal_GetProperty_WaveInterface(argIndex);
            return dispatchResult as SCH.IPlottedWave;
        }

        /// <summary>
        /// AddWave and AddWave_1 differ only in argRescaleFlag, and InsertWave and InsertWave_1
        /// pair the same way. Both versions return or take the same kinds of values.
        /// </summary>
        public static int AddWave(this IPlotAxis plotaxisIntf, SCH.IPlottedWave argWave)
        {
            object argWave_COM = (object)argWave;
            int dispatchResult = plotaxisIntf.AddWave(argWave_COM);
            return (int)dispatchResult;
        }

        public static void InsertWave(this IPlotAxis plotaxisIntf, int argWaveIndex, SCH.IPlottedWave argWave)
        {
            object argWave_COM = (object)argWave;
            plotaxisIntf.InsertWave(argWaveIndex, argWave_COM);
        }

        /// <summary>
        /// The index comes straight from the axis. What it returns for a wave it does not hold is
        /// up to IPlotAxis.
        /// </summary>
        public static int IndexOfWave(this IPlotAxis plotaxisIntf, SCH.IPlottedWave argWave)
        {
            object argWave_COM = (object)argWave;
            int dispatchResult = plotaxisIntf.IndexOfWave(argWave_COM);
            return (int)dispatchResult;
        }

        public static int AddWave_1(this IPlotAxis plotaxisIntf, SCH.IPlottedWave argWave, bool argRescaleFlag)
        {
            object argWave_COM = (object)argWave;
            int dispatchResult = plotaxisIntf.AddWave_1(argWave_COM, argRescaleFlag);
            return (int)dispatchResult;
        }

        public static void InsertWave_1(this IPlotAxis plotaxisIntf, int argWaveIndex, SCH.IPlottedWave argWave, bool argRescaleFlag)
        {
            object argWave_COM = (object)argWave;
            plotaxisIntf.InsertWave_1(argWaveIndex, argWave_COM, argRescaleFlag);
        }

        /// <summary>
        /// The bool result is returned unchanged.
        /// </summary>
        public static bool RemoveWaveIfOwned(this IPlotAxis plotaxisIntf, SCH.IPlottedWave argWave)
        {
            object argWave_COM = (object)argWave;
            bool dispatchResult = plotaxisIntf.RemoveWaveIfOwned(argWave_COM);
            return (bool)dispatchResult;
        }

        public static IPlotAxis Replicate(this IPlotAxis plotaxisIntf)
        {
            object dispatchResult = plotaxisIntf.Internal_Replicate();
            return dispatchResult as SCH.IPlotAxis;
        }

        /// <summary>
        /// The flag and wave are both forwarded. The axis builds the string, and the (string) cast
        /// on it is an identity conversion.
        /// </summary>
        public static string GetLabelString(this IPlotAxis plotaxisIntf, bool argShowWavesFlag, SCH.IPlottedWave argWave)
        {
            object argWave_COM = (object)argWave;
            string dispatchResult = plotaxisIntf.GetLabelString(argShowWavesFlag, argWave_COM);
            return (string)dispatchResult;
        }

        public static string GetUnitsString(this IPlotAxis plotaxisIntf, SCH.IPlottedWave argWave)
        {
            object argWave_COM = (object)argWave;
            string dispatchResult = plotaxisIntf.GetUnitsString(argWave_COM);
            return (string)dispatchResult;
        }
    }
}
