/*
 * Milligram per cubic metre is a singleton Density DimUnit that converts to gram per cubic metre
 * and picks its displayed designator per culture.
 */
using System;
using System.Globalization;
namespace Melnotro.Data.Dimensional;

internal class DensityMilligramPerCubicMetreUnit :
	DimUnit
{
	private DensityMilligramPerCubicMetreUnit()
	{ }

	public override String Name => "MilligramPerCubicMetre";

	public override DimUnitId Id => new DimUnitId
	{
		Dimension = Dimension.Density,
		UnitId = -3
	};

	public override Type ValueType => typeof( DensityMilligramPerCubicMetreValue );

	public override UnitSystem System => UnitSystem.SI;

	public override Dimension Dimension => Dimension.Density;

	public override Boolean IsStandard => false;

	public override String Designator => "mg/m3";

	public override String[] DesPatterns => [ @"||mg/m3" ];

	public override IDimUnit BaseUnit => DensityGramPerCubicMetreUnit.Instance;

	/// <summary>
	/// 250 mg/m3 times 1e-3 gives 0.25 g/m3. The factor equals gram per cubic metre's own Scale,
	/// but that one is taken against kilogram per cubic metre.
	/// </summary>
	public override Decimal Scale => 1e-3m;

	public override Decimal Offset => 0e0m;

	public override Int32 DefaultOrdering => 97;

	/// <summary>
	/// Only a reference match with CultureInfo.InvariantCulture skips the resources, so a
	/// separately created invariant culture object still goes to the lookup.
	/// </summary>
	public override String GetDisplayDesignator(CultureInfo cultureInfo = null)
	{
		if ( Object.ReferenceEquals( cultureInfo, CultureInfo.InvariantCulture ) )
		{
			return Designator;
		}

		return cultureInfo is null
			? ResourceManager.GetString("DimensionalUnits_Dimensions_Density_Units_MilligramPerCubicMetre_DisplayDesignator", DimPreferences.ActualCurrentCulture)
			: ResourceManager.GetString("DimensionalUnits_Dimensions_Density_Units_MilligramPerCubicMetre_DisplayDesignator", cultureInfo);
	}

	public static readonly DensityMilligramPerCubicMetreUnit Instance = new DensityMilligramPerCubicMetreUnit();
}
