/*
 * Defines the milliwatt as a single shared SI power unit that names the watt as its base unit,
 * with a scale of 10^-3 and no offset. Its display designator is localized for cultures other than
 * the invariant one.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    internal class PowerMilliwattUnit : DimUnit
    {
        /// <summary>
        /// This is the shared singleton, because the constructor is private.
        /// </summary>
        public static readonly PowerMilliwattUnit Instance = new PowerMilliwattUnit();

        private PowerMilliwattUnit()
        {
        }

        public override string Name => "Milliwatt";

        /// <summary>
        /// UnitId -3 is the exponent of Scale, since 0.001 is 10^-3.
        /// </summary>
        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.Power, UnitId = -3 };

        public override Type ValueType => typeof(PowerMilliwattValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.Power;

        public override bool IsStandard => false;

        public override string Designator => "mW";

        public override string[] DesPatterns => new[] { "||mW" };

        public override IDimUnit BaseUnit => PowerWattUnit.Instance;

        public override decimal Scale => 0.001m;

        public override decimal Offset => 0.0m;

        public override int DefaultOrdering => 1;

        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            // A reference match on the invariant culture returns "mW". A null culture is not that
            // object, so it goes to the resource lookup under DimPreferences.ActualCurrentCulture.
            if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
                return Designator;
            return ResourceManager.GetString("DimensionalUnits_Dimensions_Power_Units_Milliwatt_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture);
        }
    }
}
