/*
 * Defines the square foot as a fixed imperial unit of the Square dimension, with the square metre
 * as its BaseUnit. Every property returns a constant, and the private constructor leaves the
 * static Instance as the single object callers share.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional;

internal class SquareSquareFootUnit : DimUnit
{
    private SquareSquareFootUnit() { }

    public override string Name
    {
        get { return "SquareFoot"; }
    }

    public override DimUnitId Id
    {
        get { return new DimUnitId()
        {
            Dimension = Dimension.Square,
            UnitId = 102
        };}
    }

    public override Type ValueType
    {
        get { return typeof(SquareSquareFootValue); }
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
    { get { return "ft2"; } }

    public override string[] DesPatterns
    { get { return new [] { "||ft2" }; } }

    public override IDimUnit BaseUnit
    {
        get { return SquareSquareMetreUnit.Instance; }
    }

    /// <summary>
    /// One square foot equals 0.09290304 square metres, which is 0.3048 squared; with Offset zero,
    /// 10 ft2 is 0.9290304 in BaseUnit terms.
    /// </summary>
    public override decimal Scale
    {
        get { return 0.09290304M; }
    }

    public override decimal Offset
    {
        get { return 0.0M; }
    }

    /// <summary>
    /// The square mile and the cubic foot set this flag and DoNotAutoselect the same way.
    /// </summary>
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
    /// Only the exact CultureInfo.InvariantCulture object returns the raw "ft2". A null culture
    /// uses DimPreferences.ActualCurrentCulture, and any other culture is looked up under the same
    /// resource key.
    /// </summary>
    public override string GetDisplayDesignator(System.Globalization.CultureInfo? cultureInfo = null)
    {
        if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
        {
            return Designator;
        }
        if (cultureInfo == null)
        {
            return ResourceManager.GetString("DimensionalUnits_Dimensions_Square_Units_SquareFoot_DisplayDesignator", DimPreferences.ActualCurrentCulture);
        }
        return ResourceManager.GetString("DimensionalUnits_Dimensions_Square_Units_SquareFoot_DisplayDesignator", cultureInfo);
    }

    public static readonly SquareSquareFootUnit Instance = new SquareSquareFootUnit();
}
