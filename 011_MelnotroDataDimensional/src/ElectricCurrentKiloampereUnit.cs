/*
 * Describes the kiloampere as one shared electric-current unit, scaled 1000 against the ampere
 * unit given as BaseUnit. It exposes its id, ordering and per-culture symbol.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace Melnotro.Data.Dimensional
{
    internal class ElectricCurrentKiloampereUnit : DimUnit
    {
        /// <summary>
        /// The private constructor leaves this static field as the only instance.
        /// </summary>
        public static readonly ElectricCurrentKiloampereUnit Instance = new();

        private ElectricCurrentKiloampereUnit()
        {
        }

        public override string Name => "Kiloampere";

        public override DimUnitId Id => new()
        {
            Dimension = Dimension.ElectricCurrent,
            UnitId = 3
        };

        public override Type ValueType => typeof(ElectricCurrentKiloampereValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.ElectricCurrent;

        public override bool IsStandard => false;

        public override string Designator => "kA";

        public override string[] DesPatterns => ["||kA", ];

        /// <summary>
        /// The value is read on each access, so ElectricCurrentAmpereUnit.Instance is not captured
        /// during this class's initialization.
        /// </summary>
        public override IDimUnit BaseUnit => ElectricCurrentAmpereUnit.Instance;
        
        public override decimal Scale => 1000M;
        
        public override decimal Offset => 0.0M;

        /// <summary>
        /// 103 is the same slot the kilomol holds among the mol units.
        /// </summary>
        public override int DefaultOrdering => 103;

        public override string GetDisplayDesignator(CultureInfo? cultureInfo = null)
        {
            if (cultureInfo == CultureInfo.InvariantCulture)
                return Designator;

            // A null culture uses DimPreferences.ActualCurrentCulture, and the ! only mutes the
            // compiler's null warning.
            return cultureInfo == null
                ? ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricCurrent_Units_Kiloampere_DisplayDesignator", DimPreferences.ActualCurrentCulture)!
                : ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricCurrent_Units_Kiloampere_DisplayDesignator", cultureInfo)!;
        }
    }
}
