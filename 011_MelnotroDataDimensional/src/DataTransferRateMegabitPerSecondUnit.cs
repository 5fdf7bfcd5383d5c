/*
 * Specifies megabit per second as a data transfer rate unit worth one million bit per second. It
 * is exposed as one static Instance whose members are all read-only getters.
 */
namespace Melnotro.Data.Dimensional
{
	internal class DataTransferRateMegabitPerSecondUnit : DimUnit
	{
		private DataTransferRateMegabitPerSecondUnit() { }

		public override string Name => "MegabitPerSecond";

		public override DimUnitId Id => new DimUnitId()
		{
			Dimension = Melnotro.Data.Dimensional.Dimension.DataTransferRate,
			UnitId = 6
		};

		public override System.Type ValueType => typeof(DataTransferRateMegabitPerSecondValue);

		public override UnitSystem System => UnitSystem.SI;

		public override Dimension Dimension => Melnotro.Data.Dimensional.Dimension.DataTransferRate;

		public override bool IsStandard => false;

		public override string Designator => "Mbit/s";

		public override string[] DesPatterns => new string[] { "||Mbit/s" };

		public override IDimUnit BaseUnit => DataTransferRateBitPerSecondUnit.Instance;

		/// <summary>
		/// 4 Mbit/s equals 4,000,000 bit/s; with Offset 0 no shift is involved, and UnitId 6 with
		/// DefaultOrdering 106 mirror the exponent.
		/// </summary>
		public override decimal Scale => 1000000;

		public override decimal Offset => 0.0M;

		public override int DefaultOrdering => 106;

        /// <summary>
        /// Three branches: the invariant culture object returns Designator, null reads the resource
        /// in DimPreferences.ActualCurrentCulture, and any other culture reads it in that culture.
        /// </summary>
        public override string GetDisplayDesignator(global::System.Globalization.CultureInfo cultureInfo = null) =>
            ReferenceEquals(cultureInfo, global::System.Globalization.CultureInfo.InvariantCulture) ? Designator : cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_DataTransferRate_Units_MegabitPerSecond_DisplayDesignator", DimPreferences.ActualCurrentCulture) : ResourceManager.GetString("DimensionalUnits_Dimensions_DataTransferRate_Units_MegabitPerSecond_DisplayDesignator", cultureInfo);

        public static readonly DataTransferRateMegabitPerSecondUnit Instance = new DataTransferRateMegabitPerSecondUnit();
    }
}
