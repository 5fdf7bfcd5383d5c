/*
 * Describes byte per second as a data transfer rate unit eight times bit per second. It also acts
 * as the base for the kilobyte and megabyte per second units.
 */
namespace Melnotro.Data.Dimensional
{
	internal class DataTransferRateBytePerSecondUnit : DimUnit
	{
		private DataTransferRateBytePerSecondUnit() { }

		public override string Name => "BytePerSecond";

		/// <summary>
		/// Byte-based units use UnitId 100 plus the decimal exponent (100, 103, 106), keeping them
		/// apart from the bit-based ids 0 to 12; DefaultOrdering follows the same scheme from 200.
		/// </summary>
		public override DimUnitId Id => new DimUnitId()
		{
			Dimension = Melnotro.Data.Dimensional.Dimension.DataTransferRate,
			UnitId = 100
		};

		public override System.Type ValueType => typeof(DataTransferRateBytePerSecondValue);

		public override UnitSystem System => UnitSystem.SI;

		public override Dimension Dimension => Melnotro.Data.Dimensional.Dimension.DataTransferRate;

		public override bool IsStandard => false;

		public override string Designator => "B/s";

		public override string[] DesPatterns => new string[] { "||B/s" };

		public override IDimUnit BaseUnit => DataTransferRateBitPerSecondUnit.Instance;

		/// <summary>
		/// One B/s is 8 bit/s, so 125 B/s matches 1,000 bit/s.
		/// </summary>
		public override decimal Scale => new decimal(8);

		public override decimal Offset => 0.0M;

		public override int DefaultOrdering => 200;

        public override string GetDisplayDesignator(global::System.Globalization.CultureInfo cultureInfo = null) =>
            ReferenceEquals(cultureInfo, global::System.Globalization.CultureInfo.InvariantCulture) ? Designator : cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_DataTransferRate_Units_BytePerSecond_DisplayDesignator", DimPreferences.ActualCurrentCulture) : ResourceManager.GetString("DimensionalUnits_Dimensions_DataTransferRate_Units_BytePerSecond_DisplayDesignator", cultureInfo);

        public static readonly DataTransferRateBytePerSecondUnit Instance = new DataTransferRateBytePerSecondUnit();
    }
}
