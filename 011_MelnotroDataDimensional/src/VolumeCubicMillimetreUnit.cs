/*
 * Defines the cubic millimetre as a fixed SI unit of the Volume dimension, scaled directly against
 * the cubic metre. Every property returns a constant behind the single static Instance.
 * GetDisplayDesignator chooses between "mm3" and a culture-specific resource string.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional;

internal class VolumeCubicMillimetreUnit : DimUnit
{
    private VolumeCubicMillimetreUnit() { }

    public override string Name
    {
        get { return "CubicMillimetre"; }
    }

    public override DimUnitId Id
    {
        get { return new DimUnitId()
        {
            Dimension = Dimension.Volume,
            UnitId = -9
        };}
    }

    public override Type ValueType
    {
        get { return typeof(VolumeCubicMillimetreValue); }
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
        get { return false; }
    }

    public override string Designator
    { get { return "mm3"; } }

    public override string[] DesPatterns
    { get { return new [] { "||mm3" }; } }

    public override IDimUnit BaseUnit
    {
        get { return VolumeCubicMetreUnit.Instance; }
    }

    /// <summary>
    /// A millimetre is 0.001 m, so its cube is 0.000000001 m3; 5000 mm3 is 0.000005 in BaseUnit
    /// terms.
    /// </summary>
    public override decimal Scale
    {
        get { return 0.000000001M; }
    }

    public override decimal Offset
    {
        get { return 0.0M; }
    }

    /// <summary>
    /// 0 is below the cubic centimetre's 1, the decimetre's 2 and the metre's 3.
    /// </summary>
    public override int DefaultOrdering
    {
        get { return 0; }
    }
    
    /// <summary>
    /// Only the exact CultureInfo.InvariantCulture object returns "mm3". Null uses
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
            return ResourceManager.GetString("DimensionalUnits_Dimensions_Volume_Units_CubicMillimetre_DisplayDesignator", DimPreferences.ActualCurrentCulture);
        }
        return ResourceManager.GetString("DimensionalUnits_Dimensions_Volume_Units_CubicMillimetre_DisplayDesignator", cultureInfo);
    }

    public static readonly VolumeCubicMillimetreUnit Instance = new VolumeCubicMillimetreUnit();
}
