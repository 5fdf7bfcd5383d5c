using System;
namespace Melnotro.Data.Dimensional;

/// <summary>
/// A unit for representing voltage slew rates using volts per microsecond as their units of measurement.
/// </summary>
/// <seealso cref="VoltageSlewRateVoltPerMicrosecondValue" />
internal class VoltageSlewRateVoltPerMicrosecondUnit : DimUnit
{
    /// <summary>
    /// The singleton instance of this unit.
    /// </summary>
    public static readonly VoltageSlewRateVoltPerMicrosecondUnit Instance = new VoltageSlewRateVoltPerMicrosecondUnit();

    /// <summary>
    /// The constructor is private so that Instance stays the only object of this unit. With Scale
    /// 1000000, 1 V/us corresponds to 1,000,000 V/s, so an op-amp rating of 20 V/us is 20,000,000
    /// V/s. The designator uses "us" rather than the micro sign. The ordering value 106 follows the
    /// millisecond unit's 103.
    /// </summary>
    private VoltageSlewRateVoltPerMicrosecondUnit()
    {

    }

    /// <summary>
    /// The name of this unit.
    /// </summary>
    public override string Name => "VoltPerMicrosecond";

    /// <summary>
    /// The unique Id of this unit.
    /// </summary>
    public override DimUnitId Id => new DimUnitId { Dimension = Dimension.VoltageSlewRate, UnitId = 6 };

    /// <summary>
    /// The value type of this unit.
    /// </summary>
    public override Type ValueType => typeof(VoltageSlewRateVoltPerMicrosecondValue);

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
    public override string Designator => "V/us";

    /// <summary>
    /// The designator patterns of this unit.
    /// </summary>
    public override string[] DesPatterns => new string[1] { "||V/us" };

    /// <summary>
    /// The standard unit of this unit's dimension.
    /// </summary>
    public override IDimUnit BaseUnit => VoltageSlewRateVoltPerSecondUnit.Instance;

    /// <summary>
    /// The scale factor of this unit compared to the base unit.
    /// </summary>
    public override decimal Scale => 1000000M;

    /// <summary>
    /// The linear offset of this unit compared to the base unit.
    /// </summary>
    public override decimal Offset => 0.0M;

    /// <summary>
    /// The default ordering of this unit.
    /// </summary>
    /// <remarks>The ordering of a dimension unit determines the in which it will be offered to users for selection.</remarks>
    public override int DefaultOrdering => 106;

    /// <summary>
    /// Retrieves (a possibly localized) text that represents the designator of a unit.
    /// </summary>
    public override string GetDisplayDesignator(System.Globalization.CultureInfo? cultureInfo = null)
    {
        // Only the shared InvariantCulture instance returns the literal Designator "V/us", because
        // the check compares references. A null culture resolves through
        // DimPreferences.ActualCurrentCulture. Every other culture is used directly for the
        // resource lookup. The key string must match the resource entry for VoltPerMicrosecond
        // exactly, or the lookup will not find the localized designator.
        return cultureInfo == global::System.Globalization.CultureInfo.InvariantCulture ? Designator : (cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_VoltageSlewRate_Units_VoltPerMicrosecond_DisplayDesignator", DimPreferences.ActualCurrentCulture) : ResourceManager.GetString("DimensionalUnits_Dimensions_VoltageSlewRate_Units_VoltPerMicrosecond_DisplayDesignator", cultureInfo));
    }
}
