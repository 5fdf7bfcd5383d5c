/*
 * Microgram per cubic metre is a single shared Density DimUnit that converts to gram per cubic
 * metre by the factor 1e-6 and shows a designator looked up per culture.
 */
using System;
using System.Globalization;
namespace Melnotro.Data.Dimensional;

internal class DensityMicrogramPerCubicMetreUnit :
	DimUnit
{
	private DensityMicrogramPerCubicMetreUnit()
	{ }

	public override String Name => "MicrogramPerCubicMetre";

	public override DimUnitId Id => new DimUnitId
	{
		Dimension = Dimension.Density,
		UnitId = -6
	};

	public override Type ValueType => typeof( DensityMicrogramPerCubicMetreValue );

	public override UnitSystem System => UnitSystem.SI;

	public override Dimension Dimension => Dimension.Density;

	public override Boolean IsStandard => false;

	public override String Designator => "ug/m3";

	public override String[] DesPatterns => [ @"||ug/m3" ];

	public override IDimUnit BaseUnit => DensityGramPerCubicMetreUnit.Instance;

	/// <summary>
	/// With a zero Offset this is a pure ratio: 40 ug/m3 times 1e-6 is 0.00004 g/m3.
	/// </summary>
	public override Decimal Scale => 1e-6m;

	public override Decimal Offset => 0e0m;

	public override Int32 DefaultOrdering => 94;

	/// <summary>
	/// The shared InvariantCulture object gets the plain ASCII designator. A null culture falls
	/// back to DimPreferences.ActualCurrentCulture before the resource lookup.
	/// </summary>
	public override String GetDisplayDesignator(CultureInfo cultureInfo = null)
	{
		if ( Object.ReferenceEquals( cultureInfo, CultureInfo.InvariantCulture ) )
		{
			return Designator;
		}

		return cultureInfo is null
			? ResourceManager.GetString("DimensionalUnits_Dimensions_Density_Units_MicrogramPerCubicMetre_DisplayDesignator", DimPreferences.ActualCurrentCulture)
			: ResourceManager.GetString("DimensionalUnits_Dimensions_Density_Units_MicrogramPerCubicMetre_DisplayDesignator", cultureInfo);
	}

	public static readonly DensityMicrogramPerCubicMetreUnit Instance = new DensityMicrogramPerCubicMetreUnit();
}
