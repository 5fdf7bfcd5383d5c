/*
 * Defines the lumen as the single SI unit of luminous flux, built as a product of candela and
 * steradian instead of as a scaled form of a base unit. Its properties return fixed constants, and
 * its display designator is read from culture-specific resources.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;

namespace Melnotro.Data.Dimensional
{
    internal class LuminousFluxLumenUnit : DimUnit
    {
        public static readonly LuminousFluxLumenUnit Instance = new LuminousFluxLumenUnit();
        private LuminousFluxLumenUnit() { }
        /// <summary>
        /// A lumen is one candela times one steradian, so both units are listed as numerators.
        /// NumeratorUnits returns this same list object on every read.
        /// </summary>
        private static List<IDimUnit> numeratorUnits = new List<IDimUnit>
        {
            LuminousIntensityCandelaUnit.Instance,
            SolidAngleSteradianUnit.Instance,
        };

        public override string Name => "Lumen";


        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.LuminousFlux, UnitId = 0 };


        public override Type ValueType => typeof(LuminousFluxLumenValue);


        public override UnitSystem System => UnitSystem.SI;


        public override Dimension Dimension => Dimension.LuminousFlux;


        public override bool IsStandard => true;


        public override string Designator => "lm";


        public override string[] DesPatterns => new string[] { "||lm" };



        /// <summary>
        /// Null because the lumen is described through NumeratorUnits, not as a multiple of another
        /// unit.
        /// </summary>
        public override IDimUnit BaseUnit => null;


        public override IReadOnlyList<IDimUnit> NumeratorUnits => numeratorUnits;


        public override decimal Scale => 1.0m;



        public override decimal Offset => 0.0m;
        public override int DefaultOrdering => 100;
        public override string GetDisplayDesignator(CultureInfo cultureInfo = null) => (cultureInfo == CultureInfo.InvariantCulture) ? Designator : (cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_LuminousFlux_Units_Lumen_DisplayDesignator", DimPreferences.ActualCurrentCulture) : ResourceManager.GetString("DimensionalUnits_Dimensions_LuminousFlux_Units_Lumen_DisplayDesignator", cultureInfo));
    }
}
