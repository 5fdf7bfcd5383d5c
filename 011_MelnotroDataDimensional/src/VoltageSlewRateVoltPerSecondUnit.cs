using System;
using System.Collections.Generic;
namespace Melnotro.Data.Dimensional;

/// <summary>
/// The base unit for representing voltage slew rates using volts per second as their units of measurement.
/// </summary>
/// <seealso cref="VoltageSlewRateVoltPerSecondValue" />
internal class VoltageSlewRateVoltPerSecondUnit : DimUnit
{
    /// <summary>
    /// Static field initializers run in the order they appear in the class. These lists must
    /// therefore stay above Instance, or they would still be null while Instance is being
    /// constructed. The numerator lists kilogram once and metre twice, which spells out kg·m² as
    /// the remark on NumeratorUnits describes, so a duplicated entry stands for a squared factor.
    /// </summary>
    private static List<IDimUnit> numeratorUnits = new List<IDimUnit> { MassKilogramUnit.Instance, LengthMetreUnit.Instance, LengthMetreUnit.Instance };
    /// <summary>
    /// The denominator lists second four times and ampere once, which gives s⁴·A. Together with the
    /// numerator this yields kg·m²/(s⁴·A), matching the remark on DenominatorUnits. Removing one
    /// TimeSecondUnit entry would change the exponent of seconds in the stated composition. Both
    /// lists are handed out through IReadOnlyList properties, so callers see them through a
    /// read-only view.
    /// </summary>
    private static List<IDimUnit> denominatorUnits = new List<IDimUnit> { TimeSecondUnit.Instance, TimeSecondUnit.Instance, TimeSecondUnit.Instance, TimeSecondUnit.Instance, ElectricCurrentAmpereUnit.Instance };

    /// <summary>
    /// The singleton instance of this unit.
    /// </summary>
    public static readonly VoltageSlewRateVoltPerSecondUnit Instance = new VoltageSlewRateVoltPerSecondUnit();

    /// <summary>
    /// The constructor is private so that Instance stays the only object of this unit. This is the
    /// standard slew-rate unit: BaseUnit is null, Scale is 1.0 and UnitId is 0. The millisecond,
    /// microsecond, nanosecond and picosecond units all name this Instance as their base. Only this
    /// unit and the ampere-per-second unit carry numerator and denominator unit lists.
    /// </summary>
    private VoltageSlewRateVoltPerSecondUnit()
    {

    }

    /// <summary>
    /// The name of this unit.
    /// </summary>
    public override string Name => "VoltPerSecond";

    /// <summary>
    /// The unique Id of this unit.
    /// </summary>
    public override DimUnitId Id => new DimUnitId { Dimension = Dimension.VoltageSlewRate, UnitId = 0 };

    /// <summary>
    /// The value type of this unit.
    /// </summary>
    public override Type ValueType => typeof(VoltageSlewRateVoltPerSecondValue);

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
    public override bool IsStandard => true;

    /// <summary>
    /// The designator (unit of measer) part of the string representation of this unit.
    /// </summary>
    public override string Designator => "V/s";

    /// <summary>
    /// The designator patterns of this unit.
    /// </summary>
    public override string[] DesPatterns => new string[1] { "||V/s" };

    /// <summary>
    /// The standard unit of this unit's dimension.
    /// </summary>
    public override IDimUnit BaseUnit => null;

    /// <summary>
    /// The unit dimension's numerator units.
    /// </summary>
    /// <remarks>Defines the unit dimension's numerator units, e.g. mass in kg, meter and meter in Volt per second [kg.sq(m)/(sq(sq(s)).A)].</remarks>
    public override IReadOnlyList<IDimUnit> NumeratorUnits => numeratorUnits;

    /// <summary>
    /// The unit dimension's denominator units.
    /// </summary>
    /// <remarks>Defines the unit dimension's denominator units, e.g. time in second to the fourth power and current in Ampere in Volt per second [kg.sq(m)/(sq(sq(s)).A)].</remarks>
    public override IReadOnlyList<IDimUnit> DenominatorUnits => denominatorUnits;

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
        // Only the shared InvariantCulture instance returns the literal Designator "V/s", because
        // the check compares references. A null culture uses DimPreferences.ActualCurrentCulture.
        // Other cultures are passed to the resource manager as given. The key embeds the
        // VoltageSlewRate dimension and the VoltPerSecond unit name, so the resources must change
        // whenever either name does.
        return cultureInfo == global::System.Globalization.CultureInfo.InvariantCulture ? Designator : (cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_VoltageSlewRate_Units_VoltPerSecond_DisplayDesignator", DimPreferences.ActualCurrentCulture) : ResourceManager.GetString("DimensionalUnits_Dimensions_VoltageSlewRate_Units_VoltPerSecond_DisplayDesignator", cultureInfo));
    }
}
