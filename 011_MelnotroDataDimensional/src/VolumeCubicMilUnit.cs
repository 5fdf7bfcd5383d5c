/*
 * Defines the cubic mil as a fixed imperial unit of the Volume dimension whose BaseUnit is the
 * cubic inch, itself defined against the cubic centimetre. Every property is constant behind the
 * single static Instance. Display text is either "mil3" or a localized resource string.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional;

internal class VolumeCubicMilUnit : DimUnit
{
    private VolumeCubicMilUnit() { }

    public override string Name
    {
        get { return "CubicMil"; }
    }

    public override DimUnitId Id
    {
        get { return new DimUnitId()
        {
            Dimension = Dimension.Volume,
            UnitId = 100
        };}
    }

    public override Type ValueType
    {
        get { return typeof(VolumeCubicMilValue); }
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
    { get { return "mil3"; } }

    public override string[] DesPatterns
    { get { return new [] { "||mil3" }; } }

    public override IDimUnit BaseUnit
    {
        get { return VolumeCubicInchUnit.Instance; }
    }

    /// <summary>
    /// A mil is 0.001 inch, so its cube is 0.000000001 in3; 2000000 mil3 is 0.002 in3. The cubic
    /// millimetre has the same Scale, but against a different BaseUnit.
    /// </summary>
    public override decimal Scale
    {
        get { return 0.000000001M; }
    }

    public override decimal Offset
    {
        get { return 0.0M; }
    }

    public override int DefaultOrdering
    {
        get { return 4; }
    }
    
    /// <summary>
    /// Only the exact CultureInfo.InvariantCulture object returns "mil3". Null falls back to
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
            return ResourceManager.GetString("DimensionalUnits_Dimensions_Volume_Units_CubicMil_DisplayDesignator", DimPreferences.ActualCurrentCulture);
        }
        return ResourceManager.GetString("DimensionalUnits_Dimensions_Volume_Units_CubicMil_DisplayDesignator", cultureInfo);
    }

    public static readonly VolumeCubicMilUnit Instance = new VolumeCubicMilUnit();
}
