/*
 * Describes the nanomol as a single shared amount-of-substance unit at 10^-9 of the mol unit named
 * in BaseUnit. It exposes its id, ordering and per-culture display symbol.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace Melnotro.Data.Dimensional
{
    internal class AmountOfSubstanceNanomolUnit : DimUnit
    {
        public static readonly AmountOfSubstanceNanomolUnit Instance = new();

        private AmountOfSubstanceNanomolUnit()
        {
        }

        public override string Name => "Nanomol";

        /// <summary>
        /// UnitId -9 mirrors Scale 0.000000001 (10^-9).
        /// </summary>
        public override DimUnitId Id => new()
        {
            Dimension = Dimension.AmountOfSubstance,
            UnitId = -9
        };

        public override Type ValueType => typeof(AmountOfSubstanceNanomolValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.AmountOfSubstance;

        public override bool IsStandard => false;

        public override string Designator => "nmol";

        public override string[] DesPatterns => ["||nmol", ];

        public override IDimUnit BaseUnit => AmountOfSubstanceMolUnit.Instance;
        
        public override decimal Scale => 0.000000001M;
        
        public override decimal Offset => 0.0M;

        /// <summary>
        /// 91 lies between the picomol's 88 and the micromol's 94.
        /// </summary>
        public override int DefaultOrdering => 91;

        public override string GetDisplayDesignator(CultureInfo? cultureInfo = null)
        {
            // Only the shared InvariantCulture instance returns "nmol" directly, because this is a
            // reference comparison. Everything else is looked up by the resource key.
            if (cultureInfo == CultureInfo.InvariantCulture)
                return Designator;

            // A null argument is replaced by DimPreferences.ActualCurrentCulture before the
            // lookup, and the ! does not guard against a null result.
            return cultureInfo == null
                ? ResourceManager.GetString("DimensionalUnits_Dimensions_AmountOfSubstance_Units_Nanomol_DisplayDesignator", DimPreferences.ActualCurrentCulture)!
                : ResourceManager.GetString("DimensionalUnits_Dimensions_AmountOfSubstance_Units_Nanomol_DisplayDesignator", cultureInfo)!;
        }
    }
}
