/*
 * Defines the megajoule as a single shared SI energy unit that refers to the joule base unit with
 * a scale of 10^6 and zero offset. Its designator is localized through resources for non-invariant
 * cultures.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    internal class EnergyMegajouleUnit : DimUnit
    {
        /// <summary>
        /// This is the shared singleton, and no other instance can be made from outside because the
        /// constructor is private.
        /// </summary>
        public static readonly EnergyMegajouleUnit Instance = new EnergyMegajouleUnit();

        private EnergyMegajouleUnit()
        {
        }

        public override string Name => "Megajoule";

        /// <summary>
        /// UnitId 6 equals the exponent of Scale, where 1000000 is 10^6.
        /// </summary>
        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.Energy, UnitId = 6 };

        public override Type ValueType => typeof(EnergyMegajouleValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.Energy;

        public override bool IsStandard => false;

        public override string Designator => "MJ";

        public override string[] DesPatterns => new[] { "||MJ" };

        public override IDimUnit BaseUnit => EnergyJouleUnit.Instance;

        public override decimal Scale => 1000000m;

        public override decimal Offset => 0.0m;

        public override int DefaultOrdering => 106;

        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            // The test is reference equality with CultureInfo.InvariantCulture, so only that
            // object returns "MJ" directly. A null argument takes the resource path under
            // DimPreferences.ActualCurrentCulture.
            if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
                return Designator;
            return ResourceManager.GetString("DimensionalUnits_Dimensions_Energy_Units_Megajoule_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture);
        }
    }
}
