/*
 * Defines the square micrometre as a fixed SI unit of the Square dimension, with the square metre
 * as BaseUnit. Its properties are constants read through the single static Instance. Its display
 * text comes either from the fixed "um2" designator or from culture resources.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional;

internal class SquareSquareMicrometreUnit : DimUnit
{
    private SquareSquareMicrometreUnit() { }

    public override string Name
    {
        get { return "SquareMicrometre"; }
    }

    public override DimUnitId Id
    {
        get { return new DimUnitId()
        {
            Dimension = Dimension.Square,
            UnitId = -12
        };}
    }

    public override Type ValueType
    {
        get { return typeof(SquareSquareMicrometreValue); }
    }

    public override UnitSystem System
    {
        get { return UnitSystem.SI; }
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
    { get { return "um2"; } }

    public override string[] DesPatterns
    { get { return new [] { "||um2" }; } }

    public override IDimUnit BaseUnit
    {
        get { return SquareSquareMetreUnit.Instance; }
    }

    /// <summary>
    /// One micrometre is 0.000001 m, so its square is 0.000000000001 square metres, which decimal
    /// holds exactly; 500000 um2 is 0.0000005 in BaseUnit terms.
    /// </summary>
    public override decimal Scale
    {
        get { return 0.000000000001M; }
    }

    public override decimal Offset
    {
        get { return 0.0M; }
    }

    public override int DefaultOrdering
    {
        get { return 88; }
    }
    
    /// <summary>
    /// Reference comparison means only CultureInfo.InvariantCulture itself returns "um2". Null
    /// falls back to DimPreferences.ActualCurrentCulture before the resource lookup.
    /// </summary>
    public override string GetDisplayDesignator(System.Globalization.CultureInfo? cultureInfo = null)
    {
        if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
        {
            return Designator;
        }
        if (cultureInfo == null)
        {
            return ResourceManager.GetString("DimensionalUnits_Dimensions_Square_Units_SquareMicrometre_DisplayDesignator", DimPreferences.ActualCurrentCulture);
        }
        return ResourceManager.GetString("DimensionalUnits_Dimensions_Square_Units_SquareMicrometre_DisplayDesignator", cultureInfo);
    }

    public static readonly SquareSquareMicrometreUnit Instance = new SquareSquareMicrometreUnit();
}
