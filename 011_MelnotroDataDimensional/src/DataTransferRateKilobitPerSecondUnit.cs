/*
 * Holds the metadata for kilobit per second, a data transfer rate unit defined as 1,000 bit per
 * second through a zero-offset scale on the standard bit unit.
 */
namespace Melnotro.Data.Dimensional
{
	internal class DataTransferRateKilobitPerSecondUnit : DimUnit
	{
		private DataTransferRateKilobitPerSecondUnit() { }

		public override string Name => "KilobitPerSecond";

		public override DimUnitId Id => new DimUnitId()
		{
			Dimension = Melnotro.Data.Dimensional.Dimension.DataTransferRate,
			UnitId = 3
		};

		public override System.Type ValueType => typeof(DataTransferRateKilobitPerSecondValue);

		public override UnitSystem System => UnitSystem.SI;

		public override Dimension Dimension => Melnotro.Data.Dimensional.Dimension.DataTransferRate;

		public override bool IsStandard => false;

		public override string Designator => "kbit/s";

		public override string[] DesPatterns => new string[] { "||kbit/s" };

		public override IDimUnit BaseUnit => DataTransferRateBitPerSecondUnit.Instance;

		/// <summary>
		/// 3 kbit/s is 3,000 bit/s; UnitId 3 and DefaultOrdering 103 carry the same exponent, one
		/// step below megabit (6, 106).
		/// </summary>
		public override decimal Scale => 1000;

		public override decimal Offset => 0.0M;

		public override int DefaultOrdering => 103;

        /// <summary>
        /// The invariant culture is checked by reference before null, so passing it never touches
        /// the resources; null and other cultures both read the same key.
        /// </summary>
        public override string GetDisplayDesignator(global::System.Globalization.CultureInfo cultureInfo = null) =>
            ReferenceEquals(cultureInfo, global::System.Globalization.CultureInfo.InvariantCulture) ? Designator : cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_DataTransferRate_Units_KilobitPerSecond_DisplayDesignator", DimPreferences.ActualCurrentCulture) : ResourceManager.GetString("DimensionalUnits_Dimensions_DataTransferRate_Units_KilobitPerSecond_DisplayDesignator", cultureInfo);

        public static readonly DataTransferRateKilobitPerSecondUnit Instance = new DataTransferRateKilobitPerSecondUnit();
    }
}
