/*
 * Links a measurement cursor to a plotted wave. The getter narrows the wave to IPlottedWave or
 * null, and the setter widens it to object.
 */
namespace SCH
{
    public static class IMeasurementCursorHelper
    {
        public static IPlottedWave GetProperty_WaveInterface(this IMeasurementCursor measurementcursorIntf)
        {
            object dispatchResult = measurementcursorIntf.Internal_GetProperty_WaveInterface();
            return dispatchResult as SCH.IPlottedWave;
        }

        public static void SetProperty_WaveInterface(this IMeasurementCursor measurementcursorIntf, SCH.IPlottedWave argValue)
        {
            object argValue_COM = (object)argValue;
            measurementcursorIntf.SetProperty_WaveInterface(argValue_COM);
        }

        /// <summary>
        /// The given wave goes along with the copy request, and the result is narrowed to
        /// IMeasurementCursor. A null wave is forwarded as null.
        /// </summary>
        public static IMeasurementCursor Replicate(this IMeasurementCursor measurementcursorIntf, SCH.IPlottedWave argWave)
        {
            object argWave_COM = (object)argWave;
            object dispatchResult = measurementcursorIntf.Internal_Replicate(argWave_COM);
            return dispatchResult as SCH.IMeasurementCursor;
        }
    }
}
