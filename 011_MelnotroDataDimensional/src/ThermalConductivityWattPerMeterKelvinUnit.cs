/*
 * Defines watt per metre kelvin, the standard thermal conductivity unit. Unlike the other units
 * here, it also lists its composition in base units: kilogram and metre over three seconds and
 * kelvin.
 */
namespace Melnotro.Data.Dimensional
{
	internal class ThermalConductivityWattPerMeterKelvinUnit : DimUnit
	{
		private ThermalConductivityWattPerMeterKelvinUnit() { }

		public override string Name => "WattPerMeterKelvin";

		public override DimUnitId Id => new DimUnitId()
		{
			Dimension = Melnotro.Data.Dimensional.Dimension.ThermalConductivity,
			UnitId = 0
		};

		public override System.Type ValueType => typeof(ThermalConductivityWattPerMeterKelvinValue);

		public override UnitSystem System => UnitSystem.SI;

		public override Dimension Dimension => Melnotro.Data.Dimensional.Dimension.ThermalConductivity;

		public override bool IsStandard => true;

		public override string Designator => "W/(m*K)";

		public override string[] DesPatterns => new string[] { "||W/(m*K)" };

		public override IDimUnit BaseUnit => null;

		/// <summary>
		/// Kilogram times metre over second cubed times kelvin is W/(m*K) in base units, since a
		/// watt is kg*m^2/s^3 and dividing by m*K leaves kg*m/(s^3*K).
		/// </summary>
		private static System.Collections.Generic.List<IDimUnit> numeratorUnits = new global::System.Collections.Generic.List<IDimUnit>() { MassKilogramUnit.Instance, LengthMetreUnit.Instance };

		/// <summary>
		/// The same static list is returned on every read, typed as read-only.
		/// </summary>
		public override System.Collections.Generic.IReadOnlyList<IDimUnit> NumeratorUnits => numeratorUnits;

		/// <summary>
		/// TimeSecondUnit appears three times so that the repeated entries encode the cube of
		/// seconds in the denominator.
		/// </summary>
		private static System.Collections.Generic.List<IDimUnit> denominatorUnits = new global::System.Collections.Generic.List<IDimUnit>() { TimeSecondUnit.Instance, TimeSecondUnit.Instance, TimeSecondUnit.Instance, ThermodynamicTemperatureKelvinUnit.Instance };

		public override System.Collections.Generic.IReadOnlyList<IDimUnit> DenominatorUnits => denominatorUnits;

		public override decimal Scale => 1.0M;

		public override decimal Offset => 0.0M;

		public override int DefaultOrdering => 100;

        public override string GetDisplayDesignator(global::System.Globalization.CultureInfo cultureInfo = null) =>
            ReferenceEquals(cultureInfo, global::System.Globalization.CultureInfo.InvariantCulture) ? Designator : cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_ThermalConductivity_Units_WattPerMeterKelvin_DisplayDesignator", DimPreferences.ActualCurrentCulture) : ResourceManager.GetString("DimensionalUnits_Dimensions_ThermalConductivity_Units_WattPerMeterKelvin_DisplayDesignator", cultureInfo);

        /// <summary>
        /// Declared after both static lists, so by textual initializer order those lists are filled
        /// before this instance exists.
        /// </summary>
        public static readonly ThermalConductivityWattPerMeterKelvinUnit Instance = new ThermalConductivityWattPerMeterKelvinUnit();
    }
}
