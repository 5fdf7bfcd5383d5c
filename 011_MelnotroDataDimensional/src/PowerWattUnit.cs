/*
 * Defines the watt, the standard SI power unit that the milliwatt names as its BaseUnit. It has no
 * base of its own, a scale of 1 and zero offset. Its numerator and denominator lists record its
 * makeup as kilogram times metre squared over second cubed.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    internal class PowerWattUnit : DimUnit
    {
        /// <summary>
        /// Instance is initialized before the lists below. The empty constructor never reads them
        /// and the properties read the fields on every access, so the initialization order does not
        /// matter.
        /// </summary>
        public static readonly PowerWattUnit Instance = new PowerWattUnit();

        /// <summary>
        /// Repeated entries stand for exponents: two metres here give m², and the three seconds
        /// below give s³.
        /// </summary>
        private static List<IDimUnit> numeratorUnits = new List<IDimUnit> { MassKilogramUnit.Instance, LengthMetreUnit.Instance, LengthMetreUnit.Instance };

        private static List<IDimUnit> denominatorUnits = new List<IDimUnit> { TimeSecondUnit.Instance, TimeSecondUnit.Instance, TimeSecondUnit.Instance };

        private PowerWattUnit()
        {
        }

        public override string Name => "Watt";

        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.Power, UnitId = 0 };

        public override Type ValueType => typeof(PowerWattValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.Power;

        public override bool IsStandard => true;

        public override string Designator => "W";

        public override string[] DesPatterns => new[] { "||W" };

        /// <summary>
        /// A null base marks the watt as the root of the power scale. That is why Scale is 1 and
        /// UnitId is 0.
        /// </summary>
        public override IDimUnit BaseUnit => null;

        public override IReadOnlyList<IDimUnit> NumeratorUnits => numeratorUnits;

        /// <summary>
        /// Returns the same shared static list on every read and does not copy it.
        /// </summary>
        public override IReadOnlyList<IDimUnit> DenominatorUnits => denominatorUnits;

        public override decimal Scale => 1.0m;

        public override decimal Offset => 0.0m;

        public override int DefaultOrdering => 0;

        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            // Under the invariant culture this returns "W" without touching resources. Otherwise
            // it uses the given culture, or DimPreferences.ActualCurrentCulture when none is
            // passed.
            if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
                return Designator;
            return ResourceManager.GetString("DimensionalUnits_Dimensions_Power_Units_Watt_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture);
        }
    }
}
