/*
 * Holds one set of export settings: IPC-2581 revision, unit system, decimal precision and a Wise
 * support flag. The values are set only by the constructor, and the defaults are revision B,
 * metric, 6 digits and no Wise.
 */
using Melnotro.Ipc2581;

namespace Melnotro.Ipc2581.Configuration
{
	public class Configuration
	{
		public Configuration(IPC2581Version version, EDimensionStyle dimensionStyle, int precision, bool isWiseSupport)
		{
			Version = version;
			MeasurementSystem = dimensionStyle;
			FloatingPointPrecision = precision;
			IsWiseSupport = isWiseSupport;
		}

		/// <summary>
		/// Each read builds a fresh instance.
		/// </summary>
		public static Configuration Defaults { get { return new Configuration(IPC2581Version.B, EDimensionStyle.Metric, 6, false); } }

		public IPC2581Version Version { get; private  set; }
		public EDimensionStyle MeasurementSystem { get; private set; }
		public int FloatingPointPrecision { get; private set; }
		public bool IsWiseSupport { get; private set; }

		public enum IPC2581Version
		{
			B,
			A
		}
	}

}
