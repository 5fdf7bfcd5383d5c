/*
 * Defines the cubic decimetre as a fixed SI unit of the Volume dimension, scaled directly against
 * the cubic metre. All properties return constants through the single static Instance.
 * GetDisplayDesignator chooses between "dm3" and a localized resource string.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional;

internal class VolumeCubicDecimetreUnit : DimUnit
{
    private VolumeCubicDecimetreUnit() { }

    public override string Name
    {
        get { return "CubicDecimetre"; }
    }

    public override DimUnitId Id
    {
        get { return new DimUnitId()
        {
            Dimension = Dimension.Volume,
            UnitId = -3
        };}
    }

    public override Type ValueType
    {
        get { return typeof(VolumeCubicDecimetreValue); }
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
    { get { return "dm3"; } }

    public override string[] DesPatterns
    { get { return new [] { "||dm3" }; } }

    public override IDimUnit BaseUnit
    {
        get { return VolumeCubicMetreUnit.Instance; }
    }

    /// <summary>
    /// A decimetre is 0.1 m, so one cubic decimetre is 0.001 m3, and 750 dm3 is 0.75 in BaseUnit
    /// terms.
    /// </summary>
    public override decimal Scale
    {
        get { return 0.001M; }
    }

    public override decimal Offset
    {
        get { return 0.0M; }
    }

    /// <summary>
    /// DefaultOrdering 2 is between the cubic centimetre's 1 and the cubic metre's 3.
    /// </summary>
    public override int DefaultOrdering
    {
        get { return 2; }
    }
    
    /// <summary>
    /// Reference equality means only CultureInfo.InvariantCulture itself yields "dm3". Null falls
    /// back to DimPreferences.ActualCurrentCulture.
    /// </summary>
    public override string GetDisplayDesignator(System.Globalization.CultureInfo? cultureInfo = null)
    {
        if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
        {
            return Designator;
        }
        if (cultureInfo == null)
        {
            return ResourceManager.GetString("DimensionalUnits_Dimensions_Volume_Units_CubicDecimetre_DisplayDesignator", DimPreferences.ActualCurrentCulture);
        }
        return ResourceManager.GetString("DimensionalUnits_Dimensions_Volume_Units_CubicDecimetre_DisplayDesignator", cultureInfo);
    }

    public static readonly VolumeCubicDecimetreUnit Instance = new VolumeCubicDecimetreUnit();
}
