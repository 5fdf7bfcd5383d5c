/*
 * Defines the ampere-per-microsecond unit of current slew rate as fixed metadata on a single
 * shared Instance. It is linked to the ampere-per-second base unit by a scale with zero offset.
 */
namespace Melnotro.Data.Dimensional
{
	internal class CurrentSlewRateAmperePerMicrosecondUnit : DimUnit
	{
		private CurrentSlewRateAmperePerMicrosecondUnit() { }

		public override string Name => "AmperePerMicrosecond";

		public override DimUnitId Id => new DimUnitId()
		{
			Dimension = Melnotro.Data.Dimensional.Dimension.CurrentSlewRate,
			UnitId = 6
		};

		public override System.Type ValueType => typeof(CurrentSlewRateAmperePerMicrosecondValue);

		public override UnitSystem System => UnitSystem.SI;

		public override Dimension Dimension => Melnotro.Data.Dimensional.Dimension.CurrentSlewRate;

		public override bool IsStandard => false;

		public override string Designator => "A/us";

		public override string[] DesPatterns => new string[] { "||A/us" };

		public override IDimUnit BaseUnit => CurrentSlewRateAmperePerSecondUnit.Instance;

		/// <summary>
		/// One A/us is 1,000,000 A/s, so 0.5 A/us matches 500,000 A/s; the exponent 6 also appears
		/// in UnitId and in DefaultOrdering 106.
		/// </summary>
		public override decimal Scale => 1000000;

		public override decimal Offset => 0.0M;

		public override int DefaultOrdering => 106;

        /// <summary>
        /// The invariant culture, matched by reference, yields the raw Designator; null looks up
        /// the localized text for DimPreferences.ActualCurrentCulture; any other culture looks it
        /// up for itself.
        /// </summary>
        public override string GetDisplayDesignator(global::System.Globalization.CultureInfo cultureInfo = null) =>
            ReferenceEquals(cultureInfo, global::System.Globalization.CultureInfo.InvariantCulture) ? Designator : cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_CurrentSlewRate_Units_AmperePerMicrosecond_DisplayDesignator", DimPreferences.ActualCurrentCulture) : ResourceManager.GetString("DimensionalUnits_Dimensions_CurrentSlewRate_Units_AmperePerMicrosecond_DisplayDesignator", cultureInfo);

        public static readonly CurrentSlewRateAmperePerMicrosecondUnit Instance = new CurrentSlewRateAmperePerMicrosecondUnit();
    }
}
