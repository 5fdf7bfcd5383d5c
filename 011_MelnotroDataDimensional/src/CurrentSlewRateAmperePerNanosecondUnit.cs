/*
 * Supplies the metadata for the ampere-per-nanosecond unit of current slew rate: identity,
 * designator, designator patterns, and a scale of ten to the ninth over ampere per second.
 */
namespace Melnotro.Data.Dimensional
{
	internal class CurrentSlewRateAmperePerNanosecondUnit : DimUnit
	{
		private CurrentSlewRateAmperePerNanosecondUnit() { }

		public override string Name => "AmperePerNanosecond";

		public override DimUnitId Id => new DimUnitId()
		{
			Dimension = Melnotro.Data.Dimensional.Dimension.CurrentSlewRate,
			UnitId = 9
		};

		public override System.Type ValueType => typeof(CurrentSlewRateAmperePerNanosecondValue);

		public override UnitSystem System => UnitSystem.SI;

		public override Dimension Dimension => Melnotro.Data.Dimensional.Dimension.CurrentSlewRate;

		public override bool IsStandard => false;

		public override string Designator => "A/ns";

		public override string[] DesPatterns => new string[] { "||A/ns" };

		public override IDimUnit BaseUnit => CurrentSlewRateAmperePerSecondUnit.Instance;

		/// <summary>
		/// 1 A/ns equals 1,000,000,000 A/s, so 0.002 A/ns is 2,000,000 A/s; decimal holds these
		/// factors exactly.
		/// </summary>
		public override decimal Scale => 1000000000;

		public override decimal Offset => 0.0M;

		public override int DefaultOrdering => 109;

        /// <summary>
        /// A CultureInfo equal to the invariant culture but a different object misses the reference
        /// check and goes to the resource lookup instead of returning Designator.
        /// </summary>
        public override string GetDisplayDesignator(global::System.Globalization.CultureInfo cultureInfo = null) =>
            ReferenceEquals(cultureInfo, global::System.Globalization.CultureInfo.InvariantCulture) ? Designator : cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_CurrentSlewRate_Units_AmperePerNanosecond_DisplayDesignator", DimPreferences.ActualCurrentCulture) : ResourceManager.GetString("DimensionalUnits_Dimensions_CurrentSlewRate_Units_AmperePerNanosecond_DisplayDesignator", cultureInfo);

        /// <summary>
        /// The only instance; the private constructor stops any other from being made.
        /// </summary>
        public static readonly CurrentSlewRateAmperePerNanosecondUnit Instance = new CurrentSlewRateAmperePerNanosecondUnit();
    }
}
