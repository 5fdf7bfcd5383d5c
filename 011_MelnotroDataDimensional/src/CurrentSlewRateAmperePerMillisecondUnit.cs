/*
 * Describes the ampere-per-millisecond slew-rate unit through constant overrides of DimUnit,
 * expressed against ampere per second. The private constructor means it is reached only through
 * the static Instance.
 */
namespace Melnotro.Data.Dimensional
{
	internal class CurrentSlewRateAmperePerMillisecondUnit : DimUnit
	{
		private CurrentSlewRateAmperePerMillisecondUnit() { }

		public override string Name => "AmperePerMillisecond";

		/// <summary>
		/// Id builds a new DimUnitId on each read; UnitId 3 matches the power of ten in Scale, as
		/// 6, 9 and 12 do for the micro-, nano- and picosecond units.
		/// </summary>
		public override DimUnitId Id => new DimUnitId()
		{
			Dimension = Melnotro.Data.Dimensional.Dimension.CurrentSlewRate,
			UnitId = 3
		};

		public override System.Type ValueType => typeof(CurrentSlewRateAmperePerMillisecondValue);

		public override UnitSystem System => UnitSystem.SI;

		public override Dimension Dimension => Melnotro.Data.Dimensional.Dimension.CurrentSlewRate;

		public override bool IsStandard => false;

		public override string Designator => "A/ms";

		public override string[] DesPatterns => new string[] { "||A/ms" };

		public override IDimUnit BaseUnit => CurrentSlewRateAmperePerSecondUnit.Instance;

		/// <summary>
		/// With zero offset the factor is purely multiplicative: 2 A/ms equals 2,000 A/s.
		/// </summary>
		public override decimal Scale => 1000;

		public override decimal Offset => 0.0M;

		public override int DefaultOrdering => 103;

        /// <summary>
        /// Only the exact InvariantCulture object returns Designator unlocalized; null falls back
        /// to DimPreferences.ActualCurrentCulture for the resource lookup.
        /// </summary>
        public override string GetDisplayDesignator(global::System.Globalization.CultureInfo cultureInfo = null) =>
            ReferenceEquals(cultureInfo, global::System.Globalization.CultureInfo.InvariantCulture) ? Designator : cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_CurrentSlewRate_Units_AmperePerMillisecond_DisplayDesignator", DimPreferences.ActualCurrentCulture) : ResourceManager.GetString("DimensionalUnits_Dimensions_CurrentSlewRate_Units_AmperePerMillisecond_DisplayDesignator", cultureInfo);

        public static readonly CurrentSlewRateAmperePerMillisecondUnit Instance = new CurrentSlewRateAmperePerMillisecondUnit();
    }
}
