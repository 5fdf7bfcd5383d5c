/*
 * Describes watt per centimetre kelvin as a thermal conductivity unit defined against watt per
 * metre kelvin by a plain factor. It overrides no numerator or denominator unit lists of its own.
 */
namespace Melnotro.Data.Dimensional
{
	internal class ThermalConductivityWattPerCentimeterKelvinUnit : DimUnit
	{
		private ThermalConductivityWattPerCentimeterKelvinUnit() { }

		public override string Name => "WattPerCentimeterKelvin";

		/// <summary>
		/// UnitId 1 and DefaultOrdering 101 place it right after the standard unit's 0 and 100.
		/// </summary>
		public override DimUnitId Id => new DimUnitId()
		{
			Dimension = Melnotro.Data.Dimensional.Dimension.ThermalConductivity,
			UnitId = 1
		};

		public override System.Type ValueType => typeof(ThermalConductivityWattPerCentimeterKelvinValue);

		public override UnitSystem System => UnitSystem.SI;

		public override Dimension Dimension => Melnotro.Data.Dimensional.Dimension.ThermalConductivity;

		public override bool IsStandard => false;

		public override string Designator => "W/(cm*K)";

		public override string[] DesPatterns => new string[] { "||W/(cm*K)" };

		public override IDimUnit BaseUnit => ThermalConductivityWattPerMeterKelvinUnit.Instance;

		/// <summary>
		/// Per centimetre is a hundred times per metre: 1 W/(cm*K) equals 100 W/(m*K), so 0.4
		/// W/(cm*K) is 40 W/(m*K).
		/// </summary>
		public override decimal Scale => 100;

		public override decimal Offset => 0.0M;

		public override int DefaultOrdering => 101;

        /// <summary>
        /// Passing the invariant culture object returns the plain Designator W/(cm*K); null or
        /// other cultures read the localized display text.
        /// </summary>
        public override string GetDisplayDesignator(global::System.Globalization.CultureInfo cultureInfo = null) =>
            ReferenceEquals(cultureInfo, global::System.Globalization.CultureInfo.InvariantCulture) ? Designator : cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_ThermalConductivity_Units_WattPerCentimeterKelvin_DisplayDesignator", DimPreferences.ActualCurrentCulture) : ResourceManager.GetString("DimensionalUnits_Dimensions_ThermalConductivity_Units_WattPerCentimeterKelvin_DisplayDesignator", cultureInfo);

        public static readonly ThermalConductivityWattPerCentimeterKelvinUnit Instance = new ThermalConductivityWattPerCentimeterKelvinUnit();
    }
}
