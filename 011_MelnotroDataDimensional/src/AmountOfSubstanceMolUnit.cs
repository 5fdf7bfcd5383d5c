/*
 * Defines the mol, the standard unit of amount of substance, as a singleton with no BaseUnit. It
 * is the BaseUnit of every other mol-prefixed unit in these files, lists itself as its only
 * numerator unit, and resolves a culture-dependent symbol.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace Melnotro.Data.Dimensional
{
    internal class AmountOfSubstanceMolUnit : DimUnit
    {
        public static readonly AmountOfSubstanceMolUnit Instance = new();
        /// <summary>
        /// Static initializers run in textual order, so Instance must stay above this line;
        /// otherwise the list would hold null.
        /// </summary>
        private static List<IDimUnit> numeratorUnits = [Instance];

        private AmountOfSubstanceMolUnit()
        {
        }

        public override string Name => "Mol";

        public override DimUnitId Id => new()
        {
            Dimension = Dimension.AmountOfSubstance,
            UnitId = 0
        };

        public override Type ValueType => typeof(AmountOfSubstanceMolValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.AmountOfSubstance;

        public override bool IsStandard => true;

        public override string Designator => "mol";

        public override string[] DesPatterns => ["||mol", ];

        /// <summary>
        /// Null marks the root unit, and the prefixed units point here instead.
        /// </summary>
        public override IDimUnit? BaseUnit => null;

        public override IReadOnlyList<IDimUnit> NumeratorUnits => numeratorUnits;
        
        /// <summary>
        /// Scale 1 goes with UnitId 0, that is, 10^0.
        /// </summary>
        public override decimal Scale => 1.0M;
        
        public override decimal Offset => 0.0M;

        /// <summary>
        /// 100 is the middle of the family, which runs from 85 to 109 in steps of 3.
        /// </summary>
        public override int DefaultOrdering => 100;

        public override string GetDisplayDesignator(CultureInfo? cultureInfo = null)
        {
            if (cultureInfo == CultureInfo.InvariantCulture)
                return Designator;

            return cultureInfo == null
                ? ResourceManager.GetString("DimensionalUnits_Dimensions_AmountOfSubstance_Units_Mol_DisplayDesignator", DimPreferences.ActualCurrentCulture)!
                : ResourceManager.GetString("DimensionalUnits_Dimensions_AmountOfSubstance_Units_Mol_DisplayDesignator", cultureInfo)!;
        }
    }
}
