/*
 * Defines the nanoampere as a single shared electric-current unit with the ampere unit as BaseUnit
 * and a scale of 10^-9. It returns its symbol for a given culture or the current one.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace Melnotro.Data.Dimensional
{
    internal class ElectricCurrentNanoampereUnit : DimUnit
    {
        public static readonly ElectricCurrentNanoampereUnit Instance = new();

        private ElectricCurrentNanoampereUnit()
        {
        }

        public override string Name => "Nanoampere";

        /// <summary>
        /// The id is built anew on each read, and UnitId -9 matches the exponent of Scale.
        /// </summary>
        public override DimUnitId Id => new()
        {
            Dimension = Dimension.ElectricCurrent,
            UnitId = -9
        };

        public override Type ValueType => typeof(ElectricCurrentNanoampereValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.ElectricCurrent;

        public override bool IsStandard => false;

        public override string Designator => "nA";

        public override string[] DesPatterns => ["||nA", ];

        public override IDimUnit BaseUnit => ElectricCurrentAmpereUnit.Instance;
        
        public override decimal Scale => 0.000000001M;
        
        public override decimal Offset => 0.0M;

        /// <summary>
        /// 3 sits between the microampere's 2 and the picoampere's 4.
        /// </summary>
        public override int DefaultOrdering => 3;

        public override string GetDisplayDesignator(CultureInfo? cultureInfo = null)
        {
            // Only the shared InvariantCulture object skips the lookup and gets "nA", because the
            // comparison is by reference.
            if (cultureInfo == CultureInfo.InvariantCulture)
                return Designator;

            // The ! suppresses only the nullable warning and adds no runtime null check.
            return cultureInfo == null
                ? ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricCurrent_Units_Nanoampere_DisplayDesignator", DimPreferences.ActualCurrentCulture)!
                : ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricCurrent_Units_Nanoampere_DisplayDesignator", cultureInfo)!;
        }
    }
}
