/*
 * Microhenry per inch is a singleton Imperial DimUnit of ElectricInductancePerUnitLength, flagged
 * DoNotSuggest. It is scaled by 1e-6 against henry per inch rather than directly against henry per
 * metre.
 */
using System;
using System.Globalization;
namespace Melnotro.Data.Dimensional;

internal class ElectricInductancePerUnitLengthMicrohenryPerInchUnit :
	DimUnit
{
	private ElectricInductancePerUnitLengthMicrohenryPerInchUnit()
	{ }

	public override String Name => "MicrohenryPerInch";

	/// <summary>
	/// UnitId 94 sits six below henry per inch's 100, the same gap as microhenry per metre's -6
	/// below henry per metre's 0.
	/// </summary>
	public override DimUnitId Id => new DimUnitId
	{
		Dimension = Dimension.ElectricInductancePerUnitLength,
		UnitId = 94
	};

	public override Type ValueType => typeof( ElectricInductancePerUnitLengthMicrohenryPerInchValue );

	public override UnitSystem System => UnitSystem.Imperial;

	public override Dimension Dimension => Dimension.ElectricInductancePerUnitLength;

	public override Boolean IsStandard => false;

	public override String Designator => "uH/in";

	public override String[] DesPatterns => [ @"||uH/in" ];

	public override IDimUnit BaseUnit => ElectricInductancePerUnitLengthHenryPerInchUnit.Instance;

	/// <summary>
	/// The step to H/in is 1e-6. Combined with H/in's own factor, 3 uH/in is 3e-6 H/in, or about
	/// 1.1811e-4 H/m.
	/// </summary>
	public override Decimal Scale => 1e-6m;

	public override Decimal Offset => 0e0m;

	public override Boolean DoNotSuggest => true;

	public override Int32 DefaultOrdering => 194;

	public override String GetDisplayDesignator(CultureInfo cultureInfo = null)
	{
		if ( Object.ReferenceEquals( cultureInfo, CultureInfo.InvariantCulture ) )
		{
			return Designator;
		}

		return cultureInfo is null
			? ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricInductancePerUnitLength_Units_MicrohenryPerInch_DisplayDesignator", DimPreferences.ActualCurrentCulture)
			: ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricInductancePerUnitLength_Units_MicrohenryPerInch_DisplayDesignator", cultureInfo);
	}

	public static readonly ElectricInductancePerUnitLengthMicrohenryPerInchUnit Instance = new ElectricInductancePerUnitLengthMicrohenryPerInchUnit();
}
