/*
 * Represents the microampere, a singleton electric-current unit at 10^-6 of the ampere unit in
 * BaseUnit. It has a fixed symbol for the invariant culture and a resource string for other
 * cultures.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace Melnotro.Data.Dimensional
{
    internal class ElectricCurrentMicroampereUnit : DimUnit
    {
        public static readonly ElectricCurrentMicroampereUnit Instance = new();

        private ElectricCurrentMicroampereUnit()
        {
        }

        public override string Name => "Microampere";

        /// <summary>
        /// UnitId -6 is the exponent of Scale 0.000001.
        /// </summary>
        public override DimUnitId Id => new()
        {
            Dimension = Dimension.ElectricCurrent,
            UnitId = -6
        };

        public override Type ValueType => typeof(ElectricCurrentMicroampereValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.ElectricCurrent;

        public override bool IsStandard => false;

        /// <summary>
        /// This is a plain ASCII u, and it is the text the invariant culture gets.
        /// </summary>
        public override string Designator => "uA";

        public override string[] DesPatterns => ["||uA", ];

        public override IDimUnit BaseUnit => ElectricCurrentAmpereUnit.Instance;
        
        public override decimal Scale => 0.000001M;
        
        public override decimal Offset => 0.0M;

        /// <summary>
        /// 2 is below the nanoampere's 3 and the picoampere's 4.
        /// </summary>
        public override int DefaultOrdering => 2;

        public override string GetDisplayDesignator(CultureInfo? cultureInfo = null)
        {
            if (cultureInfo == CultureInfo.InvariantCulture)
                return Designator;

            // A null culture is replaced by DimPreferences.ActualCurrentCulture. Any non-null
            // culture other than the shared invariant one goes straight to the resource key.
            return cultureInfo == null
                ? ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricCurrent_Units_Microampere_DisplayDesignator", DimPreferences.ActualCurrentCulture)!
                : ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricCurrent_Units_Microampere_DisplayDesignator", cultureInfo)!;
        }
    }
}
