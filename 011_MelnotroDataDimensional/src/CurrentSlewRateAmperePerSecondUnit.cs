using System;
using System.Collections.Generic;
namespace Melnotro.Data.Dimensional;

/// <summary>
/// The base unit for representing current slew rates using amperes per second as their units of measurement.
/// </summary>
/// <seealso cref="CurrentSlewRateAmperePerSecondValue" />
internal class CurrentSlewRateAmperePerSecondUnit : DimUnit
{
    /// <summary>
    /// Static field initializers run in the order they appear in the class. These lists must
    /// therefore stay above Instance, or they would still be null while Instance is being
    /// constructed. Here the numerator holds a single ampere, so the composition is plain A/s. The
    /// inherited remark above NumeratorUnits, though, describes the volt-per-second composition.
    /// </summary>
    private static List<IDimUnit> numeratorUnits = new List<IDimUnit> { ElectricCurrentAmpereUnit.Instance };
    /// <summary>
    /// The denominator holds a single second, which together with the numerator gives A/s. Each
    /// list entry counts as one factor, so adding a second TimeSecondUnit would make the stated
    /// composition A/s². Both lists are handed out through IReadOnlyList properties, so callers see
    /// them through a read-only view.
    /// </summary>
    private static List<IDimUnit> denominatorUnits = new List<IDimUnit> { TimeSecondUnit.Instance };

    /// <summary>
    /// The singleton instance of this unit.
    /// </summary>
    public static readonly CurrentSlewRateAmperePerSecondUnit Instance = new CurrentSlewRateAmperePerSecondUnit();

    /// <summary>
    /// The constructor is private so that Instance stays the only object of this unit. This is the
    /// standard current slew-rate unit, with BaseUnit null, Scale 1.0, Offset 0.0 and UnitId 0.
    /// Values are therefore already in base terms and convert without change. The ordering value
    /// 100 matches that of the other standard units shown.
    /// </summary>
    private CurrentSlewRateAmperePerSecondUnit()
    {

    }

    /// <summary>
    /// The name of this unit.
    /// </summary>
    public override string Name => "AmperePerSecond";

    /// <summary>
    /// The unique Id of this unit.
    /// </summary>
    public override DimUnitId Id => new DimUnitId { Dimension = Dimension.CurrentSlewRate, UnitId = 0 };

    /// <summary>
    /// The value type of this unit.
    /// </summary>
    public override Type ValueType => typeof(CurrentSlewRateAmperePerSecondValue);

    /// <summary>
    /// The unit system of this unit.
    /// </summary>
    public override UnitSystem System => UnitSystem.SI;

    /// <summary>
    /// The dimension of this unit.
    /// </summary>
    public override Dimension Dimension => Dimension.CurrentSlewRate;

    /// <summary>
    /// Is this unit a standard unit of its dimension?
    /// </summary>
    public override bool IsStandard => true;

    /// <summary>
    /// The designator (unit of measer) part of the string representation of this unit.
    /// </summary>
    public override string Designator => "A/s";

    /// <summary>
    /// The designator patterns of this unit.
    /// </summary>
    public override string[] DesPatterns => new string[1] { "||A/s" };

    /// <summary>
    /// The standard unit of this unit's dimension.
    /// </summary>
    public override IDimUnit BaseUnit => null;

    /// <summary>
    /// The unit dimension's numerator units.
    /// </summary>
    /// <remarks>Defines the unit dimension's numerator units, e.g. mass in kg, meter and meter in Volt per second [kg.sq(m)/(sq(s).A)].</remarks>
    public override IReadOnlyList<IDimUnit> NumeratorUnits => numeratorUnits;

    /// <summary>
    /// The unit dimension's denominator units.
    /// </summary>
    /// <remarks>Defines the unit dimension's denominator units, e.g. time in second squared and current in Ampere in Volt per second [kg.sq(m)/(sq(s).A)].</remarks>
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
        // Only the shared InvariantCulture object returns the fixed Designator "A/s", since the
        // comparison is by reference. A null culture resolves through
        // DimPreferences.ActualCurrentCulture. Every other culture is passed straight to the
        // resource manager. The key embeds the CurrentSlewRate dimension and the AmperePerSecond
        // unit name, so the resources must follow any rename of either.
        return cultureInfo == global::System.Globalization.CultureInfo.InvariantCulture ? Designator : (cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_CurrentSlewRate_Units_AmperePerSecond_DisplayDesignator", DimPreferences.ActualCurrentCulture) : ResourceManager.GetString("DimensionalUnits_Dimensions_CurrentSlewRate_Units_AmperePerSecond_DisplayDesignator", cultureInfo));
    }
}
