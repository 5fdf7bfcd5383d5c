using System;
namespace Melnotro.Data.Dimensional;

/// <summary>
/// A unit for representing noise current densities using nanoamperes per square root of the hertz as their units of measurement.
/// </summary>
/// <seealso cref="NoiseCurrentDensityNanoamperePerSquareRootHertzValue" />
internal class NoiseCurrentDensityNanoamperePerSquareRootHertzUnit : DimUnit
{
    /// <summary>
    /// The singleton instance of this unit.
    /// </summary>
    public static readonly NoiseCurrentDensityNanoamperePerSquareRootHertzUnit Instance = new NoiseCurrentDensityNanoamperePerSquareRootHertzUnit();

    /// <summary>
    /// The constructor is private so that Instance stays the only object of this unit. With Scale
    /// 0.000000001, 1 nA/sqrt(Hz) corresponds to 1e-9 A/sqrt(Hz), so 3 nA/sqrt(Hz) is 0.000000003
    /// A/sqrt(Hz). Decimal holds that scale exactly, so no binary rounding enters the conversion.
    /// The ordering value 91 places this unit between micro at 94 and pico at 88.
    /// </summary>
    private NoiseCurrentDensityNanoamperePerSquareRootHertzUnit()
    {

    }

    /// <summary>
    /// The name of this unit.
    /// </summary>
    public override string Name => "NanoamperePerSquareRootHertz";

    /// <summary>
    /// The unique Id of this unit.
    /// </summary>
    public override DimUnitId Id => new DimUnitId { Dimension = Dimension.NoiseCurrentDensity, UnitId = -9 };

    /// <summary>
    /// The value type of this unit.
    /// </summary>
    public override Type ValueType => typeof(NoiseCurrentDensityNanoamperePerSquareRootHertzValue);

    /// <summary>
    /// The unit system of this unit.
    /// </summary>
    public override UnitSystem System => UnitSystem.SI;

    /// <summary>
    /// The dimension of this unit.
    /// </summary>
    public override Dimension Dimension => Dimension.NoiseCurrentDensity;

    /// <summary>
    /// Is this unit a standard unit of its dimension?
    /// </summary>
    public override bool IsStandard => false;

    /// <summary>
    /// The designator (unit of measer) part of the string representation of this unit.
    /// </summary>
    public override string Designator => "nA/sqrt(Hz)";

    /// <summary>
    /// The designator patterns of this unit.
    /// </summary>
    public override string[] DesPatterns => new string[1] { "||nA/sqrt(Hz)" };

    /// <summary>
    /// The standard unit of this unit's dimension.
    /// </summary>
    public override IDimUnit BaseUnit => NoiseCurrentDensityAmperePerSquareRootHertzUnit.Instance;

    /// <summary>
    /// The scale factor of this unit compared to the base unit.
    /// </summary>
    public override decimal Scale => 0.000000001M;

    /// <summary>
    /// The linear offset of this unit compared to the base unit.
    /// </summary>
    public override decimal Offset => 0.0M;

    /// <summary>
    /// The default ordering of this unit.
    /// </summary>
    /// <remarks>The ordering of a dimension unit determines the in which it will be offered to users for selection.</remarks>
    public override int DefaultOrdering => 91;

    /// <summary>
    /// Retrieves (a possibly localized) text that represents the designator of a unit.
    /// </summary>
    public override string GetDisplayDesignator(System.Globalization.CultureInfo? cultureInfo = null)
    {
        // Only the shared InvariantCulture object yields the literal Designator "nA/sqrt(Hz)",
        // since the comparison is by reference. A null argument uses
        // DimPreferences.ActualCurrentCulture as the lookup culture. Any other culture goes
        // straight to the resource manager. The key string must match the resource entry exactly,
        // because it follows the pattern of dimension name, then unit name, then
        // DisplayDesignator.
        return cultureInfo == global::System.Globalization.CultureInfo.InvariantCulture ? Designator : (cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_NoiseCurrentDensity_Units_NanoamperePerSquareRootHertz_DisplayDesignator", DimPreferences.ActualCurrentCulture) : ResourceManager.GetString("DimensionalUnits_Dimensions_NoiseCurrentDensity_Units_NanoamperePerSquareRootHertz_DisplayDesignator", cultureInfo));
    }
}
