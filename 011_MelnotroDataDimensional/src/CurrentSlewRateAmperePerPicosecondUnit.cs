/*
 * Represents the ampere-per-picosecond current slew rate unit as constant overrides on one shared
 * Instance. Among the slew-rate units here it has the largest scale, and it names ampere per
 * second as its base.
 */
namespace Melnotro.Data.Dimensional
{
	internal class CurrentSlewRateAmperePerPicosecondUnit : DimUnit
	{
		private CurrentSlewRateAmperePerPicosecondUnit() { }

		public override string Name => "AmperePerPicosecond";

		public override DimUnitId Id => new DimUnitId()
		{
			Dimension = Melnotro.Data.Dimensional.Dimension.CurrentSlewRate,
			UnitId = 12
		};

		public override System.Type ValueType => typeof(CurrentSlewRateAmperePerPicosecondValue);

		public override UnitSystem System => UnitSystem.SI;

		public override Dimension Dimension => Melnotro.Data.Dimensional.Dimension.CurrentSlewRate;

		public override bool IsStandard => false;

		public override string Designator => "A/ps";

		public override string[] DesPatterns => new string[] { "||A/ps" };

		public override IDimUnit BaseUnit => CurrentSlewRateAmperePerSecondUnit.Instance;

		/// <summary>
		/// Scale 10^12 with zero offset: 1 A/ps is 1,000,000,000,000 A/s; UnitId 12 and
		/// DefaultOrdering 112 repeat the exponent.
		/// </summary>
		public override decimal Scale => 1000000000000;

		public override decimal Offset => 0.0M;

		public override int DefaultOrdering => 112;

        /// <summary>
        /// Resolves the display text in three ways: raw Designator for the invariant culture
        /// object, the resource for DimPreferences.ActualCurrentCulture when null, else the
        /// resource for the given culture.
        /// </summary>
        public override string GetDisplayDesignator(global::System.Globalization.CultureInfo cultureInfo = null) =>
            ReferenceEquals(cultureInfo, global::System.Globalization.CultureInfo.InvariantCulture) ? Designator : cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_CurrentSlewRate_Units_AmperePerPicosecond_DisplayDesignator", DimPreferences.ActualCurrentCulture) : ResourceManager.GetString("DimensionalUnits_Dimensions_CurrentSlewRate_Units_AmperePerPicosecond_DisplayDesignator", cultureInfo);

        public static readonly CurrentSlewRateAmperePerPicosecondUnit Instance = new CurrentSlewRateAmperePerPicosecondUnit();
    }
}
