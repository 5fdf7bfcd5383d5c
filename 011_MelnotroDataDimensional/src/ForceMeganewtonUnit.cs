/*
 * Defines the meganewton as a single shared SI force unit with the newton as its base unit, a
 * scale of 10^6 and no offset. Its display designator comes from resources for non-invariant
 * cultures.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    internal class ForceMeganewtonUnit : DimUnit
    {
        /// <summary>
        /// This is the only instance, because the private constructor prevents other code from
        /// creating one.
        /// </summary>
        public static readonly ForceMeganewtonUnit Instance = new ForceMeganewtonUnit();

        private ForceMeganewtonUnit()
        {
        }

        public override string Name => "Meganewton";

        /// <summary>
        /// UnitId 6 equals the exponent of Scale, since 1000000 is 10^6.
        /// </summary>
        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.Force, UnitId = 6 };

        public override Type ValueType => typeof(ForceMeganewtonValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.Force;

        public override bool IsStandard => false;

        public override string Designator => "MN";

        public override string[] DesPatterns => new[] { "||MN" };

        public override IDimUnit BaseUnit => ForceNewtonUnit.Instance;

        public override decimal Scale => 1000000m;

        public override decimal Offset => 0.0m;

        public override int DefaultOrdering => 106;

        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            // Only CultureInfo.InvariantCulture itself returns "MN" directly. Null and other
            // cultures fall through to the resource lookup, and null is replaced by
            // DimPreferences.ActualCurrentCulture.
            if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
                return Designator;
            return ResourceManager.GetString("DimensionalUnits_Dimensions_Force_Units_Meganewton_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture);
        }
    }
}
