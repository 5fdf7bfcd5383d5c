/*
 * Keeps a settable static tolerance and an int-to-double conversion through InternalMeasure.
 */
namespace Melnotro.Ipc2581.Engine
{
	public static class Constants
	{
		static double epsilon = 10d;
		public static double Epsilon { get => epsilon; set => epsilon = value; }

		public static double MelnotroOutput(this int value) => (double)new InternalMeasure(value);
	}
}
