/*
 * Defines the square inch as a fixed imperial unit of the Square dimension whose BaseUnit is the
 * square centimetre, not the square metre. The square mil names this unit as its own BaseUnit, so
 * this unit sits in the middle of a chain of Scale steps. All members return constants behind the
 * single static Instance.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional;

internal class SquareSquareInchUnit : DimUnit
{
    private SquareSquareInchUnit() { }

    public override string Name
    {
        get { return "SquareInch"; }
    }

    public override DimUnitId Id
    {
        get { return new DimUnitId()
        {
            Dimension = Dimension.Square,
            UnitId = 101
        };}
    }

    public override Type ValueType
    {
        get { return typeof(SquareSquareInchValue); }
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
    { get { return "in2"; } }

    public override string[] DesPatterns
    { get { return new [] { "||in2" }; } }

    public override IDimUnit BaseUnit
    {
        get { return SquareSquareCentimetreUnit.Instance; }
    }

    /// <summary>
    /// 6.4516 is 2.54 squared: one square inch equals 6.4516 square centimetres, so 3 in2 is
    /// 19.3548 cm2.
    /// </summary>
    public override decimal Scale
    {
        get { return 6.4516M; }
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
    /// The invariant culture object itself yields "in2". Null resolves through
    /// DimPreferences.ActualCurrentCulture, and other cultures are passed to the resource lookup as
    /// given.
    /// </summary>
    public override string GetDisplayDesignator(System.Globalization.CultureInfo? cultureInfo = null)
    {
        if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
        {
            return Designator;
        }
        if (cultureInfo == null)
        {
            return ResourceManager.GetString("DimensionalUnits_Dimensions_Square_Units_SquareInch_DisplayDesignator", DimPreferences.ActualCurrentCulture);
        }
        return ResourceManager.GetString("DimensionalUnits_Dimensions_Square_Units_SquareInch_DisplayDesignator", cultureInfo);
    }

    public static readonly SquareSquareInchUnit Instance = new SquareSquareInchUnit();
}
