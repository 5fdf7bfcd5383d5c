/*
 * Defines the picojoule as a single shared SI energy unit that refers to the joule base unit with
 * a scale of 10^-12 and zero offset. Its designator comes from resources except under the
 * invariant culture.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    internal class EnergyPicojouleUnit : DimUnit
    {
        /// <summary>
        /// This is the sole instance, and the private constructor keeps other code from creating
        /// more.
        /// </summary>
        public static readonly EnergyPicojouleUnit Instance = new EnergyPicojouleUnit();

        private EnergyPicojouleUnit()
        {
        }

        public override string Name => "Picojoule";

        /// <summary>
        /// UnitId -12 matches the exponent of Scale, where 0.000000000001 is 10^-12.
        /// </summary>
        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.Energy, UnitId = -12 };

        public override Type ValueType => typeof(EnergyPicojouleValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.Energy;

        public override bool IsStandard => false;

        public override string Designator => "pJ";

        public override string[] DesPatterns => new[] { "||pJ" };

        public override IDimUnit BaseUnit => EnergyJouleUnit.Instance;

        /// <summary>
        /// As a decimal literal, 10^-12 is held exactly, with no binary rounding.
        /// </summary>
        public override decimal Scale => 0.000000000001m;

        public override decimal Offset => 0.0m;

        public override int DefaultOrdering => 88;

        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            // Only the invariant culture object, matched by reference, gets the fixed "pJ". Null
            // goes to the resource lookup under DimPreferences.ActualCurrentCulture.
            if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
                return Designator;
            return ResourceManager.GetString("DimensionalUnits_Dimensions_Energy_Units_Picojoule_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture);
        }
    }
}
