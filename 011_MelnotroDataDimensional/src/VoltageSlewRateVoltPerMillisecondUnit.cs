using System;
namespace Melnotro.Data.Dimensional;

/// <summary>
/// A unit for representing voltage slew rates using volts per millisecond as their units of measurement.
/// </summary>
/// <seealso cref="VoltageSlewRateVoltPerMillisecondValue" />
internal class VoltageSlewRateVoltPerMillisecondUnit : DimUnit
{
    /// <summary>
    /// The singleton instance of this unit.
    /// </summary>
    public static readonly VoltageSlewRateVoltPerMillisecondUnit Instance = new VoltageSlewRateVoltPerMillisecondUnit();

    /// <summary>
    /// The constructor is private so that Instance stays the only object of this unit. With Scale
    /// 1000, 1 V/ms corresponds to 1000 V/s, so 0.5 V/ms is 500 V/s. The UnitId here is positive 3,
    /// unlike the negative ids of the noise-density units. Its ordering value of 103 places it
    /// after the base unit's 100.
    /// </summary>
    private VoltageSlewRateVoltPerMillisecondUnit()
    {

    }

    /// <summary>
    /// The name of this unit.
    /// </summary>
    public override string Name => "VoltPerMillisecond";

    /// <summary>
    /// The unique Id of this unit.
    /// </summary>
    public override DimUnitId Id => new DimUnitId { Dimension = Dimension.VoltageSlewRate, UnitId = 3 };

    /// <summary>
    /// The value type of this unit.
    /// </summary>
    public override Type ValueType => typeof(VoltageSlewRateVoltPerMillisecondValue);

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
    public override string Designator => "V/ms";

    /// <summary>
    /// The designator patterns of this unit.
    /// </summary>
    public override string[] DesPatterns => new string[1] { "||V/ms" };

    /// <summary>
    /// The standard unit of this unit's dimension.
    /// </summary>
    public override IDimUnit BaseUnit => VoltageSlewRateVoltPerSecondUnit.Instance;

    /// <summary>
    /// The scale factor of this unit compared to the base unit.
    /// </summary>
    public override decimal Scale => 1000M;

    /// <summary>
    /// The linear offset of this unit compared to the base unit.
    /// </summary>
    public override decimal Offset => 0.0M;

    /// <summary>
    /// The default ordering of this unit.
    /// </summary>
    /// <remarks>The ordering of a dimension unit determines the in which it will be offered to users for selection.</remarks>
    public override int DefaultOrdering => 103;

    /// <summary>
    /// Retrieves (a possibly localized) text that represents the designator of a unit.
    /// </summary>
    public override string GetDisplayDesignator(System.Globalization.CultureInfo? cultureInfo = null)
    {
        // Only the shared InvariantCulture object returns the fixed Designator "V/ms", since the
        // comparison is by reference. A null culture falls back to
        // DimPreferences.ActualCurrentCulture. Any other culture goes straight to the resource
        // manager. The key is built from the dimension and unit names, so renaming either requires
        // a matching change to the resource entry.
        return cultureInfo == global::System.Globalization.CultureInfo.InvariantCulture ? Designator : (cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_VoltageSlewRate_Units_VoltPerMillisecond_DisplayDesignator", DimPreferences.ActualCurrentCulture) : ResourceManager.GetString("DimensionalUnits_Dimensions_VoltageSlewRate_Units_VoltPerMillisecond_DisplayDesignator", cultureInfo));
    }
}
