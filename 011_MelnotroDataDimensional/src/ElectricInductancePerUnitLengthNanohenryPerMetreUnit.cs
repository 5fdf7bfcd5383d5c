/*
 * Nanohenry per metre is a singleton SI DimUnit of ElectricInductancePerUnitLength, carrying
 * DoNotSuggest. It converts to henry per metre by the factor 1e-9.
 */
using System;
using System.Globalization;
namespace Melnotro.Data.Dimensional;

internal class ElectricInductancePerUnitLengthNanohenryPerMetreUnit :
	DimUnit
{
	private ElectricInductancePerUnitLengthNanohenryPerMetreUnit()
	{ }

	public override String Name => "NanohenryPerMetre";

	/// <summary>
	/// UnitId -9 pairs with the 1e-9 Scale, just as -6 and -12 do for the micro and pico per-metre
	/// units.
	/// </summary>
	public override DimUnitId Id => new DimUnitId
	{
		Dimension = Dimension.ElectricInductancePerUnitLength,
		UnitId = -9
	};

	public override Type ValueType => typeof( ElectricInductancePerUnitLengthNanohenryPerMetreValue );

	public override UnitSystem System => UnitSystem.SI;

	public override Dimension Dimension => Dimension.ElectricInductancePerUnitLength;

	public override Boolean IsStandard => false;

	public override String Designator => "nH/m";

	public override String[] DesPatterns => [ @"||nH/m" ];

	public override IDimUnit BaseUnit => ElectricInductancePerUnitLengthHenryPerMetreUnit.Instance;

	/// <summary>
	/// 0.25 nH/m times 1e-9 is 2.5e-10 H/m. The Decimal literal holds 1e-9 exactly, which a binary
	/// double would not.
	/// </summary>
	public override Decimal Scale => 1e-9m;

	public override Decimal Offset => 0e0m;

	public override Boolean DoNotSuggest => true;

	public override Int32 DefaultOrdering => 1;

	/// <summary>
	/// The InvariantCulture check is by reference, so only that shared object gets the raw
	/// designator; null defers to DimPreferences.ActualCurrentCulture.
	/// </summary>
	public override String GetDisplayDesignator(CultureInfo cultureInfo = null)
	{
		if ( Object.ReferenceEquals( cultureInfo, CultureInfo.InvariantCulture ) )
		{
			return Designator;
		}

		return cultureInfo is null
			? ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricInductancePerUnitLength_Units_NanohenryPerMetre_DisplayDesignator", DimPreferences.ActualCurrentCulture)
			: ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricInductancePerUnitLength_Units_NanohenryPerMetre_DisplayDesignator", cultureInfo);
	}

	public static readonly ElectricInductancePerUnitLengthNanohenryPerMetreUnit Instance = new ElectricInductancePerUnitLengthNanohenryPerMetreUnit();
}
