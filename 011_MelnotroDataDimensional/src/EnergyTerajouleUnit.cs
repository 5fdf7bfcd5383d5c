/*
 * Defines the terajoule as a single shared SI energy unit that is converted through the joule base
 * unit with a scale of 10^12 and no offset. Its display designator is localized per culture.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    internal class EnergyTerajouleUnit : DimUnit
    {
        /// <summary>
        /// This is the only instance, because the constructor is private.
        /// </summary>
        public static readonly EnergyTerajouleUnit Instance = new EnergyTerajouleUnit();

        private EnergyTerajouleUnit()
        {
        }

        public override string Name => "Terajoule";

        /// <summary>
        /// UnitId 12 is the exponent of Scale, since 1000000000000 is 10^12.
        /// </summary>
        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.Energy, UnitId = 12 };

        public override Type ValueType => typeof(EnergyTerajouleValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.Energy;

        public override bool IsStandard => false;

        public override string Designator => "TJ";

        public override string[] DesPatterns => new[] { "||TJ" };

        public override IDimUnit BaseUnit => EnergyJouleUnit.Instance;

        /// <summary>
        /// The decimal type holds 10^12 exactly, well within its range.
        /// </summary>
        public override decimal Scale => 1000000000000m;

        public override decimal Offset => 0.0m;

        public override int DefaultOrdering => 112;

        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            // A reference match on the invariant culture returns "TJ". Every other culture, or
            // null resolved to DimPreferences.ActualCurrentCulture, goes through the resource key.
            if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
                return Designator;
            return ResourceManager.GetString("DimensionalUnits_Dimensions_Energy_Units_Terajoule_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture);
        }
    }
}
