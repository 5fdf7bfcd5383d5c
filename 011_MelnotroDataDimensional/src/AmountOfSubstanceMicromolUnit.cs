/*
 * Defines the micromol as a singleton amount-of-substance unit with the mol as BaseUnit and a
 * scale of 10^-6. Its symbol is "umol" for the invariant culture and a resource string otherwise.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace Melnotro.Data.Dimensional
{
    internal class AmountOfSubstanceMicromolUnit : DimUnit
    {
        public static readonly AmountOfSubstanceMicromolUnit Instance = new();

        private AmountOfSubstanceMicromolUnit()
        {
        }

        public override string Name => "Micromol";

        public override DimUnitId Id => new()
        {
            Dimension = Dimension.AmountOfSubstance,
            UnitId = -6
        };

        public override Type ValueType => typeof(AmountOfSubstanceMicromolValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.AmountOfSubstance;

        public override bool IsStandard => false;

        /// <summary>
        /// This is a plain ASCII u, and this fixed text is what the invariant culture receives.
        /// </summary>
        public override string Designator => "umol";

        public override string[] DesPatterns => ["||umol", ];

        public override IDimUnit BaseUnit => AmountOfSubstanceMolUnit.Instance;
        
        /// <summary>
        /// Scale is 10^-6, the same exponent as UnitId -6.
        /// </summary>
        public override decimal Scale => 0.000001M;
        
        public override decimal Offset => 0.0M;

        /// <summary>
        /// 94 follows the nanomol's 91 and precedes the millimol's 97.
        /// </summary>
        public override int DefaultOrdering => 94;

        public override string GetDisplayDesignator(CultureInfo? cultureInfo = null)
        {
            // This is a reference comparison, because CultureInfo has no == overload, so only the
            // shared InvariantCulture object takes this branch.
            if (cultureInfo == CultureInfo.InvariantCulture)
                return Designator;

            return cultureInfo == null
                ? ResourceManager.GetString("DimensionalUnits_Dimensions_AmountOfSubstance_Units_Micromol_DisplayDesignator", DimPreferences.ActualCurrentCulture)!
                : ResourceManager.GetString("DimensionalUnits_Dimensions_AmountOfSubstance_Units_Micromol_DisplayDesignator", cultureInfo)!;
        }
    }
}
