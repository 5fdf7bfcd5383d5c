/*
 * Kilogram per cubic metre is modelled here as one shared DimUnit of the Density dimension. It is
 * the only density unit shown with IsStandard true, and the only one that lists its base-unit
 * factors (one kilogram over three metres). Its Scale of 1e3 is taken against gram per cubic
 * metre.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
namespace Melnotro.Data.Dimensional;

internal class DensityKilogramPerCubicMetreUnit :
	DimUnit
{
	private DensityKilogramPerCubicMetreUnit()
	{ }

	public override String Name => "KilogramPerCubicMetre";

	public override DimUnitId Id => new DimUnitId
	{
		Dimension = Dimension.Density,
		UnitId = 3
	};

	public override Type ValueType => typeof( DensityKilogramPerCubicMetreValue );

	public override UnitSystem System => UnitSystem.SI;

	public override Dimension Dimension => Dimension.Density;

	public override Boolean IsStandard => true;

	public override String Designator => "kg/m3";

	public override String[] DesPatterns => [ @"||kg/m3" ];

	/// <summary>
	/// Scale is read against this base, so 2.5 kg/m3 times 1e3 gives 2500 g/m3.
	/// </summary>
	public override IDimUnit BaseUnit => DensityGramPerCubicMetreUnit.Instance;

	public override IReadOnlyList<IDimUnit> NumeratorUnits => numeratorUnits;
	public override IReadOnlyList<IDimUnit> DenominatorUnits => denominatorUnits;

	public override Decimal Scale => 1e3m;

	public override Decimal Offset => 0e0m;

	public override Int32 DefaultOrdering => 103;

	public override String GetDisplayDesignator(CultureInfo cultureInfo = null)
	{
		if ( Object.ReferenceEquals( cultureInfo, CultureInfo.InvariantCulture ) )
		{
			return Designator;
		}

		return cultureInfo is null
			? ResourceManager.GetString("DimensionalUnits_Dimensions_Density_Units_KilogramPerCubicMetre_DisplayDesignator", DimPreferences.ActualCurrentCulture)
			: ResourceManager.GetString("DimensionalUnits_Dimensions_Density_Units_KilogramPerCubicMetre_DisplayDesignator", cultureInfo);
	}

	public static readonly DensityKilogramPerCubicMetreUnit Instance = new DensityKilogramPerCubicMetreUnit();
	/// <summary>
	/// Static initializers run in declaration order, so Instance exists before these lists are
	/// filled; the constructor reads neither list, and the properties read them only when called.
	/// </summary>
	private static List<IDimUnit> numeratorUnits = [ MassKilogramUnit.Instance ];
	/// <summary>
	/// Metre is listed three times so the denominator carries the cube of length that m3 in the
	/// designator names.
	/// </summary>
	private static List<IDimUnit> denominatorUnits = [ LengthMetreUnit.Instance, LengthMetreUnit.Instance, LengthMetreUnit.Instance ];
}
