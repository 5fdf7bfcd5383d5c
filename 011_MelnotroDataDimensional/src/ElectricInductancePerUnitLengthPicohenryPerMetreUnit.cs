/*
 * Picohenry per metre is a singleton SI DimUnit of ElectricInductancePerUnitLength, flagged
 * DoNotSuggest. It converts straight to henry per metre by 1e-12 and chooses its designator per
 * culture.
 */
using System;
using System.Globalization;
namespace Melnotro.Data.Dimensional;

internal class ElectricInductancePerUnitLengthPicohenryPerMetreUnit :
	DimUnit
{
	private ElectricInductancePerUnitLengthPicohenryPerMetreUnit()
	{ }

	public override String Name => "PicohenryPerMetre";

	public override DimUnitId Id => new DimUnitId
	{
		Dimension = Dimension.ElectricInductancePerUnitLength,
		UnitId = -12
	};

	public override Type ValueType => typeof( ElectricInductancePerUnitLengthPicohenryPerMetreValue );

	public override UnitSystem System => UnitSystem.SI;

	public override Dimension Dimension => Dimension.ElectricInductancePerUnitLength;

	public override Boolean IsStandard => false;

	public override String Designator => "pH/m";

	public override String[] DesPatterns => [ @"||pH/m" ];

	public override IDimUnit BaseUnit => ElectricInductancePerUnitLengthHenryPerMetreUnit.Instance;

	/// <summary>
	/// 1500 pH/m times 1e-12 is 1.5e-9 H/m, the same as 1.5 nH/m under nanohenry per metre's 1e-9.
	/// </summary>
	public override Decimal Scale => 1e-12m;

	public override Decimal Offset => 0e0m;

	public override Boolean DoNotSuggest => true;

	public override Int32 DefaultOrdering => 2;

	/// <summary>
	/// A culture equal to the invariant one but created separately fails the reference test and
	/// goes to the resources.
	/// </summary>
	public override String GetDisplayDesignator(CultureInfo cultureInfo = null)
	{
		if ( Object.ReferenceEquals( cultureInfo, CultureInfo.InvariantCulture ) )
		{
			return Designator;
		}

		return cultureInfo is null
			? ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricInductancePerUnitLength_Units_PicohenryPerMetre_DisplayDesignator", DimPreferences.ActualCurrentCulture)
			: ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricInductancePerUnitLength_Units_PicohenryPerMetre_DisplayDesignator", cultureInfo);
	}

	/// <summary>
	/// Because the constructor is private, this field holds the type's sole instance.
	/// </summary>
	public static readonly ElectricInductancePerUnitLengthPicohenryPerMetreUnit Instance = new ElectricInductancePerUnitLengthPicohenryPerMetreUnit();
}
