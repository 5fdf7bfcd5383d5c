/*
 * Microhenry per metre is a singleton SI DimUnit of ElectricInductancePerUnitLength, marked
 * DoNotSuggest. It converts straight to henry per metre and picks a culture-specific designator.
 */
using System;
using System.Globalization;
namespace Melnotro.Data.Dimensional;

internal class ElectricInductancePerUnitLengthMicrohenryPerMetreUnit :
	DimUnit
{
	private ElectricInductancePerUnitLengthMicrohenryPerMetreUnit()
	{ }

	public override String Name => "MicrohenryPerMetre";

	public override DimUnitId Id => new DimUnitId
	{
		Dimension = Dimension.ElectricInductancePerUnitLength,
		UnitId = -6
	};

	public override Type ValueType => typeof( ElectricInductancePerUnitLengthMicrohenryPerMetreValue );

	public override UnitSystem System => UnitSystem.SI;

	public override Dimension Dimension => Dimension.ElectricInductancePerUnitLength;

	public override Boolean IsStandard => false;

	public override String Designator => "uH/m";

	public override String[] DesPatterns => [ @"||uH/m" ];

	public override IDimUnit BaseUnit => ElectricInductancePerUnitLengthHenryPerMetreUnit.Instance;

	/// <summary>
	/// 0.5 uH/m times 1e-6 is 5e-7 H/m; Offset is zero, so no shift is added.
	/// </summary>
	public override Decimal Scale => 1e-6m;

	public override Decimal Offset => 0e0m;

	public override Boolean DoNotSuggest => true;

	public override Int32 DefaultOrdering => 94;

	/// <summary>
	/// Returns Designator unchanged for the shared InvariantCulture object. Otherwise it reads this
	/// unit's resource string for the given culture, or for DimPreferences.ActualCurrentCulture
	/// when none is given.
	/// </summary>
	public override String GetDisplayDesignator(CultureInfo cultureInfo = null)
	{
		if ( Object.ReferenceEquals( cultureInfo, CultureInfo.InvariantCulture ) )
		{
			return Designator;
		}

		return cultureInfo is null
			? ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricInductancePerUnitLength_Units_MicrohenryPerMetre_DisplayDesignator", DimPreferences.ActualCurrentCulture)
			: ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricInductancePerUnitLength_Units_MicrohenryPerMetre_DisplayDesignator", cultureInfo);
	}

	public static readonly ElectricInductancePerUnitLengthMicrohenryPerMetreUnit Instance = new ElectricInductancePerUnitLengthMicrohenryPerMetreUnit();
}
