/*
 * Defines the kilojoule as a single shared SI energy unit that is converted through the joule base
 * unit with a scale of 10^3 and no offset. Its display designator is localized per culture.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    internal class EnergyKilojouleUnit : DimUnit
    {
        /// <summary>
        /// This is the only instance, because the private constructor blocks further construction.
        /// </summary>
        public static readonly EnergyKilojouleUnit Instance = new EnergyKilojouleUnit();

        private EnergyKilojouleUnit()
        {
        }

        public override string Name => "Kilojoule";

        /// <summary>
        /// UnitId 3 is the exponent of Scale, since 1000 is 10^3.
        /// </summary>
        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.Energy, UnitId = 3 };

        public override Type ValueType => typeof(EnergyKilojouleValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.Energy;

        public override bool IsStandard => false;

        public override string Designator => "kJ";

        public override string[] DesPatterns => new[] { "||kJ" };

        public override IDimUnit BaseUnit => EnergyJouleUnit.Instance;

        public override decimal Scale => 1000m;

        public override decimal Offset => 0.0m;

        public override int DefaultOrdering => 1;

        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            // The invariant culture short-circuits to "kJ" by reference comparison. A null culture
            // does not match and is replaced by DimPreferences.ActualCurrentCulture.
            if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
                return Designator;
            return ResourceManager.GetString("DimensionalUnits_Dimensions_Energy_Units_Kilojoule_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture);
        }
    }
}
