/*
 * Represents the megamol, a singleton unit of amount of substance linked to the mol unit as its
 * BaseUnit. It carries a scale of 10^6 and an ordering value placed among the other mol units.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace Melnotro.Data.Dimensional
{
    internal class AmountOfSubstanceMegamolUnit : DimUnit
    {
        public static readonly AmountOfSubstanceMegamolUnit Instance = new();

        private AmountOfSubstanceMegamolUnit()
        {
        }

        public override string Name => "Megamol";

        /// <summary>
        /// Each access creates a fresh DimUnitId. UnitId 6 is the exponent of Scale (1000000 =
        /// 10^6).
        /// </summary>
        public override DimUnitId Id => new()
        {
            Dimension = Dimension.AmountOfSubstance,
            UnitId = 6
        };

        public override Type ValueType => typeof(AmountOfSubstanceMegamolValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.AmountOfSubstance;

        public override bool IsStandard => false;

        /// <summary>
        /// The capital M matters because the millimol uses lower-case "mmol", so the two symbols
        /// differ only in case.
        /// </summary>
        public override string Designator => "Mmol";

        public override string[] DesPatterns => ["||Mmol", ];

        public override IDimUnit BaseUnit => AmountOfSubstanceMolUnit.Instance;
        
        public override decimal Scale => 1000000M;
        
        public override decimal Offset => 0.0M;

        public override int DefaultOrdering => 106;

        public override string GetDisplayDesignator(CultureInfo? cultureInfo = null)
        {
            if (cultureInfo == CultureInfo.InvariantCulture)
                return Designator;

            // When no culture is given, DimPreferences.ActualCurrentCulture picks the resource
            // text.
            return cultureInfo == null
                ? ResourceManager.GetString("DimensionalUnits_Dimensions_AmountOfSubstance_Units_Megamol_DisplayDesignator", DimPreferences.ActualCurrentCulture)!
                : ResourceManager.GetString("DimensionalUnits_Dimensions_AmountOfSubstance_Units_Megamol_DisplayDesignator", cultureInfo)!;
        }
    }
}
