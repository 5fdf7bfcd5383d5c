/*
 * Defines kilobyte per second as 1,000 byte per second, which itself is 8 bit per second. This
 * places the unit two BaseUnit links from the standard bit unit.
 */
namespace Melnotro.Data.Dimensional
{
	internal class DataTransferRateKilobytePerSecondUnit : DimUnit
	{
		private DataTransferRateKilobytePerSecondUnit() { }

		public override string Name => "KilobytePerSecond";

		/// <summary>
		/// UnitId 103 is 100 for the byte family plus exponent 3, distinct from kilobit's 3.
		/// </summary>
		public override DimUnitId Id => new DimUnitId()
		{
			Dimension = Melnotro.Data.Dimensional.Dimension.DataTransferRate,
			UnitId = 103
		};

		public override System.Type ValueType => typeof(DataTransferRateKilobytePerSecondValue);

		public override UnitSystem System => UnitSystem.SI;

		public override Dimension Dimension => Melnotro.Data.Dimensional.Dimension.DataTransferRate;

		public override bool IsStandard => false;

		public override string Designator => "kB/s";

		public override string[] DesPatterns => new string[] { "||kB/s" };

		public override IDimUnit BaseUnit => DataTransferRateBytePerSecondUnit.Instance;

		/// <summary>
		/// Scale is relative to B/s, not bit/s: 2 kB/s is 2,000 B/s, that is 16,000 bit/s across
		/// both links.
		/// </summary>
		public override decimal Scale => 1000;

		public override decimal Offset => 0.0M;

		public override int DefaultOrdering => 203;

        /// <summary>
        /// Returns Designator only for the InvariantCulture object itself; otherwise the localized
        /// text comes from ResourceManager.
        /// </summary>
        public override string GetDisplayDesignator(global::System.Globalization.CultureInfo cultureInfo = null) =>
            ReferenceEquals(cultureInfo, global::System.Globalization.CultureInfo.InvariantCulture) ? Designator : cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_DataTransferRate_Units_KilobytePerSecond_DisplayDesignator", DimPreferences.ActualCurrentCulture) : ResourceManager.GetString("DimensionalUnits_Dimensions_DataTransferRate_Units_KilobytePerSecond_DisplayDesignator", cultureInfo);

        public static readonly DataTransferRateKilobytePerSecondUnit Instance = new DataTransferRateKilobytePerSecondUnit();
    }
}
