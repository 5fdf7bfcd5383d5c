using System;
namespace Melnotro.Data.Dimensional;

/// <summary>
/// A unit for representing noise current densities using milliamperes per square root of the hertz as their units of measurement.
/// </summary>
/// <seealso cref="NoiseCurrentDensityMilliamperePerSquareRootHertzValue" />
internal class NoiseCurrentDensityMilliamperePerSquareRootHertzUnit : DimUnit
{
    /// <summary>
    /// The singleton instance of this unit.
    /// </summary>
    public static readonly NoiseCurrentDensityMilliamperePerSquareRootHertzUnit Instance = new NoiseCurrentDensityMilliamperePerSquareRootHertzUnit();

    /// <summary>
    /// The constructor is private so that Instance stays the only object of this unit. With Scale
    /// 0.001, 1 mA/sqrt(Hz) corresponds to 0.001 A/sqrt(Hz) in the base unit. The Id keeps -3 as
    /// the UnitId, and its sibling units use -6, -9 and -12. The display ordering of 97 sits above
    /// micro (94), nano (91) and pico (88).
    /// </summary>
    private NoiseCurrentDensityMilliamperePerSquareRootHertzUnit()
    {

    }

    /// <summary>
    /// The name of this unit.
    /// </summary>
    public override string Name => "MilliamperePerSquareRootHertz";

    /// <summary>
    /// The unique Id of this unit.
    /// </summary>
    public override DimUnitId Id => new DimUnitId { Dimension = Dimension.NoiseCurrentDensity, UnitId = -3 };

    /// <summary>
    /// The value type of this unit.
    /// </summary>
    public override Type ValueType => typeof(NoiseCurrentDensityMilliamperePerSquareRootHertzValue);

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
    public override string Designator => "mA/sqrt(Hz)";

    /// <summary>
    /// The designator patterns of this unit.
    /// </summary>
    public override string[] DesPatterns => new string[1] { "||mA/sqrt(Hz)" };

    /// <summary>
    /// The standard unit of this unit's dimension.
    /// </summary>
    public override IDimUnit BaseUnit => NoiseCurrentDensityAmperePerSquareRootHertzUnit.Instance;

    /// <summary>
    /// The scale factor of this unit compared to the base unit.
    /// </summary>
    public override decimal Scale => 0.001M;

    /// <summary>
    /// The linear offset of this unit compared to the base unit.
    /// </summary>
    public override decimal Offset => 0.0M;

    /// <summary>
    /// The default ordering of this unit.
    /// </summary>
    /// <remarks>The ordering of a dimension unit determines the in which it will be offered to users for selection.</remarks>
    public override int DefaultOrdering => 97;

    /// <summary>
    /// Retrieves (a possibly localized) text that represents the designator of a unit.
    /// </summary>
    public override string GetDisplayDesignator(System.Globalization.CultureInfo? cultureInfo = null)
    {
        // Only the shared CultureInfo.InvariantCulture object takes the first branch, because the
        // check compares references, and it returns the fixed Designator "mA/sqrt(Hz)" without a
        // resource lookup. A null culture is resolved through DimPreferences.ActualCurrentCulture
        // rather than the thread culture. Any other culture is passed straight to the resource
        // manager under the key built from dimension and unit name, so renaming the unit requires
        // renaming the resource entry too.
        return cultureInfo == global::System.Globalization.CultureInfo.InvariantCulture ? Designator : (cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_NoiseCurrentDensity_Units_MilliamperePerSquareRootHertz_DisplayDesignator", DimPreferences.ActualCurrentCulture) : ResourceManager.GetString("DimensionalUnits_Dimensions_NoiseCurrentDensity_Units_MilliamperePerSquareRootHertz_DisplayDesignator", cultureInfo));
    }
}
