using System;
namespace Melnotro.Data.Dimensional;

/// <summary>
/// A unit for representing noise current densities using microamperes per square root of the hertz as their units of measurement.
/// </summary>
/// <seealso cref="NoiseCurrentDensityMicroamperePerSquareRootHertzValue" />
internal class NoiseCurrentDensityMicroamperePerSquareRootHertzUnit : DimUnit
{
    /// <summary>
    /// The singleton instance of this unit.
    /// </summary>
    public static readonly NoiseCurrentDensityMicroamperePerSquareRootHertzUnit Instance = new NoiseCurrentDensityMicroamperePerSquareRootHertzUnit();

    /// <summary>
    /// The constructor is private so that Instance stays the only object of this unit. With Scale
    /// 0.000001, 1 uA/sqrt(Hz) corresponds to 0.000001 A/sqrt(Hz), so 250 uA/sqrt(Hz) is 0.00025
    /// A/sqrt(Hz). The UnitId -6 follows the same pattern as the milli unit's -3. The designator
    /// uses a plain "u" rather than the micro sign, and that is the text the single designator
    /// pattern matches.
    /// </summary>
    private NoiseCurrentDensityMicroamperePerSquareRootHertzUnit()
    {

    }

    /// <summary>
    /// The name of this unit.
    /// </summary>
    public override string Name => "MicroamperePerSquareRootHertz";

    /// <summary>
    /// The unique Id of this unit.
    /// </summary>
    public override DimUnitId Id => new DimUnitId { Dimension = Dimension.NoiseCurrentDensity, UnitId = -6 };

    /// <summary>
    /// The value type of this unit.
    /// </summary>
    public override Type ValueType => typeof(NoiseCurrentDensityMicroamperePerSquareRootHertzValue);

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
    public override string Designator => "uA/sqrt(Hz)";

    /// <summary>
    /// The designator patterns of this unit.
    /// </summary>
    public override string[] DesPatterns => new string[1] { "||uA/sqrt(Hz)" };

    /// <summary>
    /// The standard unit of this unit's dimension.
    /// </summary>
    public override IDimUnit BaseUnit => NoiseCurrentDensityAmperePerSquareRootHertzUnit.Instance;

    /// <summary>
    /// The scale factor of this unit compared to the base unit.
    /// </summary>
    public override decimal Scale => 0.000001M;

    /// <summary>
    /// The linear offset of this unit compared to the base unit.
    /// </summary>
    public override decimal Offset => 0.0M;

    /// <summary>
    /// The default ordering of this unit.
    /// </summary>
    /// <remarks>The ordering of a dimension unit determines the in which it will be offered to users for selection.</remarks>
    public override int DefaultOrdering => 94;

    /// <summary>
    /// Retrieves (a possibly localized) text that represents the designator of a unit.
    /// </summary>
    public override string GetDisplayDesignator(System.Globalization.CultureInfo? cultureInfo = null)
    {
        // Only the shared InvariantCulture instance returns the fixed Designator "uA/sqrt(Hz)",
        // because the check compares references. A null culture falls back to
        // DimPreferences.ActualCurrentCulture. Any other culture is looked up directly in the
        // resource manager. The resource key embeds both the dimension name and the unit name, so
        // it must be kept in step with the Name property and with the resource file entries.
        return cultureInfo == global::System.Globalization.CultureInfo.InvariantCulture ? Designator : (cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_NoiseCurrentDensity_Units_MicroamperePerSquareRootHertz_DisplayDesignator", DimPreferences.ActualCurrentCulture) : ResourceManager.GetString("DimensionalUnits_Dimensions_NoiseCurrentDensity_Units_MicroamperePerSquareRootHertz_DisplayDesignator", cultureInfo));
    }
}
