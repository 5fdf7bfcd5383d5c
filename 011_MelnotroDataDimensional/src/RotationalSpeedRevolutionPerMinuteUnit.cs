using System;
namespace Melnotro.Data.Dimensional;

/// <summary>
/// The base unit for representing rotational speeds using revolutions per minute as their units of measurement.
/// </summary>
/// <seealso cref="RotationalSpeedRevolutionPerMinuteValue" />
internal class RotationalSpeedRevolutionPerMinuteUnit : DimUnit
{
    /// <summary>
    /// The singleton instance of this unit.
    /// </summary>
    public static readonly RotationalSpeedRevolutionPerMinuteUnit Instance = new RotationalSpeedRevolutionPerMinuteUnit();

    /// <summary>
    /// The constructor is private so that Instance stays the only object of this unit. BaseUnit
    /// points to FrequencyHertzUnit from another dimension. Scale is 1/60 rounded to decimal
    /// precision, so 60 rpm converts to 60 × 0.0166666666666666666666666667, which gives
    /// 1.000000000000000000000000002 Hz, not exactly 1 Hz. Round-trips through this unit can
    /// therefore leave a tiny residue in the last digits.
    /// </summary>
    private RotationalSpeedRevolutionPerMinuteUnit()
    {

    }

    /// <summary>
    /// The name of this unit.
    /// </summary>
    public override string Name => "RevolutionPerMinute";

    /// <summary>
    /// The unique Id of this unit.
    /// </summary>
    public override DimUnitId Id => new DimUnitId { Dimension = Dimension.RotationalSpeed, UnitId = 0 };

    /// <summary>
    /// The value type of this unit.
    /// </summary>
    public override Type ValueType => typeof(RotationalSpeedRevolutionPerMinuteValue);

    /// <summary>
    /// The unit system of this unit.
    /// </summary>
    public override UnitSystem System => UnitSystem.SI;

    /// <summary>
    /// The dimension of this unit.
    /// </summary>
    public override Dimension Dimension => Dimension.RotationalSpeed;

    /// <summary>
    /// Is this unit a standard unit of its dimension?
    /// </summary>
    public override bool IsStandard => true;

    /// <summary>
    /// The designator (unit of measer) part of the string representation of this unit.
    /// </summary>
    public override string Designator => "rpm";

    /// <summary>
    /// The designator patterns of this unit.
    /// </summary>
    public override string[] DesPatterns => new string[1] { "||rpm" };

    /// <summary>
    /// The standard unit of this unit's dimension.
    /// </summary>
    public override IDimUnit BaseUnit => FrequencyHertzUnit.Instance;

    /// <summary>
    /// The scale factor of this unit compared to the base unit.
    /// </summary>
    public override decimal Scale => 0.0166666666666666666666666667M;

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
        // Only the shared InvariantCulture object returns the fixed Designator "rpm", since the
        // comparison is by reference. A null culture is resolved through
        // DimPreferences.ActualCurrentCulture. Every other culture goes straight to the resource
        // manager. The resource key is built from the RotationalSpeed dimension and the
        // RevolutionPerMinute unit name, so both must match the resource entry.
        return cultureInfo == global::System.Globalization.CultureInfo.InvariantCulture ? Designator : (cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_RotationalSpeed_Units_RevolutionPerMinute_DisplayDesignator", DimPreferences.ActualCurrentCulture) : ResourceManager.GetString("DimensionalUnits_Dimensions_RotationalSpeed_Units_RevolutionPerMinute_DisplayDesignator", cultureInfo));
    }
}
