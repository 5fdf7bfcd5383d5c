using System;
namespace Melnotro.Data.Dimensional;

/// <summary>
/// An alternative unit for representing temperature coefficients using parts per million per celsius as their units of measurement.
/// </summary>
/// <seealso cref="TemperatureCoefficientPpmPerCelsiusValue" />
internal class TemperatureCoefficientPpmPerCelsiusUnit : DimUnit
{
    /// <summary>
    /// The singleton instance of this unit.
    /// </summary>
    public static readonly TemperatureCoefficientPpmPerCelsiusUnit Instance = new TemperatureCoefficientPpmPerCelsiusUnit();

    /// <summary>
    /// The constructor is private so that Instance stays the only object of this unit. With Scale
    /// 0.000001, 1 ppm/C corresponds to 0.000001 /C, so 50 ppm/C is 0.00005 /C in the
    /// one-per-celsius base unit. The UnitId -6 matches that power of ten. Offset is zero, so the
    /// conversion is purely multiplicative and a zero coefficient stays zero in either unit.
    /// </summary>
    private TemperatureCoefficientPpmPerCelsiusUnit()
    {

    }

    /// <summary>
    /// The name of this unit.
    /// </summary>
    public override string Name => "PpmPerCelsius";

    /// <summary>
    /// The unique Id of this unit.
    /// </summary>
    public override DimUnitId Id => new DimUnitId { Dimension = Dimension.TemperatureCoefficient, UnitId = -6 };

    /// <summary>
    /// The value type of this unit.
    /// </summary>
    public override Type ValueType => typeof(TemperatureCoefficientPpmPerCelsiusValue);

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
    public override bool IsStandard => false;

    /// <summary>
    /// The designator (unit of measer) part of the string representation of this unit.
    /// </summary>
    public override string Designator => "ppm/C";

    /// <summary>
    /// The designator patterns of this unit.
    /// </summary>
    public override string[] DesPatterns => new string[1] { "||ppm/C" };

    /// <summary>
    /// The standard unit of this unit's dimension.
    /// </summary>
    public override IDimUnit BaseUnit => TemperatureCoefficientOnePerCelsiusUnit.Instance;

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
        // Only the shared InvariantCulture instance returns the literal Designator "ppm/C",
        // because the check compares references. A null argument falls back to
        // DimPreferences.ActualCurrentCulture. Any other culture is used directly for the resource
        // lookup. The key string embeds the PpmPerCelsius name, so it must stay in step with the
        // Name property and with the resource file.
        return cultureInfo == global::System.Globalization.CultureInfo.InvariantCulture ? Designator : (cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_TemperatureCoefficient_Units_PpmPerCelsius_DisplayDesignator", DimPreferences.ActualCurrentCulture) : ResourceManager.GetString("DimensionalUnits_Dimensions_TemperatureCoefficient_Units_PpmPerCelsius_DisplayDesignator", cultureInfo));
    }
}
