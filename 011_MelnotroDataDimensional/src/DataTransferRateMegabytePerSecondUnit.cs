/*
 * Defines megabyte per second on top of byte per second rather than directly on bit per second,
 * with a factor of one million and no offset.
 */
namespace Melnotro.Data.Dimensional
{
	internal class DataTransferRateMegabytePerSecondUnit : DimUnit
	{
		private DataTransferRateMegabytePerSecondUnit() { }

		public override string Name => "MegabytePerSecond";

		/// <summary>
		/// The byte family numbers ids from 100, so 106 here sits next to 103 for kilobyte;
		/// DefaultOrdering 206 follows the same pattern from 200.
		/// </summary>
		public override DimUnitId Id => new DimUnitId()
		{
			Dimension = Melnotro.Data.Dimensional.Dimension.DataTransferRate,
			UnitId = 106
		};

		public override System.Type ValueType => typeof(DataTransferRateMegabytePerSecondValue);

		public override UnitSystem System => UnitSystem.SI;

		public override Dimension Dimension => Melnotro.Data.Dimensional.Dimension.DataTransferRate;

		public override bool IsStandard => false;

		public override string Designator => "MB/s";

		public override string[] DesPatterns => new string[] { "||MB/s" };

		public override IDimUnit BaseUnit => DataTransferRateBytePerSecondUnit.Instance;

		/// <summary>
		/// 3 MB/s is 3,000,000 B/s, which at 8 bits per byte is 24,000,000 bit/s.
		/// </summary>
		public override decimal Scale => 1000000;

		public override decimal Offset => 0.0M;

		public override int DefaultOrdering => 206;

        /// <summary>
        /// Null culture resolves through DimPreferences.ActualCurrentCulture rather than being
        /// passed to ResourceManager.
        /// </summary>
        public override string GetDisplayDesignator(global::System.Globalization.CultureInfo cultureInfo = null) =>
            ReferenceEquals(cultureInfo, global::System.Globalization.CultureInfo.InvariantCulture) ? Designator : cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_DataTransferRate_Units_MegabytePerSecond_DisplayDesignator", DimPreferences.ActualCurrentCulture) : ResourceManager.GetString("DimensionalUnits_Dimensions_DataTransferRate_Units_MegabytePerSecond_DisplayDesignator", cultureInfo);

        public static readonly DataTransferRateMegabytePerSecondUnit Instance = new DataTransferRateMegabytePerSecondUnit();
    }
}
