/*
 * Defines the nanojoule as a single shared SI energy unit with the joule as its base unit, a scale
 * of 10^-9 and no offset. Its display designator is localized for cultures other than the
 * invariant one.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    internal class EnergyNanojouleUnit : DimUnit
    {
        /// <summary>
        /// This is the shared singleton, and the private constructor prevents further instances.
        /// </summary>
        public static readonly EnergyNanojouleUnit Instance = new EnergyNanojouleUnit();

        private EnergyNanojouleUnit()
        {
        }

        public override string Name => "Nanojoule";

        /// <summary>
        /// UnitId -9 equals the exponent of Scale, since 0.000000001 is 10^-9.
        /// </summary>
        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.Energy, UnitId = -9 };

        public override Type ValueType => typeof(EnergyNanojouleValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.Energy;

        public override bool IsStandard => false;

        public override string Designator => "nJ";

        public override string[] DesPatterns => new[] { "||nJ" };

        public override IDimUnit BaseUnit => EnergyJouleUnit.Instance;

        public override decimal Scale => 0.000000001m;

        public override decimal Offset => 0.0m;

        public override int DefaultOrdering => 91;

        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            // The invariant culture returns "nJ" without a resource lookup. Any other culture, or
            // null replaced by DimPreferences.ActualCurrentCulture, uses the resource key.
            if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
                return Designator;
            return ResourceManager.GetString("DimensionalUnits_Dimensions_Energy_Units_Nanojoule_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture);
        }
    }
}
