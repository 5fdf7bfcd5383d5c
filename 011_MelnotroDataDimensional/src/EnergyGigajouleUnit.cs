/*
 * Defines the gigajoule as a single shared SI energy unit, expressed against the joule base unit
 * with a scale of 10^9 and zero offset. Its designator is localized through resources.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    internal class EnergyGigajouleUnit : DimUnit
    {
        /// <summary>
        /// This is the sole instance, and the private constructor keeps other code from creating
        /// more.
        /// </summary>
        public static readonly EnergyGigajouleUnit Instance = new EnergyGigajouleUnit();

        private EnergyGigajouleUnit()
        {
        }

        public override string Name => "Gigajoule";

        /// <summary>
        /// UnitId 9 tracks the power of ten in Scale, where 1000000000 is 10^9.
        /// </summary>
        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.Energy, UnitId = 9 };

        public override Type ValueType => typeof(EnergyGigajouleValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.Energy;

        public override bool IsStandard => false;

        public override string Designator => "GJ";

        public override string[] DesPatterns => new[] { "||GJ" };

        public override IDimUnit BaseUnit => EnergyJouleUnit.Instance;

        public override decimal Scale => 1000000000m;

        public override decimal Offset => 0.0m;

        public override int DefaultOrdering => 109;

        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            // Only the exact invariant culture object returns "GJ" directly. Any other culture, or
            // a null resolved to DimPreferences.ActualCurrentCulture, goes through the resource
            // key.
            if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
                return Designator;
            return ResourceManager.GetString("DimensionalUnits_Dimensions_Energy_Units_Gigajoule_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture);
        }
    }
}
