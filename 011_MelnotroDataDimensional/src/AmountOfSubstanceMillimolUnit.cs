/*
 * Represents the millimol as one shared instance of an amount-of-substance unit, scaled 10^-3
 * against the mol unit in BaseUnit. It has an ordering slot and a symbol resolved per culture.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace Melnotro.Data.Dimensional
{
    internal class AmountOfSubstanceMillimolUnit : DimUnit
    {
        public static readonly AmountOfSubstanceMillimolUnit Instance = new();

        private AmountOfSubstanceMillimolUnit()
        {
        }

        public override string Name => "Millimol";

        /// <summary>
        /// UnitId -3 equals the exponent of Scale 0.001, and a new id value is built on every read.
        /// </summary>
        public override DimUnitId Id => new()
        {
            Dimension = Dimension.AmountOfSubstance,
            UnitId = -3
        };

        public override Type ValueType => typeof(AmountOfSubstanceMillimolValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.AmountOfSubstance;

        public override bool IsStandard => false;

        /// <summary>
        /// This symbol is lower-case, unlike the megamol's "Mmol", so the two differ only in case.
        /// </summary>
        public override string Designator => "mmol";

        public override string[] DesPatterns => ["||mmol", ];

        public override IDimUnit BaseUnit => AmountOfSubstanceMolUnit.Instance;
        
        public override decimal Scale => 0.001M;
        
        public override decimal Offset => 0.0M;

        public override int DefaultOrdering => 97;

        public override string GetDisplayDesignator(CultureInfo? cultureInfo = null)
        {
            if (cultureInfo == CultureInfo.InvariantCulture)
                return Designator;

            // A null culture uses DimPreferences.ActualCurrentCulture, and any other non-invariant
            // culture is passed straight to the resource lookup. The ! adds no runtime null check.
            return cultureInfo == null
                ? ResourceManager.GetString("DimensionalUnits_Dimensions_AmountOfSubstance_Units_Millimol_DisplayDesignator", DimPreferences.ActualCurrentCulture)!
                : ResourceManager.GetString("DimensionalUnits_Dimensions_AmountOfSubstance_Units_Millimol_DisplayDesignator", cultureInfo)!;
        }
    }
}
