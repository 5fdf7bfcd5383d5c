/*
 * Defines the millijoule as a single shared SI energy unit that is measured against the joule base
 * unit with a scale of 10^-3 and zero offset. Its designator is localized per culture.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    internal class EnergyMillijouleUnit : DimUnit
    {
        /// <summary>
        /// This is the only instance, because the private constructor stops other code from
        /// creating one.
        /// </summary>
        public static readonly EnergyMillijouleUnit Instance = new EnergyMillijouleUnit();

        private EnergyMillijouleUnit()
        {
        }

        public override string Name => "Millijoule";

        /// <summary>
        /// UnitId -3 is the exponent of Scale, where 0.001 is 10^-3.
        /// </summary>
        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.Energy, UnitId = -3 };

        public override Type ValueType => typeof(EnergyMillijouleValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.Energy;

        public override bool IsStandard => false;

        public override string Designator => "mJ";

        public override string[] DesPatterns => new[] { "||mJ" };

        public override IDimUnit BaseUnit => EnergyJouleUnit.Instance;

        public override decimal Scale => 0.001m;

        public override decimal Offset => 0.0m;

        public override int DefaultOrdering => 2;

        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            // A reference match on the invariant culture returns "mJ" directly. Null is not that
            // object, so it falls through to a lookup under DimPreferences.ActualCurrentCulture.
            if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
                return Designator;
            return ResourceManager.GetString("DimensionalUnits_Dimensions_Energy_Units_Millijoule_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture);
        }
    }
}
