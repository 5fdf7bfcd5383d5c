/*
 * Represents the picomol, a singleton amount-of-substance unit whose BaseUnit is the mol unit,
 * with a scale of 10^-12. Its symbol is fixed for the invariant culture and localized otherwise.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace Melnotro.Data.Dimensional
{
    internal class AmountOfSubstancePicomolUnit : DimUnit
    {
        /// <summary>
        /// The instance is created once in a static initializer, and the private constructor blocks
        /// any other instance.
        /// </summary>
        public static readonly AmountOfSubstancePicomolUnit Instance = new();

        private AmountOfSubstancePicomolUnit()
        {
        }

        public override string Name => "Picomol";

        /// <summary>
        /// A fresh value is returned on each read, and UnitId -12 matches the exponent of Scale.
        /// </summary>
        public override DimUnitId Id => new()
        {
            Dimension = Dimension.AmountOfSubstance,
            UnitId = -12
        };

        public override Type ValueType => typeof(AmountOfSubstancePicomolValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.AmountOfSubstance;

        public override bool IsStandard => false;

        public override string Designator => "pmol";

        public override string[] DesPatterns => ["||pmol", ];

        public override IDimUnit BaseUnit => AmountOfSubstanceMolUnit.Instance;
        
        public override decimal Scale => 0.000000000001M;
        
        public override decimal Offset => 0.0M;

        /// <summary>
        /// 88 is three above the femtomol's 85 and three below the nanomol's 91.
        /// </summary>
        public override int DefaultOrdering => 88;

        public override string GetDisplayDesignator(CultureInfo? cultureInfo = null)
        {
            if (cultureInfo == CultureInfo.InvariantCulture)
                return Designator;

            // With a null culture, DimPreferences.ActualCurrentCulture selects the resource text.
            return cultureInfo == null
                ? ResourceManager.GetString("DimensionalUnits_Dimensions_AmountOfSubstance_Units_Picomol_DisplayDesignator", DimPreferences.ActualCurrentCulture)!
                : ResourceManager.GetString("DimensionalUnits_Dimensions_AmountOfSubstance_Units_Picomol_DisplayDesignator", cultureInfo)!;
        }
    }
}
