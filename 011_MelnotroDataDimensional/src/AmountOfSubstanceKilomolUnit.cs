/*
 * Describes the kilomol as a single-instance unit of amount of substance, scaled by 1000 against
 * the mol unit named in BaseUnit. It resolves its display symbol per culture.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace Melnotro.Data.Dimensional
{
    internal class AmountOfSubstanceKilomolUnit : DimUnit
    {
        public static readonly AmountOfSubstanceKilomolUnit Instance = new();

        private AmountOfSubstanceKilomolUnit()
        {
        }

        public override string Name => "Kilomol";

        public override DimUnitId Id => new()
        {
            Dimension = Dimension.AmountOfSubstance,
            UnitId = 3
        };

        public override Type ValueType => typeof(AmountOfSubstanceKilomolValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.AmountOfSubstance;

        public override bool IsStandard => false;

        public override string Designator => "kmol";

        public override string[] DesPatterns => ["||kmol", ];

        /// <summary>
        /// This property is expression-bodied, so the mol's Instance is read on each access rather
        /// than stored when this class initializes.
        /// </summary>
        public override IDimUnit BaseUnit => AmountOfSubstanceMolUnit.Instance;
        
        public override decimal Scale => 1000M;
        
        public override decimal Offset => 0.0M;

        /// <summary>
        /// 103 places it between the mol (100) and the megamol (106).
        /// </summary>
        public override int DefaultOrdering => 103;

        public override string GetDisplayDesignator(CultureInfo? cultureInfo = null)
        {
            if (cultureInfo == CultureInfo.InvariantCulture)
                return Designator;

            // Any culture other than the shared invariant object goes through the resource key,
            // including a separately created invariant one. The ! suppresses only the compiler's
            // null warning.
            return cultureInfo == null
                ? ResourceManager.GetString("DimensionalUnits_Dimensions_AmountOfSubstance_Units_Kilomol_DisplayDesignator", DimPreferences.ActualCurrentCulture)!
                : ResourceManager.GetString("DimensionalUnits_Dimensions_AmountOfSubstance_Units_Kilomol_DisplayDesignator", cultureInfo)!;
        }
    }
}
