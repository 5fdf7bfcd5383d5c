/*
 * Defines the teranewton as a single shared SI force unit that refers to the newton base unit with
 * a scale of 10^12 and zero offset. Its designator is localized per culture.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    internal class ForceTeranewtonUnit : DimUnit
    {
        /// <summary>
        /// This is the sole instance, and the private constructor keeps other code from creating
        /// more.
        /// </summary>
        public static readonly ForceTeranewtonUnit Instance = new ForceTeranewtonUnit();

        private ForceTeranewtonUnit()
        {
        }

        public override string Name => "Teranewton";

        /// <summary>
        /// UnitId 12 matches the exponent of Scale, where 1000000000000 is 10^12.
        /// </summary>
        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.Force, UnitId = 12 };

        public override Type ValueType => typeof(ForceTeranewtonValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.Force;

        public override bool IsStandard => false;

        public override string Designator => "TN";

        public override string[] DesPatterns => new[] { "||TN" };

        public override IDimUnit BaseUnit => ForceNewtonUnit.Instance;

        /// <summary>
        /// The decimal literal holds 10^12 exactly.
        /// </summary>
        public override decimal Scale => 1000000000000m;

        public override decimal Offset => 0.0m;

        public override int DefaultOrdering => 112;

        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            // The invariant culture returns "TN" without resources. Any other culture, or null
            // mapped to DimPreferences.ActualCurrentCulture, reads the localized string.
            if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
                return Designator;
            return ResourceManager.GetString("DimensionalUnits_Dimensions_Force_Units_Teranewton_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture);
        }
    }
}
