/*
 * Gives measurement cursors a typed wave getter and setter, plus Replicate, which passes in the
 * wave for the copy and as-casts the result to IMeasurementCursor.
 */
namespace SCH
{
	public static class IMeasurementCursorHelper
	{
		public static IPlottedWave GetProperty_WaveInterface
		(
			this IMeasurementCursor measurementcursorIntf
		) 
		{
			return (measurementcursorIntf.Internal_GetProperty_WaveInterface() as IPlottedWave);
		}

		public static void SetProperty_WaveInterface
		(
			this IMeasurementCursor measurementcursorIntf,
			IPlottedWave argValue
		) 
		{
			measurementcursorIntf.SetProperty_WaveInterface(argValue); 
		}

		public static IMeasurementCursor Replicate
		(
			this IMeasurementCursor measurementcursorIntf,
			IPlottedWave argWave
		) 
		{
			return (measurementcursorIntf.Internal_Replicate(argWave) as IMeasurementCursor);
		}
	}
}
