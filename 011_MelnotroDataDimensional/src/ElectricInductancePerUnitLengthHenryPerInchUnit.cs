/*
 * Henry per inch is an Imperial ElectricInductancePerUnitLength unit, held as a singleton DimUnit
 * and tied to henry per metre by the inch-to-metre ratio. The micro, nano and pico per-inch units
 * shown use it as their base, and it is marked DoNotSuggest.
 */
using System;
using System.Globalization;
namespace Melnotro.Data.Dimensional;

internal class ElectricInductancePerUnitLengthHenryPerInchUnit :
	DimUnit
{
	private ElectricInductancePerUnitLengthHenryPerInchUnit()
	{ }

	public override String Name => "HenryPerInch";

	/// <summary>
	/// UnitId 100 differs from every other ElectricInductancePerUnitLength id shown (0, -6, -9,
	/// -12, 94, 91, 88).
	/// </summary>
	public override DimUnitId Id => new DimUnitId
	{
		Dimension = Dimension.ElectricInductancePerUnitLength,
		UnitId = 100
	};

	public override Type ValueType => typeof( ElectricInductancePerUnitLengthHenryPerInchValue );

	public override UnitSystem System => UnitSystem.Imperial;

	public override Dimension Dimension => Dimension.ElectricInductancePerUnitLength;

	public override Boolean IsStandard => false;

	public override String Designator => "H/in";

	public override String[] DesPatterns => [ @"||H/in" ];

	public override IDimUnit BaseUnit => ElectricInductancePerUnitLengthHenryPerMetreUnit.Instance;

	/// <summary>
	/// The factor is 1/0.0254, because one inch is 0.0254 m. So 2 H/in times about 39.3700787 gives
	/// about 78.7401575 H/m.
	/// </summary>
	public override Decimal Scale =>  39.370078740157480314960629921m;

	public override Decimal Offset => 0e0m;

	public override Boolean DoNotSuggest => true;

	public override Int32 DefaultOrdering => 200;

	public override String GetDisplayDesignator(CultureInfo cultureInfo = null)
	{
		if ( Object.ReferenceEquals( cultureInfo, CultureInfo.InvariantCulture ) )
		{
			return Designator;
		}

		return cultureInfo is null
			? ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricInductancePerUnitLength_Units_HenryPerInch_DisplayDesignator", DimPreferences.ActualCurrentCulture)
			: ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricInductancePerUnitLength_Units_HenryPerInch_DisplayDesignator", cultureInfo);
	}

	public static readonly ElectricInductancePerUnitLengthHenryPerInchUnit Instance = new ElectricInductancePerUnitLengthHenryPerInchUnit();
}
