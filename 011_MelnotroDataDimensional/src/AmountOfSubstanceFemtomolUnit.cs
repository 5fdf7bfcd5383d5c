/*
 * Defines the femtomol as a singleton unit of amount of substance whose BaseUnit is the mol unit.
 * It returns its symbol either as the fixed designator or as a localized resource string.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace Melnotro.Data.Dimensional
{
    internal class AmountOfSubstanceFemtomolUnit : DimUnit
    {
        public static readonly AmountOfSubstanceFemtomolUnit Instance = new();

        private AmountOfSubstanceFemtomolUnit()
        {
        }

        public override string Name => "Femtomol";

        /// <summary>
        /// A new id is built on each read. UnitId -15 matches Scale, which is 10^-15.
        /// </summary>
        public override DimUnitId Id => new()
        {
            Dimension = Dimension.AmountOfSubstance,
            UnitId = -15
        };

        public override Type ValueType => typeof(AmountOfSubstanceFemtomolValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.AmountOfSubstance;

        public override bool IsStandard => false;

        public override string Designator => "fmol";

        public override string[] DesPatterns => ["||fmol", ];

        public override IDimUnit BaseUnit => AmountOfSubstanceMolUnit.Instance;
        
        public override decimal Scale => 0.000000000000001M;
        
        public override decimal Offset => 0.0M;

        public override int DefaultOrdering => 85;

        public override string GetDisplayDesignator(CultureInfo? cultureInfo = null)
        {
            // CultureInfo defines no == operator, so this is a reference test. Only the shared
            // InvariantCulture object returns the fixed "fmol" without a resource lookup.
            if (cultureInfo == CultureInfo.InvariantCulture)
                return Designator;

            // A null culture falls back to DimPreferences.ActualCurrentCulture.
            return cultureInfo == null
                ? ResourceManager.GetString("DimensionalUnits_Dimensions_AmountOfSubstance_Units_Femtomol_DisplayDesignator", DimPreferences.ActualCurrentCulture)!
                : ResourceManager.GetString("DimensionalUnits_Dimensions_AmountOfSubstance_Units_Femtomol_DisplayDesignator", cultureInfo)!;
        }
    }
}
