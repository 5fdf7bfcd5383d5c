/*
 * Defines the femtoampere, a singleton electric-current unit whose BaseUnit is the ampere unit,
 * with a scale of 10^-15. Its display symbol is "fA" for the invariant culture and a localized
 * resource string otherwise.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace Melnotro.Data.Dimensional
{
    internal class ElectricCurrentFemtoampereUnit : DimUnit
    {
        public static readonly ElectricCurrentFemtoampereUnit Instance = new();

        private ElectricCurrentFemtoampereUnit()
        {
        }

        public override string Name => "Femtoampere";

        /// <summary>
        /// UnitId -15 equals the exponent of Scale 0.000000000000001, and a new id is built on
        /// every read.
        /// </summary>
        public override DimUnitId Id => new()
        {
            Dimension = Dimension.ElectricCurrent,
            UnitId = -15
        };

        public override Type ValueType => typeof(ElectricCurrentFemtoampereValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.ElectricCurrent;

        public override bool IsStandard => false;

        public override string Designator => "fA";

        public override string[] DesPatterns => ["||fA", ];

        public override IDimUnit BaseUnit => ElectricCurrentAmpereUnit.Instance;
        
        public override decimal Scale => 0.000000000000001M;
        
        public override decimal Offset => 0.0M;

        /// <summary>
        /// 85 is the same value the femtomol uses.
        /// </summary>
        public override int DefaultOrdering => 85;

        public override string GetDisplayDesignator(CultureInfo? cultureInfo = null)
        {
            // This is a reference comparison, since CultureInfo has no == overload, so a
            // separately created invariant culture falls through to the resource lookup.
            if (cultureInfo == CultureInfo.InvariantCulture)
                return Designator;

            return cultureInfo == null
                ? ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricCurrent_Units_Femtoampere_DisplayDesignator", DimPreferences.ActualCurrentCulture)!
                : ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricCurrent_Units_Femtoampere_DisplayDesignator", cultureInfo)!;
        }
    }
}
