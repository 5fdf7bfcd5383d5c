/*
 * Provides the gigabit-per-second data transfer rate unit as a singleton. Its fixed properties
 * place it at ten to the ninth bit per second with no offset.
 */
namespace Melnotro.Data.Dimensional
{
	internal class DataTransferRateGigabitPerSecondUnit : DimUnit
	{
		private DataTransferRateGigabitPerSecondUnit() { }

		public override string Name => "GigabitPerSecond";

		public override DimUnitId Id => new DimUnitId()
		{
			Dimension = Melnotro.Data.Dimensional.Dimension.DataTransferRate,
			UnitId = 9
		};

		public override System.Type ValueType => typeof(DataTransferRateGigabitPerSecondValue);

		public override UnitSystem System => UnitSystem.SI;

		public override Dimension Dimension => Melnotro.Data.Dimensional.Dimension.DataTransferRate;

		public override bool IsStandard => false;

		public override string Designator => "Gbit/s";

		/// <summary>
		/// A new array is created on every read, so a caller changing it does not affect later
		/// reads.
		/// </summary>
		public override string[] DesPatterns => new string[] { "||Gbit/s" };

		public override IDimUnit BaseUnit => DataTransferRateBitPerSecondUnit.Instance;

		/// <summary>
		/// 1 Gbit/s is 1,000,000,000 bit/s; the 9 in UnitId and in DefaultOrdering 109 follows the
		/// exponent.
		/// </summary>
		public override decimal Scale => 1000000000;

		public override decimal Offset => 0.0M;

		public override int DefaultOrdering => 109;

        /// <summary>
        /// An explicitly passed InvariantCulture object bypasses resources and returns Designator;
        /// null uses DimPreferences.ActualCurrentCulture; other cultures are passed straight to
        /// ResourceManager.GetString.
        /// </summary>
        public override string GetDisplayDesignator(global::System.Globalization.CultureInfo cultureInfo = null) =>
            ReferenceEquals(cultureInfo, global::System.Globalization.CultureInfo.InvariantCulture) ? Designator : cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_DataTransferRate_Units_GigabitPerSecond_DisplayDesignator", DimPreferences.ActualCurrentCulture) : ResourceManager.GetString("DimensionalUnits_Dimensions_DataTransferRate_Units_GigabitPerSecond_DisplayDesignator", cultureInfo);

        public static readonly DataTransferRateGigabitPerSecondUnit Instance = new DataTransferRateGigabitPerSecondUnit();
    }
}
