/*
 * Henry per metre is the standard SI unit of ElectricInductancePerUnitLength, a singleton DimUnit
 * with no base unit and Scale 1. Every other unit of this dimension shown leads to it: the metre
 * prefixes directly, and the inch units through henry per inch. It also lists its SI base-unit
 * factors.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
namespace Melnotro.Data.Dimensional;

internal class ElectricInductancePerUnitLengthHenryPerMetreUnit :
	DimUnit
{
	private ElectricInductancePerUnitLengthHenryPerMetreUnit()
	{ }

	public override String Name => "HenryPerMetre";

	public override DimUnitId Id => new DimUnitId
	{
		Dimension = Dimension.ElectricInductancePerUnitLength,
		UnitId = 0
	};

	public override Type ValueType => typeof( ElectricInductancePerUnitLengthHenryPerMetreValue );

	public override UnitSystem System => UnitSystem.SI;

	public override Dimension Dimension => Dimension.ElectricInductancePerUnitLength;

	public override Boolean IsStandard => true;

	public override String Designator => "H/m";

	public override String[] DesPatterns => [ @"||H/m" ];

	public override IDimUnit BaseUnit => null;

	public override IReadOnlyList<IDimUnit> NumeratorUnits => numeratorUnits;
	public override IReadOnlyList<IDimUnit> DenominatorUnits => denominatorUnits;

	public override Decimal Scale => 1e0m;

	public override Decimal Offset => 0e0m;

	/// <summary>
	/// Like every ElectricInductancePerUnitLength unit shown, even this standard one is flagged
	/// DoNotSuggest.
	/// </summary>
	public override Boolean DoNotSuggest => true;

	public override Int32 DefaultOrdering => 100;

	public override String GetDisplayDesignator(CultureInfo cultureInfo = null)
	{
		if ( Object.ReferenceEquals( cultureInfo, CultureInfo.InvariantCulture ) )
		{
			return Designator;
		}

		return cultureInfo is null
			? ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricInductancePerUnitLength_Units_HenryPerMetre_DisplayDesignator", DimPreferences.ActualCurrentCulture)
			: ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricInductancePerUnitLength_Units_HenryPerMetre_DisplayDesignator", cultureInfo);
	}

	/// <summary>
	/// Instance is created before the lists. Because the properties fetch the lists on each call,
	/// this order causes no null reads.
	/// </summary>
	public static readonly ElectricInductancePerUnitLengthHenryPerMetreUnit Instance = new ElectricInductancePerUnitLengthHenryPerMetreUnit();
	private static List<IDimUnit> numeratorUnits = [ MassKilogramUnit.Instance, LengthMetreUnit.Instance ];
	/// <summary>
	/// Two seconds and two amperes under kilogram times metre give kg*m/(s^2*A^2), which is H/m in
	/// SI base units.
	/// </summary>
	private static List<IDimUnit> denominatorUnits = [ TimeSecondUnit.Instance, TimeSecondUnit.Instance, ElectricCurrentAmpereUnit.Instance, ElectricCurrentAmpereUnit.Instance ];
}
