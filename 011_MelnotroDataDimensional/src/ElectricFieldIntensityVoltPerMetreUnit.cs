/*
 * Volt per metre is the standard ElectricFieldIntensity unit, held as a singleton DimUnit with no
 * base unit and Scale 1, so no other unit shown sits above it. It also spells out its make-up in
 * SI base units through separate numerator and denominator lists.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
namespace Melnotro.Data.Dimensional;

internal class ElectricFieldIntensityVoltPerMetreUnit :
						DimUnit
{
	private ElectricFieldIntensityVoltPerMetreUnit()
	{ }

	public override String Name => "VoltPerMetre";

	public override DimUnitId Id => new DimUnitId
	{
		Dimension = Dimension.ElectricFieldIntensity,
		UnitId = 0
	};

	public override Type ValueType => typeof( ElectricFieldIntensityVoltPerMetreValue );

	public override UnitSystem System => UnitSystem.SI;

	public override Dimension Dimension => Dimension.ElectricFieldIntensity;

	public override Boolean IsStandard => true;

	public override String Designator => "V/m";

	public override String[] DesPatterns => [ @"||V/m" ];

	/// <summary>
	/// A null base together with Scale 1 leaves values in V/m unchanged.
	/// </summary>
	public override IDimUnit BaseUnit => null;

	public override IReadOnlyList<IDimUnit> NumeratorUnits => numeratorUnits;
	public override IReadOnlyList<IDimUnit> DenominatorUnits => denominatorUnits;

	public override Decimal Scale => 1e0m;

	public override Decimal Offset => 0e0m;

	public override Int32 DefaultOrdering => 100;

	public override String GetDisplayDesignator(CultureInfo cultureInfo = null)
	{
		if ( Object.ReferenceEquals( cultureInfo, CultureInfo.InvariantCulture ) )
		{
			return Designator;
		}

		return cultureInfo is null
			? ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricFieldIntensity_Units_VoltPerMetre_DisplayDesignator", DimPreferences.ActualCurrentCulture)
			: ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricFieldIntensity_Units_VoltPerMetre_DisplayDesignator", cultureInfo);
	}

	/// <summary>
	/// Instance is initialized before the two lists below; this is harmless because the lists are
	/// read only through the properties.
	/// </summary>
	public static readonly ElectricFieldIntensityVoltPerMetreUnit Instance = new ElectricFieldIntensityVoltPerMetreUnit();
	private static List<IDimUnit> numeratorUnits = [ MassKilogramUnit.Instance, LengthMetreUnit.Instance ];
	/// <summary>
	/// Three seconds and one ampere under kilogram times metre give kg*m/(s^3*A), which is V/m
	/// written in SI base units.
	/// </summary>
	private static List<IDimUnit> denominatorUnits = [ TimeSecondUnit.Instance, TimeSecondUnit.Instance, TimeSecondUnit.Instance, ElectricCurrentAmpereUnit.Instance ];
}
