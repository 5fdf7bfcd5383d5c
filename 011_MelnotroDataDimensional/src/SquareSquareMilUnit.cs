/*
 * Defines the square mil as a fixed imperial unit of the Square dimension whose BaseUnit is the
 * square inch, which is itself defined against the square centimetre. Reaching square metres from
 * here therefore takes more than one Scale step. Every member returns a constant through the
 * single static Instance.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional;

internal class SquareSquareMilUnit : DimUnit
{
    private SquareSquareMilUnit() { }

    public override string Name
    {
        get { return "SquareMil"; }
    }

    public override DimUnitId Id
    {
        get { return new DimUnitId()
        {
            Dimension = Dimension.Square,
            UnitId = 100
        };}
    }

    public override Type ValueType
    {
        get { return typeof(SquareSquareMilValue); }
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
    { get { return "mil2"; } }

    public override string[] DesPatterns
    { get { return new [] { "||mil2" }; } }

    public override IDimUnit BaseUnit
    {
        get { return SquareSquareInchUnit.Instance; }
    }

    /// <summary>
    /// A mil is a thousandth of an inch, so one square mil is 0.000001 square inches; 250000 mil2
    /// is 0.25 in2.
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
        get { return 4; }
    }
    
    /// <summary>
    /// Only the exact CultureInfo.InvariantCulture object returns "mil2". Null uses
    /// DimPreferences.ActualCurrentCulture, and other cultures go straight to the resource lookup.
    /// </summary>
    public override string GetDisplayDesignator(System.Globalization.CultureInfo? cultureInfo = null)
    {
        if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
        {
            return Designator;
        }
        if (cultureInfo == null)
        {
            return ResourceManager.GetString("DimensionalUnits_Dimensions_Square_Units_SquareMil_DisplayDesignator", DimPreferences.ActualCurrentCulture);
        }
        return ResourceManager.GetString("DimensionalUnits_Dimensions_Square_Units_SquareMil_DisplayDesignator", cultureInfo);
    }

    public static readonly SquareSquareMilUnit Instance = new SquareSquareMilUnit();
}
