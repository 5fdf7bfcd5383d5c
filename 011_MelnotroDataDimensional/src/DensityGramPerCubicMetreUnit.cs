using System;
using System.Globalization;
namespace Melnotro.Data.Dimensional;

/// <summary>
/// Gram per cubic metre, with Scale 1e-3 relative to its base kilogram per cubic metre.
/// </summary>
internal class DensityGramPerCubicMetreUnit :
	DimUnit
{
	private DensityGramPerCubicMetreUnit()
	{ }

	public override String Name => "GramPerCubicMetre";

	/// <summary>
	/// UnitId 0 and ordering 100 give the gram the zero-exponent slot, while kg is given 3.
	/// </summary>
	public override DimUnitId Id => new DimUnitId
	{
		Dimension = Dimension.Density,
		UnitId = 0
	};

	public override Type ValueType => typeof( DensityGramPerCubicMetreValue );

	public override UnitSystem System => UnitSystem.SI;

	public override Dimension Dimension => Dimension.Density;

	public override Boolean IsStandard => false;

	public override String Designator => "g/m3";

	public override String[] DesPatterns => [ @"||g/m3" ];

	/// <summary>
	/// The base points to kg/m3, and kg/m3 in turn names g/m3 as its base, so these two units each
	/// give the other as base.
	/// </summary>
	public override IDimUnit BaseUnit => DensityKilogramPerCubicMetreUnit.Instance;

	/// <summary>
	/// Scale 1e-3 together with the kg/m3 base means 1 g/m3 counts as 0.001 kg/m3, matching Scale 1e3
	/// on kg/m3, which counts 1 kg/m3 as 1000 g/m3.
	/// </summary>
	public override Decimal Scale => 1e-3m;

	public override Decimal Offset => 0e0m;

	public override Int32 DefaultOrdering => 100;

	public override String GetDisplayDesignator(CultureInfo cultureInfo = null)
	{
		if ( Object.ReferenceEquals( cultureInfo, CultureInfo.InvariantCulture ) )
		{
			return Designator;
		}

		return cultureInfo is null
			? ResourceManager.GetString("DimensionalUnits_Dimensions_Density_Units_GramPerCubicMetre_DisplayDesignator", DimPreferences.ActualCurrentCulture)
			: ResourceManager.GetString("DimensionalUnits_Dimensions_Density_Units_GramPerCubicMetre_DisplayDesignator", cultureInfo);
	}

	public static readonly DensityGramPerCubicMetreUnit Instance = new DensityGramPerCubicMetreUnit();
}
