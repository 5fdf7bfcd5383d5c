/*
 * Defines the cubic inch as a fixed imperial unit of the Volume dimension whose BaseUnit is the
 * cubic centimetre, which in turn scales against the cubic metre. The cubic mil uses this unit as
 * its BaseUnit, so going from cubic mil to cubic metre takes three Scale steps. Every property is
 * constant behind the single static Instance.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional;

internal class VolumeCubicInchUnit : DimUnit
{
    private VolumeCubicInchUnit() { }

    public override string Name
    {
        get { return "CubicInch"; }
    }

    public override DimUnitId Id
    {
        get { return new DimUnitId()
        {
            Dimension = Dimension.Volume,
            UnitId = 101
        };}
    }

    public override Type ValueType
    {
        get { return typeof(VolumeCubicInchValue); }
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
    { get { return "in3"; } }

    public override string[] DesPatterns
    { get { return new [] { "||in3" }; } }

    public override IDimUnit BaseUnit
    {
        get { return VolumeCubicCentimetreUnit.Instance; }
    }

    /// <summary>
    /// 16.387064 is 2.54 cubed, the number of cubic centimetres in one cubic inch; 10 in3 is
    /// 163.87064 cm3.
    /// </summary>
    public override decimal Scale
    {
        get { return 16.387064M; }
    }

    public override decimal Offset
    {
        get { return 0.0M; }
    }

    public override int DefaultOrdering
    {
        get { return 5; }
    }
    
    /// <summary>
    /// The exact CultureInfo.InvariantCulture object returns "in3". Null uses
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
            return ResourceManager.GetString("DimensionalUnits_Dimensions_Volume_Units_CubicInch_DisplayDesignator", DimPreferences.ActualCurrentCulture);
        }
        return ResourceManager.GetString("DimensionalUnits_Dimensions_Volume_Units_CubicInch_DisplayDesignator", cultureInfo);
    }

    public static readonly VolumeCubicInchUnit Instance = new VolumeCubicInchUnit();
}
