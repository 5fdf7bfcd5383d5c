/*
 * Defines the femtojoule as a single shared SI energy unit that points to the joule as its base
 * unit, with a scale of 10^-15 and no offset. Its display designator comes from a per-culture
 * resource lookup, except under the invariant culture.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    internal class EnergyFemtojouleUnit : DimUnit
    {
        /// <summary>
        /// This is the only instance, because the constructor is private and other code cannot
        /// create another one.
        /// </summary>
        public static readonly EnergyFemtojouleUnit Instance = new EnergyFemtojouleUnit();

        private EnergyFemtojouleUnit()
        {
        }

        public override string Name => "Femtojoule";

        /// <summary>
        /// UnitId -15 matches the exponent of Scale, since 0.000000000000001 is 10^-15.
        /// </summary>
        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.Energy, UnitId = -15 };

        public override Type ValueType => typeof(EnergyFemtojouleValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.Energy;

        public override bool IsStandard => false;

        public override string Designator => "fJ";

        public override string[] DesPatterns => new[] { "||fJ" };

        public override IDimUnit BaseUnit => EnergyJouleUnit.Instance;

        public override decimal Scale => 0.000000000000001m;

        public override decimal Offset => 0.0m;

        public override int DefaultOrdering => 85;

        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            // The invariant culture is matched by reference and returns the fixed "fJ". A null
            // culture fails this test and falls back to DimPreferences.ActualCurrentCulture for
            // the resource lookup.
            if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
                return Designator;
            return ResourceManager.GetString("DimensionalUnits_Dimensions_Energy_Units_Femtojoule_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture);
        }
    }
}
