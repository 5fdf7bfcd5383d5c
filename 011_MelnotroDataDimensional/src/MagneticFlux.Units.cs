/*
 * Describes magnetic flux units as single shared objects. The weber has no base unit and instead
 * lists its SI make-up as numerator and denominator units. Eight prefixed units, from femto to
 * giga, each point at the weber as BaseUnit. Each prefixed class sets Scale to a power of ten,
 * uses that exponent as its UnitId and adds it to 100 for DefaultOrdering, so milliweber gets -3,
 * 0.001 and 97. Display designators are looked up in string resources by a key naming the
 * dimension and unit. The invariant culture is the exception and gets the fixed Designator.
 */
#nullable enable

using System.Collections.Generic;

namespace Melnotro.Data.Dimensional
{
	/// <summary>
	/// The weber is the only unit here with IsStandard true and BaseUnit null. The prefixed classes
	/// state their Scale against it, and its own values are Scale 1.0, UnitId 0 and DefaultOrdering
	/// 100.
	/// </summary>
	internal class MagneticFluxWeberUnit : DimUnit
	{
		private MagneticFluxWeberUnit() {}

		/// <summary>
		/// Instance is declared before the static lists below. Static field initializers run in
		/// textual order, so the object exists before the lists are built, and its empty
		/// constructor never reads them.
		/// </summary>
		public static readonly MagneticFluxWeberUnit Instance = new MagneticFluxWeberUnit();

		public override string Name => "Weber";

		/// <summary>
		/// UnitId 0 fits the power-of-ten rule used by the prefixed units, since 10^0 is 1.
		/// </summary>
		public override DimUnitId Id => new DimUnitId() { Dimension = Dimension.MagneticFlux, UnitId = 0 };

		public override System.Type ValueType => typeof(MagneticFluxWeberValue);

		public override UnitSystem System => UnitSystem.SI;

		public override Dimension Dimension => Dimension.MagneticFlux;

		public override bool IsStandard => true;

		public override string Designator => "Wb";

		public override string[] DesPatterns => new string[] { "||Wb" };

		/// <summary>
		/// Null marks this as the root of the flux units. It is defined by the component lists that
		/// follow rather than by a base unit and scale.
		/// </summary>
		public override IDimUnit? BaseUnit => null;
		/// <summary>
		/// A repeated unit expresses a power: kilogram, metre, metre reads as kg·m², the numerator
		/// of the SI definition Wb = kg·m²·s⁻²·A⁻¹.
		/// </summary>
		private static List<IDimUnit> numeratorUnits = new List<IDimUnit>() { MassKilogramUnit.Instance, LengthMetreUnit.Instance, LengthMetreUnit.Instance };
		/// <summary>
		/// Both list properties return the same static list on every read, typed as read-only; each
		/// list is built once per type, not once per read.
		/// </summary>
		public override IReadOnlyList<IDimUnit> NumeratorUnits => numeratorUnits;
		/// <summary>
		/// Second twice and ampere once give s²·A below the line, completing kg·m²/(s²·A).
		/// </summary>
		private static List<IDimUnit> denominatorUnits = new List<IDimUnit>() { TimeSecondUnit.Instance, TimeSecondUnit.Instance, ElectricCurrentAmpereUnit.Instance };
		public override IReadOnlyList<IDimUnit> DenominatorUnits => denominatorUnits;

		/// <summary>
		/// With Offset 0 the relation to other flux units is a plain factor, and a factor of 1.0
		/// makes the weber its own reference.
		/// </summary>
		public override decimal Scale => 1.0M;
		public override decimal Offset => 0.0M;

		public override int DefaultOrdering => 100;

		/// <summary>
		/// Gets a display designator for this unit.
		/// </summary>
		/// <param name="cultureInfo">The culture for which to return a designator. If null,
		/// use CultureInfo.CurrentCulture. To use the invariant culture, use
		/// CultureInfo.InvariantCulture.</param>
		public override string GetDisplayDesignator(System.Globalization.CultureInfo cultureInfo = null)
		{
			// The invariant check comes first and skips the resource lookup. Because == compares
			// references here, a culture object that is not that exact instance falls through to
			// the lookups.
			if (cultureInfo == global::System.Globalization.CultureInfo.InvariantCulture) return Designator;
			// Without a culture, the lookup uses DimPreferences.ActualCurrentCulture.
			if (cultureInfo == null) return ResourceManager.GetString("DimensionalUnits_Dimensions_MagneticFlux_Units_Weber_DisplayDesignator", DimPreferences.ActualCurrentCulture);
			return ResourceManager.GetString("DimensionalUnits_Dimensions_MagneticFlux_Units_Weber_DisplayDesignator", cultureInfo);
		}
	}

	/// <summary>
	/// Milliweber, 10^-3 Wb. Its DefaultOrdering of 97 sits just below the weber's 100.
	/// </summary>
	internal class MagneticFluxMilliweberUnit : DimUnit
	{
		private MagneticFluxMilliweberUnit() {}

		public static readonly MagneticFluxMilliweberUnit Instance = new MagneticFluxMilliweberUnit();

		public override string Name => "Milliweber";

		/// <summary>
		/// -3 is the exponent of the 0.001 Scale below.
		/// </summary>
		public override DimUnitId Id => new DimUnitId() { Dimension = Dimension.MagneticFlux, UnitId = -3 };

		public override System.Type ValueType => typeof(MagneticFluxMilliweberValue);

		public override UnitSystem System => UnitSystem.SI;

		public override Dimension Dimension => Dimension.MagneticFlux;

		public override bool IsStandard => false;

		public override string Designator => "mWb";

		/// <summary>
		/// DesPatterns holds one pattern built from the designator text, and a new array is
		/// returned on every read.
		/// </summary>
		public override string[] DesPatterns => new string[] { "||mWb" };

		/// <summary>
		/// Every prefixed flux unit returns the same MagneticFluxWeberUnit.Instance here, so they
		/// all share one root unit.
		/// </summary>
		public override IDimUnit? BaseUnit => MagneticFluxWeberUnit.Instance;

		/// <summary>
		/// 250 mWb is exactly 0.25 Wb, and the decimal literal stores 0.001 without rounding.
		/// </summary>
		public override decimal Scale => 0.001M;
		public override decimal Offset => 0.0M;

		public override int DefaultOrdering => 97;

		/// <summary>
		/// Gets a display designator for this unit.
		/// </summary>
		/// <param name="cultureInfo">The culture for which to return a designator. If null,
		/// use CultureInfo.CurrentCulture. To use the invariant culture, use
		/// CultureInfo.InvariantCulture.</param>
		public override string GetDisplayDesignator(System.Globalization.CultureInfo cultureInfo = null)
		{
			if (cultureInfo == global::System.Globalization.CultureInfo.InvariantCulture) return Designator;
			if (cultureInfo == null) return ResourceManager.GetString("DimensionalUnits_Dimensions_MagneticFlux_Units_Milliweber_DisplayDesignator", DimPreferences.ActualCurrentCulture);
			return ResourceManager.GetString("DimensionalUnits_Dimensions_MagneticFlux_Units_Milliweber_DisplayDesignator", cultureInfo);
		}
	}

	/// <summary>
	/// Microweber, 10^-6 Wb, with UnitId -6 and DefaultOrdering 94.
	/// </summary>
	internal class MagneticFluxMicroweberUnit : DimUnit
	{
		private MagneticFluxMicroweberUnit() {}

		public static readonly MagneticFluxMicroweberUnit Instance = new MagneticFluxMicroweberUnit();

		public override string Name => "Microweber";

		public override DimUnitId Id => new DimUnitId() { Dimension = Dimension.MagneticFlux, UnitId = -6 };

		public override System.Type ValueType => typeof(MagneticFluxMicroweberValue);

		public override UnitSystem System => UnitSystem.SI;

		public override Dimension Dimension => Dimension.MagneticFlux;

		public override bool IsStandard => false;

		/// <summary>
		/// Micro is spelled with the ASCII letter u, and DesPatterns uses the same spelling.
		/// </summary>
		public override string Designator => "uWb";

		public override string[] DesPatterns => new string[] { "||uWb" };

		public override IDimUnit? BaseUnit => MagneticFluxWeberUnit.Instance;

		public override decimal Scale => 0.000001M;
		public override decimal Offset => 0.0M;

		public override int DefaultOrdering => 94;

		/// <summary>
		/// Gets a display designator for this unit.
		/// </summary>
		/// <param name="cultureInfo">The culture for which to return a designator. If null,
		/// use CultureInfo.CurrentCulture. To use the invariant culture, use
		/// CultureInfo.InvariantCulture.</param>
		public override string GetDisplayDesignator(System.Globalization.CultureInfo cultureInfo = null)
		{
			if (cultureInfo == global::System.Globalization.CultureInfo.InvariantCulture) return Designator;
			if (cultureInfo == null) return ResourceManager.GetString("DimensionalUnits_Dimensions_MagneticFlux_Units_Microweber_DisplayDesignator", DimPreferences.ActualCurrentCulture);
			return ResourceManager.GetString("DimensionalUnits_Dimensions_MagneticFlux_Units_Microweber_DisplayDesignator", cultureInfo);
		}
	}

	/// <summary>
	/// Nanoweber, with UnitId -9, Scale 10^-9 and DefaultOrdering 91.
	/// </summary>
	internal class MagneticFluxNanoweberUnit : DimUnit
	{
		private MagneticFluxNanoweberUnit() {}

		public static readonly MagneticFluxNanoweberUnit Instance = new MagneticFluxNanoweberUnit();

		public override string Name => "Nanoweber";

		public override DimUnitId Id => new DimUnitId() { Dimension = Dimension.MagneticFlux, UnitId = -9 };

		public override System.Type ValueType => typeof(MagneticFluxNanoweberValue);

		public override UnitSystem System => UnitSystem.SI;

		public override Dimension Dimension => Dimension.MagneticFlux;

		public override bool IsStandard => false;

		public override string Designator => "nWb";

		public override string[] DesPatterns => new string[] { "||nWb" };

		public override IDimUnit? BaseUnit => MagneticFluxWeberUnit.Instance;

		/// <summary>
		/// Nine decimal places. For each fractional Scale in this file, the number of places after
		/// the point equals minus the UnitId.
		/// </summary>
		public override decimal Scale => 0.000000001M;
		public override decimal Offset => 0.0M;

		public override int DefaultOrdering => 91;

		/// <summary>
		/// Gets a display designator for this unit.
		/// </summary>
		/// <param name="cultureInfo">The culture for which to return a designator. If null,
		/// use CultureInfo.CurrentCulture. To use the invariant culture, use
		/// CultureInfo.InvariantCulture.</param>
		public override string GetDisplayDesignator(System.Globalization.CultureInfo cultureInfo = null)
		{
			if (cultureInfo == global::System.Globalization.CultureInfo.InvariantCulture) return Designator;
			if (cultureInfo == null) return ResourceManager.GetString("DimensionalUnits_Dimensions_MagneticFlux_Units_Nanoweber_DisplayDesignator", DimPreferences.ActualCurrentCulture);
			return ResourceManager.GetString("DimensionalUnits_Dimensions_MagneticFlux_Units_Nanoweber_DisplayDesignator", cultureInfo);
		}
	}

	/// <summary>
	/// Picoweber, 10^-12 Wb. It has the same UnitId -12 and DefaultOrdering 88 as the picosiemens,
	/// and the two ids differ only in their Dimension field.
	/// </summary>
	internal class MagneticFluxPicoweberUnit : DimUnit
	{
		private MagneticFluxPicoweberUnit() {}

		public static readonly MagneticFluxPicoweberUnit Instance = new MagneticFluxPicoweberUnit();

		public override string Name => "Picoweber";

		public override DimUnitId Id => new DimUnitId() { Dimension = Dimension.MagneticFlux, UnitId = -12 };

		public override System.Type ValueType => typeof(MagneticFluxPicoweberValue);

		public override UnitSystem System => UnitSystem.SI;

		public override Dimension Dimension => Dimension.MagneticFlux;

		public override bool IsStandard => false;

		public override string Designator => "pWb";

		public override string[] DesPatterns => new string[] { "||pWb" };

		public override IDimUnit? BaseUnit => MagneticFluxWeberUnit.Instance;

		/// <summary>
		/// Twelve decimal places, held exactly by decimal; 7 pWb is 7 × 10^-12 Wb.
		/// </summary>
		public override decimal Scale => 0.000000000001M;
		public override decimal Offset => 0.0M;

		public override int DefaultOrdering => 88;

		/// <summary>
		/// Gets a display designator for this unit.
		/// </summary>
		/// <param name="cultureInfo">The culture for which to return a designator. If null,
		/// use CultureInfo.CurrentCulture. To use the invariant culture, use
		/// CultureInfo.InvariantCulture.</param>
		public override string GetDisplayDesignator(System.Globalization.CultureInfo cultureInfo = null)
		{
			if (cultureInfo == global::System.Globalization.CultureInfo.InvariantCulture) return Designator;
			if (cultureInfo == null) return ResourceManager.GetString("DimensionalUnits_Dimensions_MagneticFlux_Units_Picoweber_DisplayDesignator", DimPreferences.ActualCurrentCulture);
			return ResourceManager.GetString("DimensionalUnits_Dimensions_MagneticFlux_Units_Picoweber_DisplayDesignator", cultureInfo);
		}
	}

	/// <summary>
	/// Femtoweber is the smallest flux unit here: 10^-15 Wb, UnitId -15, DefaultOrdering 85.
	/// </summary>
	internal class MagneticFluxFemtoweberUnit : DimUnit
	{
		private MagneticFluxFemtoweberUnit() {}

		public static readonly MagneticFluxFemtoweberUnit Instance = new MagneticFluxFemtoweberUnit();

		public override string Name => "Femtoweber";

		public override DimUnitId Id => new DimUnitId() { Dimension = Dimension.MagneticFlux, UnitId = -15 };

		public override System.Type ValueType => typeof(MagneticFluxFemtoweberValue);

		public override UnitSystem System => UnitSystem.SI;

		public override Dimension Dimension => Dimension.MagneticFlux;

		public override bool IsStandard => false;

		public override string Designator => "fWb";

		public override string[] DesPatterns => new string[] { "||fWb" };

		public override IDimUnit? BaseUnit => MagneticFluxWeberUnit.Instance;

		/// <summary>
		/// Fifteen places after the point, matching UnitId -15.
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
			if (cultureInfo == null) return ResourceManager.GetString("DimensionalUnits_Dimensions_MagneticFlux_Units_Femtoweber_DisplayDesignator", DimPreferences.ActualCurrentCulture);
			return ResourceManager.GetString("DimensionalUnits_Dimensions_MagneticFlux_Units_Femtoweber_DisplayDesignator", cultureInfo);
		}
	}

	/// <summary>
	/// Kiloweber, 10^3 Wb, with UnitId 3 and DefaultOrdering 103.
	/// </summary>
	internal class MagneticFluxKiloweberUnit : DimUnit
	{
		private MagneticFluxKiloweberUnit() {}

		public static readonly MagneticFluxKiloweberUnit Instance = new MagneticFluxKiloweberUnit();

		public override string Name => "Kiloweber";

		public override DimUnitId Id => new DimUnitId() { Dimension = Dimension.MagneticFlux, UnitId = 3 };

		public override System.Type ValueType => typeof(MagneticFluxKiloweberValue);

		public override UnitSystem System => UnitSystem.SI;

		public override Dimension Dimension => Dimension.MagneticFlux;

		public override bool IsStandard => false;

		public override string Designator => "kWb";

		public override string[] DesPatterns => new string[] { "||kWb" };

		public override IDimUnit? BaseUnit => MagneticFluxWeberUnit.Instance;

		/// <summary>
		/// 1000 is an int literal converted exactly to decimal; 4 kWb is 4000 Wb.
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
			if (cultureInfo == null) return ResourceManager.GetString("DimensionalUnits_Dimensions_MagneticFlux_Units_Kiloweber_DisplayDesignator", DimPreferences.ActualCurrentCulture);
			return ResourceManager.GetString("DimensionalUnits_Dimensions_MagneticFlux_Units_Kiloweber_DisplayDesignator", cultureInfo);
		}
	}

	/// <summary>
	/// Megaweber uses a capital M, the SI mega prefix, in both Designator and DesPatterns, which
	/// keeps it apart from mWb for milli.
	/// </summary>
	internal class MagneticFluxMegaweberUnit : DimUnit
	{
		private MagneticFluxMegaweberUnit() {}

		public static readonly MagneticFluxMegaweberUnit Instance = new MagneticFluxMegaweberUnit();

		public override string Name => "Megaweber";

		public override DimUnitId Id => new DimUnitId() { Dimension = Dimension.MagneticFlux, UnitId = 6 };

		public override System.Type ValueType => typeof(MagneticFluxMegaweberValue);

		public override UnitSystem System => UnitSystem.SI;

		public override Dimension Dimension => Dimension.MagneticFlux;

		public override bool IsStandard => false;

		public override string Designator => "MWb";

		public override string[] DesPatterns => new string[] { "||MWb" };

		public override IDimUnit? BaseUnit => MagneticFluxWeberUnit.Instance;

		/// <summary>
		/// 10^6 as an int literal; UnitId 6 and DefaultOrdering 106 follow from the same exponent.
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
			if (cultureInfo == null) return ResourceManager.GetString("DimensionalUnits_Dimensions_MagneticFlux_Units_Megaweber_DisplayDesignator", DimPreferences.ActualCurrentCulture);
			return ResourceManager.GetString("DimensionalUnits_Dimensions_MagneticFlux_Units_Megaweber_DisplayDesignator", cultureInfo);
		}
	}

	/// <summary>
	/// Gigaweber is the largest flux unit here: 10^9 Wb, UnitId 9, DefaultOrdering 109.
	/// </summary>
	internal class MagneticFluxGigaweberUnit : DimUnit
	{
		private MagneticFluxGigaweberUnit() {}

		public static readonly MagneticFluxGigaweberUnit Instance = new MagneticFluxGigaweberUnit();

		public override string Name => "Gigaweber";

		public override DimUnitId Id => new DimUnitId() { Dimension = Dimension.MagneticFlux, UnitId = 9 };

		public override System.Type ValueType => typeof(MagneticFluxGigaweberValue);

		public override UnitSystem System => UnitSystem.SI;

		public override Dimension Dimension => Dimension.MagneticFlux;

		public override bool IsStandard => false;

		public override string Designator => "GWb";

		public override string[] DesPatterns => new string[] { "||GWb" };

		public override IDimUnit? BaseUnit => MagneticFluxWeberUnit.Instance;

		/// <summary>
		/// 1000000000 still fits an int literal; 3 GWb is 3 × 10^9 Wb.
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
			if (cultureInfo == null) return ResourceManager.GetString("DimensionalUnits_Dimensions_MagneticFlux_Units_Gigaweber_DisplayDesignator", DimPreferences.ActualCurrentCulture);
			return ResourceManager.GetString("DimensionalUnits_Dimensions_MagneticFlux_Units_Gigaweber_DisplayDesignator", cultureInfo);
		}
	}
}
