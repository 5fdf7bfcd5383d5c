/*
 * Defines the cubic centimetre as a fixed SI unit of the Volume dimension, measured against the
 * cubic metre. The cubic inch names this unit as its BaseUnit, so cubic inch and cubic mil values
 * reach cubic metres through it. Every property is constant behind the single static Instance.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional;

internal class VolumeCubicCentimetreUnit : DimUnit
{
    private VolumeCubicCentimetreUnit() { }

    public override string Name
    {
        get { return "CubicCentimetre"; }
    }

    public override DimUnitId Id
    {
        get { return new DimUnitId()
        {
            Dimension = Dimension.Volume,
            UnitId = -6
        };}
    }

    public override Type ValueType
    {
        get { return typeof(VolumeCubicCentimetreValue); }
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
    { get { return "cm3"; } }

    public override string[] DesPatterns
    { get { return new [] { "||cm3" }; } }

    public override IDimUnit BaseUnit
    {
        get { return VolumeCubicMetreUnit.Instance; }
    }

    /// <summary>
    /// A centimetre is 0.01 m, so its cube is 0.000001 m3; 2500 cm3 is 0.0025 in BaseUnit terms.
    /// </summary>
    public override decimal Scale
    {
        get { return 0.000001M; }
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
    /// Only the exact CultureInfo.InvariantCulture object returns "cm3". Null uses
    /// DimPreferences.ActualCurrentCulture, and other cultures are looked up directly.
    /// </summary>
    public override string GetDisplayDesignator(System.Globalization.CultureInfo? cultureInfo = null)
    {
        if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
        {
            return Designator;
        }
        if (cultureInfo == null)
        {
            return ResourceManager.GetString("DimensionalUnits_Dimensions_Volume_Units_CubicCentimetre_DisplayDesignator", DimPreferences.ActualCurrentCulture);
        }
        return ResourceManager.GetString("DimensionalUnits_Dimensions_Volume_Units_CubicCentimetre_DisplayDesignator", cultureInfo);
    }

    public static readonly VolumeCubicCentimetreUnit Instance = new VolumeCubicCentimetreUnit();
}
