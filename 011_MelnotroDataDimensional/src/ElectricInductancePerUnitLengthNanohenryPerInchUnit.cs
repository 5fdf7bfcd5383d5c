/*
 * Nanohenry per inch is a singleton Imperial DimUnit of ElectricInductancePerUnitLength, measured
 * against henry per inch by 1e-9 and flagged DoNotSuggest.
 */
using System;
using System.Globalization;
namespace Melnotro.Data.Dimensional;

internal class ElectricInductancePerUnitLengthNanohenryPerInchUnit :
	DimUnit
{
	private ElectricInductancePerUnitLengthNanohenryPerInchUnit()
	{ }

	public override String Name => "NanohenryPerInch";

	/// <summary>
	/// Each read builds a new DimUnitId. UnitId 91 is nine below henry per inch's 100 and distinct
	/// from every other id shown for this dimension.
	/// </summary>
	public override DimUnitId Id => new DimUnitId
	{
		Dimension = Dimension.ElectricInductancePerUnitLength,
		UnitId = 91
	};

	public override Type ValueType => typeof( ElectricInductancePerUnitLengthNanohenryPerInchValue );

	public override UnitSystem System => UnitSystem.Imperial;

	public override Dimension Dimension => Dimension.ElectricInductancePerUnitLength;

	public override Boolean IsStandard => false;

	public override String Designator => "nH/in";

	public override String[] DesPatterns => [ @"||nH/in" ];

	public override IDimUnit BaseUnit => ElectricInductancePerUnitLengthHenryPerInchUnit.Instance;

	/// <summary>
	/// 10 nH/in times 1e-9 is 1e-8 H/in, which H/in's factor of about 39.37 turns into about
	/// 3.937e-7 H/m.
	/// </summary>
	public override Decimal Scale => 1e-9m;

	public override Decimal Offset => 0e0m;

	public override Boolean DoNotSuggest => true;

	public override Int32 DefaultOrdering => 4;

	/// <summary>
	/// Only the shared InvariantCulture instance yields the plain designator. Any other culture, or
	/// the preferred current culture when null, gets the resource text.
	/// </summary>
	public override String GetDisplayDesignator(CultureInfo cultureInfo = null)
	{
		if ( Object.ReferenceEquals( cultureInfo, CultureInfo.InvariantCulture ) )
		{
			return Designator;
		}

		return cultureInfo is null
			? ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricInductancePerUnitLength_Units_NanohenryPerInch_DisplayDesignator", DimPreferences.ActualCurrentCulture)
			: ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricInductancePerUnitLength_Units_NanohenryPerInch_DisplayDesignator", cultureInfo);
	}

	public static readonly ElectricInductancePerUnitLengthNanohenryPerInchUnit Instance = new ElectricInductancePerUnitLengthNanohenryPerInchUnit();
}
