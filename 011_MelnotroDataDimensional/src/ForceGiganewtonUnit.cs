/*
 * Defines the giganewton as a single shared SI force unit that names the newton as its base unit,
 * with a scale of 10^9 and zero offset. Its designator is localized through resources.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    internal class ForceGiganewtonUnit : DimUnit
    {
        /// <summary>
        /// This is the shared singleton, and the private constructor blocks any other instance from
        /// outside.
        /// </summary>
        public static readonly ForceGiganewtonUnit Instance = new ForceGiganewtonUnit();

        private ForceGiganewtonUnit()
        {
        }

        public override string Name => "Giganewton";

        /// <summary>
        /// UnitId 9 tracks the exponent of Scale, where 1000000000 is 10^9.
        /// </summary>
        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.Force, UnitId = 9 };

        public override Type ValueType => typeof(ForceGiganewtonValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.Force;

        public override bool IsStandard => false;

        public override string Designator => "GN";

        public override string[] DesPatterns => new[] { "||GN" };

        public override IDimUnit BaseUnit => ForceNewtonUnit.Instance;

        public override decimal Scale => 1000000000m;

        public override decimal Offset => 0.0m;

        public override int DefaultOrdering => 109;

        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            // The invariant culture short-circuits to "GN" by reference comparison. A null culture
            // does not match and is looked up under DimPreferences.ActualCurrentCulture.
            if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
                return Designator;
            return ResourceManager.GetString("DimensionalUnits_Dimensions_Force_Units_Giganewton_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture);
        }
    }
}
