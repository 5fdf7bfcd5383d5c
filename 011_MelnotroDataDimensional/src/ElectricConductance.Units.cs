/*
 * Defines one object each for six decimal-prefixed conductance units, from femto to tera, and ties
 * every one to the siemens as its base unit. In each class three numbers move together. The UnitId
 * in the Id is the power of ten in Scale, and DefaultOrdering is 100 plus that power, so
 * picosiemens has -12, 10^-12 and 88. Display designators come from string resources keyed by
 * dimension and unit name. The invariant culture instead gets the fixed Designator text.
 */
#nullable enable


namespace Melnotro.Data.Dimensional
{
	/// <summary>
	/// Picosiemens, where 5 pS is 5 × 10^-12 S; its Scale is stated against the siemens named in
	/// BaseUnit.
	/// </summary>
	internal class ElectricConductancePicosiemensUnit : DimUnit
	{
		/// <summary>
		/// The private constructor and the static readonly Instance leave exactly one object of
		/// this class, so every reference to the unit is the same object.
		/// </summary>
		private ElectricConductancePicosiemensUnit() {}

		public static readonly ElectricConductancePicosiemensUnit Instance = new ElectricConductancePicosiemensUnit();

		public override string Name => "Picosiemens";

		/// <summary>
		/// UnitId -12 is the exponent of Scale below. A new DimUnitId is built on every read, so
		/// callers never share one id object through this getter.
		/// </summary>
		public override DimUnitId Id => new DimUnitId() { Dimension = Dimension.ElectricConductance, UnitId = -12 };

		public override System.Type ValueType => typeof(ElectricConductancePicosiemensValue);

		public override UnitSystem System => UnitSystem.SI;

		public override Dimension Dimension => Dimension.ElectricConductance;

		public override bool IsStandard => false;

		public override string Designator => "pS";

		/// <summary>
		/// A new array is allocated on each read, so a caller that changes an element does not
		/// alter what the next caller sees.
		/// </summary>
		public override string[] DesPatterns => new string[] { "||pS" };

		public override IDimUnit? BaseUnit => ElectricConductanceSiemensUnit.Instance;

		/// <summary>
		/// Written as a decimal literal with twelve places, 10^-12 is held exactly, with no binary
		/// rounding.
		/// </summary>
		public override decimal Scale => 0.000000000001M;
		public override decimal Offset => 0.0M;

		/// <summary>
		/// 88 is 100 + (-12), the rule every unit in this document follows, so ordering values grow
		/// with magnitude: femto 85, pico 88, then kilo 103 up to tera 112.
		/// </summary>
		public override int DefaultOrdering => 88;

		/// <summary>
		/// Gets a display designator for this unit.
		/// </summary>
		/// <param name="cultureInfo">The culture for which to return a designator. If null,
		/// use CultureInfo.CurrentCulture. To use the invariant culture, use
		/// CultureInfo.InvariantCulture.</param>
		public override string GetDisplayDesignator(System.Globalization.CultureInfo cultureInfo = null)
		{
			// CultureInfo does not overload ==, so this compares references. Only the
			// InvariantCulture instance itself gets the fixed Designator without a resource
			// lookup, and any other culture object goes on to the lookups below.
			if (cultureInfo == global::System.Globalization.CultureInfo.InvariantCulture) return Designator;
			// With no culture given, the lookup uses DimPreferences.ActualCurrentCulture.
			if (cultureInfo == null) return ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricConductance_Units_Picosiemens_DisplayDesignator", DimPreferences.ActualCurrentCulture);
			return ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricConductance_Units_Picosiemens_DisplayDesignator", cultureInfo);
		}
	}

	/// <summary>
	/// Femtosiemens, 10^-15 S, is the smallest unit in this file and has the lowest
	/// DefaultOrdering, 85.
	/// </summary>
	internal class ElectricConductanceFemtosiemensUnit : DimUnit
	{
		private ElectricConductanceFemtosiemensUnit() {}

		public static readonly ElectricConductanceFemtosiemensUnit Instance = new ElectricConductanceFemtosiemensUnit();

		public override string Name => "Femtosiemens";

		public override DimUnitId Id => new DimUnitId() { Dimension = Dimension.ElectricConductance, UnitId = -15 };

		public override System.Type ValueType => typeof(ElectricConductanceFemtosiemensValue);

		public override UnitSystem System => UnitSystem.SI;

		public override Dimension Dimension => Dimension.ElectricConductance;

		public override bool IsStandard => false;

		public override string Designator => "fS";

		public override string[] DesPatterns => new string[] { "||fS" };

		public override IDimUnit? BaseUnit => ElectricConductanceSiemensUnit.Instance;

		/// <summary>
		/// Fifteen decimal places, which decimal keeps exact; 3 fS is 3 × 10^-15 S.
		/// </summary>
		public override decimal Scale => 0.000000000000001M;
		public override decimal Offset => 0.0M;

		public override int DefaultOrdering => 85;

		/// <summary>
		/// Gets a display designator for this unit.
		/// </summary>
		/// <param name="cultureInfo">The culture for which to return a designator. If null,
		/// use CultureInfo.CurrentCulture. To use the invariant culture, use
		/// CultureInfo.InvariantCulture.</param>
		public override string GetDisplayDesignator(System.Globalization.CultureInfo cultureInfo = null)
		{
			if (cultureInfo == global::System.Globalization.CultureInfo.InvariantCulture) return Designator;
			if (cultureInfo == null) return ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricConductance_Units_Femtosiemens_DisplayDesignator", DimPreferences.ActualCurrentCulture);
			return ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricConductance_Units_Femtosiemens_DisplayDesignator", cultureInfo);
		}
	}

	/// <summary>
	/// Kilosiemens, 10^3 S, with UnitId 3 and DefaultOrdering 103 under the same power-of-ten rule.
	/// </summary>
	internal class ElectricConductanceKilosiemensUnit : DimUnit
	{
		private ElectricConductanceKilosiemensUnit() {}

		public static readonly ElectricConductanceKilosiemensUnit Instance = new ElectricConductanceKilosiemensUnit();

		public override string Name => "Kilosiemens";

		public override DimUnitId Id => new DimUnitId() { Dimension = Dimension.ElectricConductance, UnitId = 3 };

		public override System.Type ValueType => typeof(ElectricConductanceKilosiemensValue);

		public override UnitSystem System => UnitSystem.SI;

		public override Dimension Dimension => Dimension.ElectricConductance;

		public override bool IsStandard => false;

		public override string Designator => "kS";

		public override string[] DesPatterns => new string[] { "||kS" };

		public override IDimUnit? BaseUnit => ElectricConductanceSiemensUnit.Instance;

		/// <summary>
		/// 1000 is an int literal, converted implicitly and exactly to decimal.
		/// </summary>
		public override decimal Scale => 1000;
		public override decimal Offset => 0.0M;

		public override int DefaultOrdering => 103;

		/// <summary>
		/// Gets a display designator for this unit.
		/// </summary>
		/// <param name="cultureInfo">The culture for which to return a designator. If null,
		/// use CultureInfo.CurrentCulture. To use the invariant culture, use
		/// CultureInfo.InvariantCulture.</param>
		public override string GetDisplayDesignator(System.Globalization.CultureInfo cultureInfo = null)
		{
			if (cultureInfo == global::System.Globalization.CultureInfo.InvariantCulture) return Designator;
			if (cultureInfo == null) return ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricConductance_Units_Kilosiemens_DisplayDesignator", DimPreferences.ActualCurrentCulture);
			return ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricConductance_Units_Kilosiemens_DisplayDesignator", cultureInfo);
		}
	}

	/// <summary>
	/// Megasiemens uses a capital M, the SI mega prefix, in both Designator and DesPatterns; the
	/// lower-case m is the milli prefix.
	/// </summary>
	internal class ElectricConductanceMegasiemensUnit : DimUnit
	{
		private ElectricConductanceMegasiemensUnit() {}

		public static readonly ElectricConductanceMegasiemensUnit Instance = new ElectricConductanceMegasiemensUnit();

		public override string Name => "Megasiemens";

		public override DimUnitId Id => new DimUnitId() { Dimension = Dimension.ElectricConductance, UnitId = 6 };

		public override System.Type ValueType => typeof(ElectricConductanceMegasiemensValue);

		public override UnitSystem System => UnitSystem.SI;

		public override Dimension Dimension => Dimension.ElectricConductance;

		public override bool IsStandard => false;

		public override string Designator => "MS";

		public override string[] DesPatterns => new string[] { "||MS" };

		public override IDimUnit? BaseUnit => ElectricConductanceSiemensUnit.Instance;

		/// <summary>
		/// 2 MS is 2 × 10^6 S; the int literal converts to decimal without loss.
		/// </summary>
		public override decimal Scale => 1000000;
		public override decimal Offset => 0.0M;

		public override int DefaultOrdering => 106;

		/// <summary>
		/// Gets a display designator for this unit.
		/// </summary>
		/// <param name="cultureInfo">The culture for which to return a designator. If null,
		/// use CultureInfo.CurrentCulture. To use the invariant culture, use
		/// CultureInfo.InvariantCulture.</param>
		public override string GetDisplayDesignator(System.Globalization.CultureInfo cultureInfo = null)
		{
			if (cultureInfo == global::System.Globalization.CultureInfo.InvariantCulture) return Designator;
			if (cultureInfo == null) return ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricConductance_Units_Megasiemens_DisplayDesignator", DimPreferences.ActualCurrentCulture);
			return ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricConductance_Units_Megasiemens_DisplayDesignator", cultureInfo);
		}
	}

	/// <summary>
	/// Gigasiemens, 10^9 S, with UnitId 9 and DefaultOrdering 109.
	/// </summary>
	internal class ElectricConductanceGigasiemensUnit : DimUnit
	{
		private ElectricConductanceGigasiemensUnit() {}

		public static readonly ElectricConductanceGigasiemensUnit Instance = new ElectricConductanceGigasiemensUnit();

		public override string Name => "Gigasiemens";

		public override DimUnitId Id => new DimUnitId() { Dimension = Dimension.ElectricConductance, UnitId = 9 };

		public override System.Type ValueType => typeof(ElectricConductanceGigasiemensValue);

		public override UnitSystem System => UnitSystem.SI;

		public override Dimension Dimension => Dimension.ElectricConductance;

		public override bool IsStandard => false;

		public override string Designator => "GS";

		public override string[] DesPatterns => new string[] { "||GS" };

		public override IDimUnit? BaseUnit => ElectricConductanceSiemensUnit.Instance;

		/// <summary>
		/// 1000000000 still fits in an int literal before the conversion to decimal.
		/// </summary>
		public override decimal Scale => 1000000000;
		public override decimal Offset => 0.0M;

		public override int DefaultOrdering => 109;

		/// <summary>
		/// Gets a display designator for this unit.
		/// </summary>
		/// <param name="cultureInfo">The culture for which to return a designator. If null,
		/// use CultureInfo.CurrentCulture. To use the invariant culture, use
		/// CultureInfo.InvariantCulture.</param>
		public override string GetDisplayDesignator(System.Globalization.CultureInfo cultureInfo = null)
		{
			if (cultureInfo == global::System.Globalization.CultureInfo.InvariantCulture) return Designator;
			if (cultureInfo == null) return ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricConductance_Units_Gigasiemens_DisplayDesignator", DimPreferences.ActualCurrentCulture);
			return ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricConductance_Units_Gigasiemens_DisplayDesignator", cultureInfo);
		}
	}

	/// <summary>
	/// Terasiemens is the largest unit in this file: 10^12 S, UnitId 12, DefaultOrdering 112.
	/// </summary>
	internal class ElectricConductanceTerasiemensUnit : DimUnit
	{
		private ElectricConductanceTerasiemensUnit() {}

		public static readonly ElectricConductanceTerasiemensUnit Instance = new ElectricConductanceTerasiemensUnit();

		public override string Name => "Terasiemens";

		public override DimUnitId Id => new DimUnitId() { Dimension = Dimension.ElectricConductance, UnitId = 12 };

		public override System.Type ValueType => typeof(ElectricConductanceTerasiemensValue);

		public override UnitSystem System => UnitSystem.SI;

		public override Dimension Dimension => Dimension.ElectricConductance;

		public override bool IsStandard => false;

		public override string Designator => "TS";

		public override string[] DesPatterns => new string[] { "||TS" };

		public override IDimUnit? BaseUnit => ElectricConductanceSiemensUnit.Instance;

		/// <summary>
		/// 1000000000000 exceeds the int range, so this literal is a long, which also converts
		/// exactly to decimal.
		/// </summary>
		public override decimal Scale => 1000000000000;
		public override decimal Offset => 0.0M;

		public override int DefaultOrdering => 112;

		/// <summary>
		/// Gets a display designator for this unit.
		/// </summary>
		/// <param name="cultureInfo">The culture for which to return a designator. If null,
		/// use CultureInfo.CurrentCulture. To use the invariant culture, use
		/// CultureInfo.InvariantCulture.</param>
		public override string GetDisplayDesignator(System.Globalization.CultureInfo cultureInfo = null)
		{
			if (cultureInfo == global::System.Globalization.CultureInfo.InvariantCulture) return Designator;
			if (cultureInfo == null) return ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricConductance_Units_Terasiemens_DisplayDesignator", DimPreferences.ActualCurrentCulture);
			return ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricConductance_Units_Terasiemens_DisplayDesignator", cultureInfo);
		}
	}
}
