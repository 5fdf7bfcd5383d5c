/*
 * Defines the square mile as a fixed imperial unit of the Square dimension, expressed directly
 * against the square metre rather than through the square foot. Every property is constant and
 * reached via the single static Instance. Like the square foot, it sets DoNotSuggest and
 * DoNotAutoselect to true.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional;

internal class SquareSquareMileUnit : DimUnit
{
    private SquareSquareMileUnit() { }

    public override string Name
    {
        get { return "SquareMile"; }
    }

    public override DimUnitId Id
    {
        get { return new DimUnitId()
        {
            Dimension = Dimension.Square,
            UnitId = 103
        };}
    }

    public override Type ValueType
    {
        get { return typeof(SquareSquareMileValue); }
    }

    public override UnitSystem System
    {
        get { return UnitSystem.Imperial; }
    }

    public override Dimension Dimension
    {
        get { return Dimension.Square; }
    }

    public override bool IsStandard
    {
        get { return false; }
    }

    public override string Designator
    { get { return "mi2"; } }

    public override string[] DesPatterns
    { get { return new [] { "||mi2" }; } }

    public override IDimUnit BaseUnit
    {
        get { return SquareSquareMetreUnit.Instance; }
    }

    /// <summary>
    /// 2589988.110336 is 1609.344 squared, the number of square metres in one square mile; 2 mi2 is
    /// 5179976.220672 in BaseUnit terms.
    /// </summary>
    public override decimal Scale
    {
        get { return 2589988.110336M; }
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

    /// <summary>
    /// 203 is one above the square foot's 202.
    /// </summary>
    public override int DefaultOrdering
    {
        get { return 203; }
    }
    
    /// <summary>
    /// The exact CultureInfo.InvariantCulture object yields "mi2". Null resolves through
    /// DimPreferences.ActualCurrentCulture, and any other culture is passed to ResourceManager
    /// unchanged.
    /// </summary>
    public override string GetDisplayDesignator(System.Globalization.CultureInfo? cultureInfo = null)
    {
        if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
        {
            return Designator;
        }
        if (cultureInfo == null)
        {
            return ResourceManager.GetString("DimensionalUnits_Dimensions_Square_Units_SquareMile_DisplayDesignator", DimPreferences.ActualCurrentCulture);
        }
        return ResourceManager.GetString("DimensionalUnits_Dimensions_Square_Units_SquareMile_DisplayDesignator", cultureInfo);
    }

    public static readonly SquareSquareMileUnit Instance = new SquareSquareMileUnit();
}
