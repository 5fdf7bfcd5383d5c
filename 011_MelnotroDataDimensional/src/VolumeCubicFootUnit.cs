/*
 * Defines the cubic foot as a fixed imperial unit of the Volume dimension, expressed directly
 * against the cubic metre rather than through the cubic inch. Every property returns a constant
 * via the single static Instance. Like the square foot, it sets DoNotSuggest and DoNotAutoselect
 * and uses DefaultOrdering 202.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional;

internal class VolumeCubicFootUnit : DimUnit
{
    private VolumeCubicFootUnit() { }

    public override string Name
    {
        get { return "CubicFoot"; }
    }

    public override DimUnitId Id
    {
        get { return new DimUnitId()
        {
            Dimension = Dimension.Volume,
            UnitId = 102
        };}
    }

    public override Type ValueType
    {
        get { return typeof(VolumeCubicFootValue); }
    }

    public override UnitSystem System
    {
        get { return UnitSystem.Imperial; }
    }

    public override Dimension Dimension
    {
        get { return Dimension.Volume; }
    }

    public override bool IsStandard
    {
        get { return false; }
    }

    public override string Designator
    { get { return "ft3"; } }

    public override string[] DesPatterns
    { get { return new [] { "||ft3" }; } }

    public override IDimUnit BaseUnit
    {
        get { return VolumeCubicMetreUnit.Instance; }
    }

    /// <summary>
    /// 0.028316846592 is 0.3048 cubed, the number of cubic metres in one cubic foot; 100 ft3 is
    /// 2.8316846592 in BaseUnit terms.
    /// </summary>
    public override decimal Scale
    {
        get { return 0.028316846592M; }
    }

    public override decimal Offset
    {
        get { return 0.0M; }
    }

    public override bool DoNotSuggest
    {
        get { return true; }
    }

    public override bool DoNotAutoselect
    {
        get { return true; }
    }

    public override int DefaultOrdering
    {
        get { return 202; }
    }
    
    /// <summary>
    /// Only the exact CultureInfo.InvariantCulture object returns "ft3". Null resolves via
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
            return ResourceManager.GetString("DimensionalUnits_Dimensions_Volume_Units_CubicFoot_DisplayDesignator", DimPreferences.ActualCurrentCulture);
        }
        return ResourceManager.GetString("DimensionalUnits_Dimensions_Volume_Units_CubicFoot_DisplayDesignator", cultureInfo);
    }

    public static readonly VolumeCubicFootUnit Instance = new VolumeCubicFootUnit();
}
