using System;
namespace Melnotro.Data.Dimensional;

/// <summary>
/// The base unit for representing temperature coefficients using one per celsius as their units of measurement.
/// </summary>
/// <seealso cref="TemperatureCoefficientOnePerCelsiusValue" />
internal class TemperatureCoefficientOnePerCelsiusUnit : DimUnit
{
    /// <summary>
    /// The singleton instance of this unit.
    /// </summary>
    public static readonly TemperatureCoefficientOnePerCelsiusUnit Instance = new TemperatureCoefficientOnePerCelsiusUnit();

    /// <summary>
    /// The constructor is private so that Instance stays the only object of this unit. This is the
    /// standard unit of its dimension. It has a null BaseUnit, Scale 1.0, Offset 0.0 and UnitId 0,
    /// so its values are already in base terms. The ppm-per-celsius unit names this Instance as its
    /// base. The ordering value 100 is the reference point against which the dimension's other
    /// units are placed.
    /// </summary>
    private TemperatureCoefficientOnePerCelsiusUnit()
    {

    }

    /// <summary>
    /// The name of this unit.
    /// </summary>
    public override string Name => "OnePerCelsius";

    /// <summary>
    /// The unique Id of this unit.
    /// </summary>
    public override DimUnitId Id => new DimUnitId { Dimension = Dimension.TemperatureCoefficient, UnitId = 0 };

    /// <summary>
    /// The value type of this unit.
    /// </summary>
    public override Type ValueType => typeof(TemperatureCoefficientOnePerCelsiusValue);

    /// <summary>
    /// The unit system of this unit.
    /// </summary>
    public override UnitSystem System => UnitSystem.SI;

    /// <summary>
    /// The dimension of this unit.
    /// </summary>
    public override Dimension Dimension => Dimension.TemperatureCoefficient;

    /// <summary>
    /// Is this unit a standard unit of its dimension?
    /// </summary>
    public override bool IsStandard => true;

    /// <summary>
    /// The designator (unit of measer) part of the string representation of this unit.
    /// </summary>
    public override string Designator => "/C";

    /// <summary>
    /// The designator patterns of this unit.
    /// </summary>
    public override string[] DesPatterns => new string[1] { "||/C" };

    /// <summary>
    /// The standard unit of this unit's dimension.
    /// </summary>
    public override IDimUnit BaseUnit => null;

    /// <summary>
    /// The scale factor of this unit compared to the base unit.
    /// </summary>
    public override decimal Scale => 1.0M;

    /// <summary>
    /// The linear offset of this unit compared to the base unit.
    /// </summary>
    public override decimal Offset => 0.0M;

    /// <summary>
    /// The default ordering of this unit.
    /// </summary>
    /// <remarks>The ordering of a dimension unit determines the in which it will be offered to users for selection.</remarks>
    public override int DefaultOrdering => 100;

    /// <summary>
    /// Retrieves (a possibly localized) text that represents the designator of a unit.
    /// </summary>
    public override string GetDisplayDesignator(System.Globalization.CultureInfo? cultureInfo = null)
    {
        // Only the shared InvariantCulture object returns the fixed Designator "/C", since the
        // comparison is by reference. A null culture uses DimPreferences.ActualCurrentCulture.
        // Other cultures are passed straight to the resource manager. The key depends on the
        // dimension name TemperatureCoefficient and the unit name OnePerCelsius, so changing
        // either requires the same change in the resources.
        return cultureInfo == global::System.Globalization.CultureInfo.InvariantCulture ? Designator : (cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_TemperatureCoefficient_Units_OnePerCelsius_DisplayDesignator", DimPreferences.ActualCurrentCulture) : ResourceManager.GetString("DimensionalUnits_Dimensions_TemperatureCoefficient_Units_OnePerCelsius_DisplayDesignator", cultureInfo));
    }
}
