/*
 * Defines the microjoule as a single shared SI energy unit that points to the joule base unit with
 * a scale of 10^-6 and no offset. Its display designator comes from resources except under the
 * invariant culture.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    internal class EnergyMicrojouleUnit : DimUnit
    {
        public static readonly EnergyMicrojouleUnit Instance = new EnergyMicrojouleUnit();

        private EnergyMicrojouleUnit()
        {
        }

        public override string Name => "Microjoule";

        /// <summary>
        /// UnitId -6 matches the exponent of Scale, since 0.000001 is 10^-6.
        /// </summary>
        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.Energy, UnitId = -6 };

        public override Type ValueType => typeof(EnergyMicrojouleValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.Energy;

        public override bool IsStandard => false;

        /// <summary>
        /// The designator uses the ASCII letter u, not the micro sign.
        /// </summary>
        public override string Designator => "uJ";

        public override string[] DesPatterns => new[] { "||uJ" };

        public override IDimUnit BaseUnit => EnergyJouleUnit.Instance;

        public override decimal Scale => 0.000001m;

        public override decimal Offset => 0.0m;

        public override int DefaultOrdering => 94;

        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            // The invariant culture returns "uJ" as is. Any other culture, or null mapped to
            // DimPreferences.ActualCurrentCulture, reads the localized resource.
            if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
                return Designator;
            return ResourceManager.GetString("DimensionalUnits_Dimensions_Energy_Units_Microjoule_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture);
        }
    }
}
