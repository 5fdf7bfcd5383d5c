/*
 * Picohenry per inch is a singleton Imperial DimUnit of ElectricInductancePerUnitLength, scaled by
 * 1e-12 against henry per inch and marked DoNotSuggest.
 */
using System;
using System.Globalization;
namespace Melnotro.Data.Dimensional;

internal class ElectricInductancePerUnitLengthPicohenryPerInchUnit :
	DimUnit
{
	private ElectricInductancePerUnitLengthPicohenryPerInchUnit()
	{ }

	public override String Name => "PicohenryPerInch";

	/// <summary>
	/// UnitId 88 is twelve below henry per inch's 100, which keeps it apart from picohenry per
	/// metre's -12.
	/// </summary>
	public override DimUnitId Id => new DimUnitId
	{
		Dimension = Dimension.ElectricInductancePerUnitLength,
		UnitId = 88
	};

	public override Type ValueType => typeof( ElectricInductancePerUnitLengthPicohenryPerInchValue );

	public override UnitSystem System => UnitSystem.Imperial;

	public override Dimension Dimension => Dimension.ElectricInductancePerUnitLength;

	public override Boolean IsStandard => false;

	public override String Designator => "pH/in";

	public override String[] DesPatterns => [ @"||pH/in" ];

	public override IDimUnit BaseUnit => ElectricInductancePerUnitLengthHenryPerInchUnit.Instance;

	/// <summary>
	/// 500 pH/in times 1e-12 is 5e-10 H/in; through H/in's factor of about 39.37, that is about
	/// 1.9685e-8 H/m.
	/// </summary>
	public override Decimal Scale => 1e-12m;

	public override Decimal Offset => 0e0m;

	public override Boolean DoNotSuggest => true;

	public override Int32 DefaultOrdering => 5;

	/// <summary>
	/// Returns the plain pH/in designator for the InvariantCulture object. Otherwise it returns the
	/// resource entry for the given culture, or for DimPreferences.ActualCurrentCulture when null.
	/// </summary>
	public override String GetDisplayDesignator(CultureInfo cultureInfo = null)
	{
		if ( Object.ReferenceEquals( cultureInfo, CultureInfo.InvariantCulture ) )
		{
			return Designator;
		}

		return cultureInfo is null
			? ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricInductancePerUnitLength_Units_PicohenryPerInch_DisplayDesignator", DimPreferences.ActualCurrentCulture)
			: ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricInductancePerUnitLength_Units_PicohenryPerInch_DisplayDesignator", cultureInfo);
	}

	public static readonly ElectricInductancePerUnitLengthPicohenryPerInchUnit Instance = new ElectricInductancePerUnitLengthPicohenryPerInchUnit();
}
