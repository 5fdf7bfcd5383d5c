using System;
namespace Melnotro.Data.Dimensional;

/// <summary>
/// A unit for representing voltage slew rates using volts per nanosecond as their units of measurement.
/// </summary>
/// <seealso cref="VoltageSlewRateVoltPerNanosecondValue" />
internal class VoltageSlewRateVoltPerNanosecondUnit : DimUnit
{
    /// <summary>
    /// The singleton instance of this unit.
    /// </summary>
    public static readonly VoltageSlewRateVoltPerNanosecondUnit Instance = new VoltageSlewRateVoltPerNanosecondUnit();

    /// <summary>
    /// The constructor is private so that Instance stays the only object of this unit. With Scale
    /// 1000000000, 1 V/ns corresponds to 1e9 V/s, so 2 V/ns is 2,000,000,000 V/s. Decimal holds
    /// such values exactly, though large inputs multiplied by this scale come closer to the decimal
    /// range limit. The UnitId 9 matches the power of ten in the scale.
    /// </summary>
    private VoltageSlewRateVoltPerNanosecondUnit()
    {

    }

    /// <summary>
    /// The name of this unit.
    /// </summary>
    public override string Name => "VoltPerNanosecond";

    /// <summary>
    /// The unique Id of this unit.
    /// </summary>
    public override DimUnitId Id => new DimUnitId { Dimension = Dimension.VoltageSlewRate, UnitId = 9 };

    /// <summary>
    /// The value type of this unit.
    /// </summary>
    public override Type ValueType => typeof(VoltageSlewRateVoltPerNanosecondValue);

    /// <summary>
    /// The unit system of this unit.
    /// </summary>
    public override UnitSystem System => UnitSystem.SI;

    /// <summary>
    /// The dimension of this unit.
    /// </summary>
    public override Dimension Dimension => Dimension.VoltageSlewRate;

    /// <summary>
    /// Is this unit a standard unit of its dimension?
    /// </summary>
    public override bool IsStandard => false;

    /// <summary>
    /// The designator (unit of measer) part of the string representation of this unit.
    /// </summary>
    public override string Designator => "V/ns";

    /// <summary>
    /// The designator patterns of this unit.
    /// </summary>
    public override string[] DesPatterns => new string[1] { "||V/ns" };

    /// <summary>
    /// The standard unit of this unit's dimension.
    /// </summary>
    public override IDimUnit BaseUnit => VoltageSlewRateVoltPerSecondUnit.Instance;

    /// <summary>
    /// The scale factor of this unit compared to the base unit.
    /// </summary>
    public override decimal Scale => 1000000000M;

    /// <summary>
    /// The linear offset of this unit compared to the base unit.
    /// </summary>
    public override decimal Offset => 0.0M;

    /// <summary>
    /// The default ordering of this unit.
    /// </summary>
    /// <remarks>The ordering of a dimension unit determines the in which it will be offered to users for selection.</remarks>
    public override int DefaultOrdering => 109;

    /// <summary>
    /// Retrieves (a possibly localized) text that represents the designator of a unit.
    /// </summary>
    public override string GetDisplayDesignator(System.Globalization.CultureInfo? cultureInfo = null)
    {
        // Only the shared InvariantCulture object returns the fixed Designator "V/ns", since the
        // comparison is by reference. A null argument uses DimPreferences.ActualCurrentCulture.
        // Any other culture is handed straight to the resource manager. The resource key embeds
        // the VoltPerNanosecond name and must stay in step with the Name property and with the
        // resource file.
        return cultureInfo == global::System.Globalization.CultureInfo.InvariantCulture ? Designator : (cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_VoltageSlewRate_Units_VoltPerNanosecond_DisplayDesignator", DimPreferences.ActualCurrentCulture) : ResourceManager.GetString("DimensionalUnits_Dimensions_VoltageSlewRate_Units_VoltPerNanosecond_DisplayDesignator", cultureInfo));
    }
}
