/*
 * Represents the picoampere, a singleton electric-current unit scaled 10^-12 against the ampere
 * unit in BaseUnit. It provides an id, an ordering value and a culture-dependent display symbol.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace Melnotro.Data.Dimensional
{
    internal class ElectricCurrentPicoampereUnit : DimUnit
    {
        /// <summary>
        /// This is the only instance, since the constructor is private, and it is created by this
        /// static initializer.
        /// </summary>
        public static readonly ElectricCurrentPicoampereUnit Instance = new();

        private ElectricCurrentPicoampereUnit()
        {
        }

        public override string Name => "Picoampere";

        /// <summary>
        /// UnitId -12 equals the power of ten in Scale 0.000000000001, and each read returns a new
        /// value.
        /// </summary>
        public override DimUnitId Id => new()
        {
            Dimension = Dimension.ElectricCurrent,
            UnitId = -12
        };

        public override Type ValueType => typeof(ElectricCurrentPicoampereValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.ElectricCurrent;

        public override bool IsStandard => false;

        public override string Designator => "pA";

        public override string[] DesPatterns => ["||pA", ];

        public override IDimUnit BaseUnit => ElectricCurrentAmpereUnit.Instance;
        
        public override decimal Scale => 0.000000000001M;
        
        public override decimal Offset => 0.0M;

        /// <summary>
        /// 4 comes after the nanoampere's 3 and the microampere's 2.
        /// </summary>
        public override int DefaultOrdering => 4;

        public override string GetDisplayDesignator(CultureInfo? cultureInfo = null)
        {
            if (cultureInfo == CultureInfo.InvariantCulture)
                return Designator;

            // A null culture falls back to DimPreferences.ActualCurrentCulture before the resource
            // lookup.
            return cultureInfo == null
                ? ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricCurrent_Units_Picoampere_DisplayDesignator", DimPreferences.ActualCurrentCulture)!
                : ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricCurrent_Units_Picoampere_DisplayDesignator", cultureInfo)!;
        }
    }
}
