/*
 * Defines the metre per second as the standard unit of the Velocity dimension, the unit that the
 * kilometre per hour scales against. It has no BaseUnit and a Scale of 1. Instead it describes
 * itself as a ratio: one metre in NumeratorUnits over one second in DenominatorUnits. Static
 * fields initialize in the order written, so both lists exist before the shared Instance is
 * created.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Melnotro.Data.Dimensional;

internal class VelocityMetrePerSecondUnit : DimUnit
{
    private VelocityMetrePerSecondUnit() { }

    public override string Name
    {
        get { return "MetrePerSecond"; }
    }

    public override DimUnitId Id
    {
        get { return new DimUnitId()
        {
            Dimension = Dimension.Velocity,
            UnitId = 0
        };}
    }

    public override Type ValueType
    {
        get { return typeof(VelocityMetrePerSecondValue); }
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
        get { return true; }
    }

    public override string Designator
    { get { return "m/s"; } }

    public override string[] DesPatterns
    { get { return new [] { "||m/s" }; } }

    public override IDimUnit BaseUnit
    {
        // The null BaseUnit ends the chain that starts from units such as the kilometre per hour,
        // which name this unit as their BaseUnit.
        get { return null; }
    }

    /// <summary>
    /// The field is typed as List but exposed only as IReadOnlyList, and the same list object is
    /// returned on every read; the denominator list below works the same way.
    /// </summary>
    private static List<IDimUnit> numeratorUnits = new List<IDimUnit>() { LengthMetreUnit.Instance };
    public override IReadOnlyList<IDimUnit> NumeratorUnits
    {
        get { return numeratorUnits; }
    }

    private static List<IDimUnit> denominatorUnits = new List<IDimUnit>() { TimeSecondUnit.Instance };
    public override IReadOnlyList<IDimUnit> DenominatorUnits
    {
        get { return denominatorUnits; }
    }

    public override decimal Scale
    {
        get { return 1.0M; }
    }

    public override decimal Offset
    {
        get { return 0.0M; }
    }

    public override int DefaultOrdering
    {
        get { return 0; }
    }
    
    /// <summary>
    /// The exact CultureInfo.InvariantCulture object returns "m/s". Null resolves via
    /// DimPreferences.ActualCurrentCulture before the resource lookup.
    /// </summary>
    public override string GetDisplayDesignator(System.Globalization.CultureInfo? cultureInfo = null)
    {
        if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
        {
            return Designator;
        }
        if (cultureInfo == null)
        {
            return ResourceManager.GetString("DimensionalUnits_Dimensions_Velocity_Units_MetrePerSecond_DisplayDesignator", DimPreferences.ActualCurrentCulture);
        }
        return ResourceManager.GetString("DimensionalUnits_Dimensions_Velocity_Units_MetrePerSecond_DisplayDesignator", cultureInfo);
    }

    public static readonly VelocityMetrePerSecondUnit Instance = new VelocityMetrePerSecondUnit();
}
