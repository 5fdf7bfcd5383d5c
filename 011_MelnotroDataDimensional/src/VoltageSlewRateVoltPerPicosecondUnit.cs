using System;
namespace Melnotro.Data.Dimensional;

/// <summary>
/// A unit for representing voltage slew rates using volts per picosecond as their units of measurement.
/// </summary>
/// <seealso cref="VoltageSlewRateVoltPerPicosecondValue" />
internal class VoltageSlewRateVoltPerPicosecondUnit : DimUnit
{
    /// <summary>
    /// The singleton instance of this unit.
    /// </summary>
    public static readonly VoltageSlewRateVoltPerPicosecondUnit Instance = new VoltageSlewRateVoltPerPicosecondUnit();

    /// <summary>
    /// The constructor is private so that Instance stays the only object of this unit. With Scale
    /// 1000000000000, 1 V/ps corresponds to 1e12 V/s, the largest factor among the slew-rate units.
    /// Converting values above about 7.9e16 V/ps to V/s would exceed the decimal maximum of about
    /// 7.9e28. The UnitId 12 and ordering value 112 continue the pattern of the smaller units.
    /// </summary>
    private VoltageSlewRateVoltPerPicosecondUnit()
    {

    }

    /// <summary>
    /// The name of this unit.
    /// </summary>
    public override string Name => "VoltPerPicosecond";

    /// <summary>
    /// The unique Id of this unit.
    /// </summary>
    public override DimUnitId Id => new DimUnitId { Dimension = Dimension.VoltageSlewRate, UnitId = 12 };

    /// <summary>
    /// The value type of this unit.
    /// </summary>
    public override Type ValueType => typeof(VoltageSlewRateVoltPerPicosecondValue);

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
    public override string Designator => "V/ps";

    /// <summary>
    /// The designator patterns of this unit.
    /// </summary>
    public override string[] DesPatterns => new string[1] { "||V/ps" };

    /// <summary>
    /// The standard unit of this unit's dimension.
    /// </summary>
    public override IDimUnit BaseUnit => VoltageSlewRateVoltPerSecondUnit.Instance;

    /// <summary>
    /// The scale factor of this unit compared to the base unit.
    /// </summary>
    public override decimal Scale => 1000000000000M;

    /// <summary>
    /// The linear offset of this unit compared to the base unit.
    /// </summary>
    public override decimal Offset => 0.0M;

    /// <summary>
    /// The default ordering of this unit.
    /// </summary>
    /// <remarks>The ordering of a dimension unit determines the in which it will be offered to users for selection.</remarks>
    public override int DefaultOrdering => 112;

    /// <summary>
    /// Retrieves (a possibly localized) text that represents the designator of a unit.
    /// </summary>
    public override string GetDisplayDesignator(System.Globalization.CultureInfo? cultureInfo = null)
    {
        // Only the shared InvariantCulture instance returns the literal Designator "V/ps", because
        // the check compares references. A null culture falls back to
        // DimPreferences.ActualCurrentCulture. Other cultures go directly to the resource manager.
        // The key is built from the dimension and unit names, so both must match the resource
        // entry for the localized designator to be found.
        return cultureInfo == global::System.Globalization.CultureInfo.InvariantCulture ? Designator : (cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_VoltageSlewRate_Units_VoltPerPicosecond_DisplayDesignator", DimPreferences.ActualCurrentCulture) : ResourceManager.GetString("DimensionalUnits_Dimensions_VoltageSlewRate_Units_VoltPerPicosecond_DisplayDesignator", cultureInfo));
    }
}
