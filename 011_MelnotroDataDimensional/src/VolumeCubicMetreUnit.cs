/*
 * Defines the cubic metre as the standard unit of the Volume dimension, with no BaseUnit and a
 * Scale of 1. Instead of a ratio to another unit, it lists its makeup as three metres in
 * NumeratorUnits and does not override DenominatorUnits. The cubic millimetre, centimetre,
 * decimetre and foot scale directly against it. Static fields initialize in textual order, so the
 * list is ready before Instance is built.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Melnotro.Data.Dimensional;

internal class VolumeCubicMetreUnit : DimUnit
{
    private VolumeCubicMetreUnit() { }

    public override string Name
    {
        get { return "CubicMetre"; }
    }

    public override DimUnitId Id
    {
        get { return new DimUnitId()
        {
            Dimension = Dimension.Volume,
            UnitId = 0
        };}
    }

    public override Type ValueType
    {
        get { return typeof(VolumeCubicMetreValue); }
    }

    public override UnitSystem System
    {
        get { return UnitSystem.SI; }
    }

    public override Dimension Dimension
    {
        get { return Dimension.Volume; }
    }

    public override bool IsStandard
    {
        get { return true; }
    }

    public override string Designator
    { get { return "m3"; } }

    public override string[] DesPatterns
    { get { return new [] { "||m3" }; } }

    public override IDimUnit BaseUnit
    {
        get { return null; }
    }

    /// <summary>
    /// The metre appears three times, one entry for each length factor, so the number of entries
    /// carries the cube; the same list object is returned on every read.
    /// </summary>
    private static List<IDimUnit> numeratorUnits = new List<IDimUnit>() { LengthMetreUnit.Instance, LengthMetreUnit.Instance, LengthMetreUnit.Instance };
    public override IReadOnlyList<IDimUnit> NumeratorUnits
    {
        get { return numeratorUnits; }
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
        get { return 3; }
    }
    
    /// <summary>
    /// Only the exact CultureInfo.InvariantCulture object yields "m3". Null uses
    /// DimPreferences.ActualCurrentCulture.
    /// </summary>
    public override string GetDisplayDesignator(System.Globalization.CultureInfo? cultureInfo = null)
    {
        if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
        {
            return Designator;
        }
        if (cultureInfo == null)
        {
            return ResourceManager.GetString("DimensionalUnits_Dimensions_Volume_Units_CubicMetre_DisplayDesignator", DimPreferences.ActualCurrentCulture);
        }
        return ResourceManager.GetString("DimensionalUnits_Dimensions_Volume_Units_CubicMetre_DisplayDesignator", cultureInfo);
    }

    public static readonly VolumeCubicMetreUnit Instance = new VolumeCubicMetreUnit();
}
