/*
 * Defines the joule, the standard SI energy unit that each prefixed energy unit here names as its
 * BaseUnit. It has no base of its own, a scale of 1 and zero offset. Its numerator and denominator
 * lists record its makeup as kilogram times metre squared over second squared.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    internal class EnergyJouleUnit : DimUnit
    {
        /// <summary>
        /// Instance is initialized before the two lists below. The empty constructor never reads
        /// them and the properties read the fields on every access, so this order does not matter.
        /// </summary>
        public static readonly EnergyJouleUnit Instance = new EnergyJouleUnit();

        /// <summary>
        /// Repeated entries stand for exponents: two metres here give m², and the two seconds below
        /// give s².
        /// </summary>
        private static List<IDimUnit> numeratorUnits = new List<IDimUnit> { MassKilogramUnit.Instance, LengthMetreUnit.Instance, LengthMetreUnit.Instance };

        private static List<IDimUnit> denominatorUnits = new List<IDimUnit> { TimeSecondUnit.Instance, TimeSecondUnit.Instance };

        private EnergyJouleUnit()
        {
        }

        public override string Name => "Joule";

        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.Energy, UnitId = 0 };

        public override Type ValueType => typeof(EnergyJouleValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.Energy;

        public override bool IsStandard => true;

        public override string Designator => "J";

        public override string[] DesPatterns => new[] { "||J" };

        /// <summary>
        /// A null base marks the joule as the root of the energy scale. That is why Scale is 1 and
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
            // Under the invariant culture this returns "J" without touching resources. Otherwise
            // it uses the given culture, or DimPreferences.ActualCurrentCulture when none is
            // passed.
            if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
                return Designator;
            return ResourceManager.GetString("DimensionalUnits_Dimensions_Energy_Units_Joule_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture);
        }
    }
}
