/*
 * Declares the area units as singleton DimUnit subclasses: the square metre as the standard unit,
 * and the square decimetre, centimetre and millimetre as scaled units whose BaseUnit is
 * SquareSquareMetreUnit.Instance. Areas scale by the square of the length prefix, so each UnitId
 * is twice the length exponent and equals the exponent of Scale: -2, -4 and -6 for 0.01, 0.0001
 * and 0.000001. Only the square metre is composed of lengths, as metre times metre, and
 * DefaultOrdering runs from 0 for mm2 up to 3 for m2.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;


namespace Melnotro.Data.Dimensional
{
    #region SquareSquareMetreUnit

    /// <summary>
    /// Root of the area dimension, with Scale 1, zero Offset and no BaseUnit.
    /// </summary>
    internal class SquareSquareMetreUnit : DimUnit
    {
        /// <summary>
        /// The metre is listed twice to form m², so both entries are needed. This unit overrides
        /// only NumeratorUnits and declares no denominator list.
        /// </summary>
        private static List<IDimUnit> numeratorUnits = new List<IDimUnit>
        {
            LengthMetreUnit.Instance,
            LengthMetreUnit.Instance,
            
        };
        /// <summary>
        /// Private, so the static Instance is the single object the scaled area units use as their
        /// base.
        /// </summary>
        private SquareSquareMetreUnit()
        {
        }

        public override string Name => "SquareMetre";

        /// <summary>
        /// UnitId 0 marks the unscaled unit.
        /// </summary>
        public override DimUnitId Id =>
            new DimUnitId
            {
                Dimension = Dimension.Square,
                UnitId = 0,
            };

        public override System.Type ValueType => typeof(SquareSquareMetreValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.Square;

        public override bool IsStandard => true;

        /// <summary>
        /// The designator uses a plain digit 2 rather than a superscript, while localized display
        /// text comes from resources.
        /// </summary>
        public override string Designator => "m2";

        public override string[] DesPatterns => new [] { "||m2"};

        public override IDimUnit BaseUnit => null;

        public override IReadOnlyList<IDimUnit> NumeratorUnits => numeratorUnits;
        
        public override decimal Scale => 1.0m;

        public override decimal Offset => 0.0m;

        /// <summary>
        /// 3 places the square metre after the three smaller units, which take 0, 1 and 2.
        /// </summary>
        public override int DefaultOrdering => 3;

        public override string GetDisplayDesignator(CultureInfo cultureInfo = null) => cultureInfo == CultureInfo.InvariantCulture ? Designator :
            (cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_Square_Units_SquareMetre_DisplayDesignator", DimPreferences.ActualCurrentCulture) :
                ResourceManager.GetString("DimensionalUnits_Dimensions_Square_Units_SquareMetre_DisplayDesignator", cultureInfo));

        public static readonly SquareSquareMetreUnit Instance = new SquareSquareMetreUnit();
    }

    #endregion SquareSquareMetreUnit

    #region SquareSquareDecimetreUnit

    /// <summary>
    /// 1 dm² is (0.1 m)² = 0.01 m², hence UnitId -2 rather than -1.
    /// </summary>
    internal class SquareSquareDecimetreUnit : DimUnit
    {
        private SquareSquareDecimetreUnit()
        {
        }

        public override string Name => "SquareDecimetre";

        public override DimUnitId Id =>
            new DimUnitId
            {
                Dimension = Dimension.Square,
                UnitId = -2,
            };

        public override System.Type ValueType => typeof(SquareSquareDecimetreValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.Square;

        public override bool IsStandard => false;

        public override string Designator => "dm2";

        public override string[] DesPatterns => new [] { "||dm2"};

        public override IDimUnit BaseUnit => SquareSquareMetreUnit.Instance;

        /// <summary>
        /// 45 dm² is 45 × 0.01 = 0.45 m².
        /// </summary>
        public override decimal Scale => 0.01m;

        public override decimal Offset => 0.0m;

        public override int DefaultOrdering => 2;

        public override string GetDisplayDesignator(CultureInfo cultureInfo = null) => cultureInfo == CultureInfo.InvariantCulture ? Designator :
            (cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_Square_Units_SquareDecimetre_DisplayDesignator", DimPreferences.ActualCurrentCulture) :
                ResourceManager.GetString("DimensionalUnits_Dimensions_Square_Units_SquareDecimetre_DisplayDesignator", cultureInfo));

        public static readonly SquareSquareDecimetreUnit Instance = new SquareSquareDecimetreUnit();
    }

    #endregion SquareSquareDecimetreUnit

    #region SquareSquareCentimetreUnit

    /// <summary>
    /// (0.01 m)² = 0.0001 m², so 150 cm² is 0.015 m².
    /// </summary>
    internal class SquareSquareCentimetreUnit : DimUnit
    {
        private SquareSquareCentimetreUnit()
        {
        }

        public override string Name => "SquareCentimetre";

        /// <summary>
        /// UnitId -4, the squared centimetre exponent.
        /// </summary>
        public override DimUnitId Id =>
            new DimUnitId
            {
                Dimension = Dimension.Square,
                UnitId = -4,
            };

        public override System.Type ValueType => typeof(SquareSquareCentimetreValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.Square;

        public override bool IsStandard => false;

        public override string Designator => "cm2";

        public override string[] DesPatterns => new [] { "||cm2"};

        public override IDimUnit BaseUnit => SquareSquareMetreUnit.Instance;

        public override decimal Scale => 0.0001m;

        public override decimal Offset => 0.0m;

        public override int DefaultOrdering => 1;

        public override string GetDisplayDesignator(CultureInfo cultureInfo = null) => cultureInfo == CultureInfo.InvariantCulture ? Designator :
            (cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_Square_Units_SquareCentimetre_DisplayDesignator", DimPreferences.ActualCurrentCulture) :
                ResourceManager.GetString("DimensionalUnits_Dimensions_Square_Units_SquareCentimetre_DisplayDesignator", cultureInfo));

        public static readonly SquareSquareCentimetreUnit Instance = new SquareSquareCentimetreUnit();
    }

    #endregion SquareSquareCentimetreUnit

    #region SquareSquareMillimetreUnit

    /// <summary>
    /// The smallest area unit: (0.001 m)² = 10^-6 m², with ordering 0.
    /// </summary>
    internal class SquareSquareMillimetreUnit : DimUnit
    {
        private SquareSquareMillimetreUnit()
        {
        }

        public override string Name => "SquareMillimetre";

        public override DimUnitId Id =>
            new DimUnitId
            {
                Dimension = Dimension.Square,
                UnitId = -6,
            };

        public override System.Type ValueType => typeof(SquareSquareMillimetreValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.Square;

        public override bool IsStandard => false;

        public override string Designator => "mm2";

        public override string[] DesPatterns => new [] { "||mm2"};

        public override IDimUnit BaseUnit => SquareSquareMetreUnit.Instance;

        /// <summary>
        /// 2 500 mm² is 2 500 × 0.000001 = 0.0025 m².
        /// </summary>
        public override decimal Scale => 0.000001m;

        public override decimal Offset => 0.0m;

        public override int DefaultOrdering => 0;

        public override string GetDisplayDesignator(CultureInfo cultureInfo = null) => cultureInfo == CultureInfo.InvariantCulture ? Designator :
            (cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_Square_Units_SquareMillimetre_DisplayDesignator", DimPreferences.ActualCurrentCulture) :
                ResourceManager.GetString("DimensionalUnits_Dimensions_Square_Units_SquareMillimetre_DisplayDesignator", cultureInfo));

        /// <summary>
        /// The sole instance, reached by other code as SquareSquareMillimetreUnit.Instance.
        /// </summary>
        public static readonly SquareSquareMillimetreUnit Instance = new SquareSquareMillimetreUnit();
    }

    #endregion SquareSquareMillimetreUnit

}
