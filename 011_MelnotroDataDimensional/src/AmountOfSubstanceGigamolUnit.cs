/*
 * Defines the gigamol as a singleton amount-of-substance unit that points at the mol through
 * BaseUnit. It supplies its id, scale, ordering and culture-dependent symbol.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace Melnotro.Data.Dimensional
{
    internal class AmountOfSubstanceGigamolUnit : DimUnit
    {
        /// <summary>
        /// The private constructor makes this field the only instance, and it is created when the
        /// class's static fields are initialized.
        /// </summary>
        public static readonly AmountOfSubstanceGigamolUnit Instance = new();

        private AmountOfSubstanceGigamolUnit()
        {
        }

        public override string Name => "Gigamol";

        public override DimUnitId Id => new()
        {
            Dimension = Dimension.AmountOfSubstance,
            UnitId = 9
        };

        public override Type ValueType => typeof(AmountOfSubstanceGigamolValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.AmountOfSubstance;

        public override bool IsStandard => false;

        public override string Designator => "Gmol";

        public override string[] DesPatterns => ["||Gmol", ];

        public override IDimUnit BaseUnit => AmountOfSubstanceMolUnit.Instance;
        
        /// <summary>
        /// Scale is 10^9, matching UnitId 9. The other mol-based units here follow the same rule;
        /// for example, the kilomol has 1000 with UnitId 3.
        /// </summary>
        public override decimal Scale => 1000000000M;
        
        public override decimal Offset => 0.0M;

        /// <summary>
        /// 109 is the top of the mol family's steps of 3 (mega 106, kilo 103, mol 100).
        /// </summary>
        public override int DefaultOrdering => 109;

        public override string GetDisplayDesignator(CultureInfo? cultureInfo = null)
        {
            if (cultureInfo == CultureInfo.InvariantCulture)
                return Designator;

            return cultureInfo == null
                ? ResourceManager.GetString("DimensionalUnits_Dimensions_AmountOfSubstance_Units_Gigamol_DisplayDesignator", DimPreferences.ActualCurrentCulture)!
                : ResourceManager.GetString("DimensionalUnits_Dimensions_AmountOfSubstance_Units_Gigamol_DisplayDesignator", cultureInfo)!;
        }
    }
}
