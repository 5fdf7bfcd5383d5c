/*
 * Defines the square kilometre as a fixed SI unit of the Square dimension, measured against the
 * square metre. Every property returns a constant, and the private constructor leaves the static
 * Instance as the only object. GetDisplayDesignator chooses between the fixed "km2" and a
 * localized resource string.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional;

internal class SquareSquareKilometreUnit : DimUnit
{
    private SquareSquareKilometreUnit() { }

    public override string Name
    {
        get { return "SquareKilometre"; }
    }

    public override DimUnitId Id
    {
        get { return new DimUnitId()
        {
            Dimension = Dimension.Square,
            UnitId = 6
        };}
    }

    public override Type ValueType
    {
        get { return typeof(SquareSquareKilometreValue); }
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
    { get { return "km2"; } }

    public override string[] DesPatterns
    { get { return new [] { "||km2" }; } }

    public override IDimUnit BaseUnit
    {
        get { return SquareSquareMetreUnit.Instance; }
    }

    /// <summary>
    /// One square kilometre is 1000 m by 1000 m, so Scale is 1000000 and 2.5 km2 is 2500000 in
    /// BaseUnit terms.
    /// </summary>
    public override decimal Scale
    {
        get { return 1000000M; }
    }

    public override decimal Offset
    {
        get { return 0.0M; }
    }

    public override int DefaultOrdering
    {
        get { return 106; }
    }
    
    /// <summary>
    /// Only the exact CultureInfo.InvariantCulture instance skips resources. A culture that merely
    /// equals it still goes through ResourceManager, and null falls back to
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
            return ResourceManager.GetString("DimensionalUnits_Dimensions_Square_Units_SquareKilometre_DisplayDesignator", DimPreferences.ActualCurrentCulture);
        }
        return ResourceManager.GetString("DimensionalUnits_Dimensions_Square_Units_SquareKilometre_DisplayDesignator", cultureInfo);
    }

    public static readonly SquareSquareKilometreUnit Instance = new SquareSquareKilometreUnit();
}
