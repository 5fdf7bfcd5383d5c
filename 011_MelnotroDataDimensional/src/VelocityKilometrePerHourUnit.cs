/*
 * Defines the kilometre per hour as a fixed SI unit of the Velocity dimension, scaled against the
 * metre per second. Its properties are constants read through the single static Instance. Display
 * text comes either from "km/h" or from culture resources.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional;

internal class VelocityKilometrePerHourUnit : DimUnit
{
    private VelocityKilometrePerHourUnit() { }

    public override string Name
    {
        get { return "KilometrePerHour"; }
    }

    public override DimUnitId Id
    {
        get { return new DimUnitId()
        {
            Dimension = Dimension.Velocity,
            UnitId = 100
        };}
    }

    public override Type ValueType
    {
        get { return typeof(VelocityKilometrePerHourValue); }
    }

    public override UnitSystem System
    {
        get { return UnitSystem.SI; }
    }

    public override Dimension Dimension
    {
        get { return Dimension.Velocity; }
    }

    public override bool IsStandard
    {
        get { return false; }
    }

    public override string Designator
    { get { return "km/h"; } }

    public override string[] DesPatterns
    { get { return new [] { "||km/h" }; } }

    public override IDimUnit BaseUnit
    {
        get { return VelocityMetrePerSecondUnit.Instance; }
    }

    /// <summary>
    /// The value is 1000/3600 rounded at the 28th decimal place, so it is close to 5/18 but not
    /// exactly equal; 90 km/h comes to about 25 m/s, with a remainder far below the last shown
    /// digit.
    /// </summary>
    public override decimal Scale
    {
        get { return 0.2777777777777777777777777778M; }
    }

    public override decimal Offset
    {
        get { return 0.0M; }
    }

    public override int DefaultOrdering
    {
        get { return 1; }
    }
    
    /// <summary>
    /// Only the exact CultureInfo.InvariantCulture object returns "km/h". Null defers to
    /// DimPreferences.ActualCurrentCulture, and other cultures go straight to ResourceManager.
    /// </summary>
    public override string GetDisplayDesignator(System.Globalization.CultureInfo? cultureInfo = null)
    {
        if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
        {
            return Designator;
        }
        if (cultureInfo == null)
        {
            return ResourceManager.GetString("DimensionalUnits_Dimensions_Velocity_Units_KilometrePerHour_DisplayDesignator", DimPreferences.ActualCurrentCulture);
        }
        return ResourceManager.GetString("DimensionalUnits_Dimensions_Velocity_Units_KilometrePerHour_DisplayDesignator", cultureInfo);
    }

    public static readonly VelocityKilometrePerHourUnit Instance = new VelocityKilometrePerHourUnit();
}
