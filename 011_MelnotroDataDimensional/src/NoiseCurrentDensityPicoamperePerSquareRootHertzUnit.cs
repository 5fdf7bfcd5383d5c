using System;
namespace Melnotro.Data.Dimensional;

/// <summary>
/// A unit for representing noise current densities using picoamperes per square root of the hertz as their units of measurement.
/// </summary>
/// <seealso cref="NoiseCurrentDensityPicoamperePerSquareRootHertzValue" />
internal class NoiseCurrentDensityPicoamperePerSquareRootHertzUnit : DimUnit
{
    /// <summary>
    /// The singleton instance of this unit.
    /// </summary>
    public static readonly NoiseCurrentDensityPicoamperePerSquareRootHertzUnit Instance = new NoiseCurrentDensityPicoamperePerSquareRootHertzUnit();

    /// <summary>
    /// The constructor is private so that Instance stays the only object of this unit. With Scale
    /// 0.000000000001, 1 pA/sqrt(Hz) corresponds to 1e-12 A/sqrt(Hz), so 2 pA/sqrt(Hz) is
    /// 0.000000000002 A/sqrt(Hz). The UnitId -12 matches the power of ten in that scale, as the
    /// other noise-density units do. The ordering value 88 is the lowest of the four prefixed
    /// units.
    /// </summary>
    private NoiseCurrentDensityPicoamperePerSquareRootHertzUnit()
    {

    }

    /// <summary>
    /// The name of this unit.
    /// </summary>
    public override string Name => "PicoamperePerSquareRootHertz";

    /// <summary>
    /// The unique Id of this unit.
    /// </summary>
    public override DimUnitId Id => new DimUnitId { Dimension = Dimension.NoiseCurrentDensity, UnitId = -12 };

    /// <summary>
    /// The value type of this unit.
    /// </summary>
    public override Type ValueType => typeof(NoiseCurrentDensityPicoamperePerSquareRootHertzValue);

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
    public override string Designator => "pA/sqrt(Hz)";

    /// <summary>
    /// The designator patterns of this unit.
    /// </summary>
    public override string[] DesPatterns => new string[1] { "||pA/sqrt(Hz)" };

    /// <summary>
    /// The standard unit of this unit's dimension.
    /// </summary>
    public override IDimUnit BaseUnit => NoiseCurrentDensityAmperePerSquareRootHertzUnit.Instance;

    /// <summary>
    /// The scale factor of this unit compared to the base unit.
    /// </summary>
    public override decimal Scale => 0.000000000001M;

    /// <summary>
    /// The linear offset of this unit compared to the base unit.
    /// </summary>
    public override decimal Offset => 0.0M;

    /// <summary>
    /// The default ordering of this unit.
    /// </summary>
    /// <remarks>The ordering of a dimension unit determines the in which it will be offered to users for selection.</remarks>
    public override int DefaultOrdering => 88;

    /// <summary>
    /// Retrieves (a possibly localized) text that represents the designator of a unit.
    /// </summary>
    public override string GetDisplayDesignator(System.Globalization.CultureInfo? cultureInfo = null)
    {
        // Only the shared InvariantCulture instance returns the fixed Designator "pA/sqrt(Hz)",
        // because the check compares references. A null culture resolves through
        // DimPreferences.ActualCurrentCulture. Every other culture is handed to the resource
        // manager as given. The resource key is built from the dimension and unit names, so
        // renaming either one means the matching resource entry must be renamed as well.
        return cultureInfo == global::System.Globalization.CultureInfo.InvariantCulture ? Designator : (cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_NoiseCurrentDensity_Units_PicoamperePerSquareRootHertz_DisplayDesignator", DimPreferences.ActualCurrentCulture) : ResourceManager.GetString("DimensionalUnits_Dimensions_NoiseCurrentDensity_Units_PicoamperePerSquareRootHertz_DisplayDesignator", cultureInfo));
    }
}
