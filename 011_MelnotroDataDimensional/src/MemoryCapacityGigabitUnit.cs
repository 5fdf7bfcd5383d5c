/*
 * Describes the gigabit unit of the MemoryCapacity dimension as a set of fixed property values:
 * name, designator, value type, and a decimal scale against MemoryCapacityBitUnit with a zero
 * offset. GetDisplayDesignator chooses between the plain designator and a localized resource
 * string, depending on the culture passed in.
 */
namespace Melnotro.Data.Dimensional
{
    using System;
    using System.Globalization;

    using static Dimension;

    /// <summary>
    /// Unit.
    /// </summary>
    internal class MemoryCapacityGigabitUnit
        : DimUnit
    {
        /// <summary>
        /// The private constructor makes this the only instance, so callers share this one object
        /// and can compare against it.
        /// </summary>
        public static readonly MemoryCapacityGigabitUnit Instance = new MemoryCapacityGigabitUnit();


        private MemoryCapacityGigabitUnit()
        {
            /* nothing to construct */
        }

        public override string              Name                 => "Gigabit";
        public override DimUnitId           Id                   => new DimUnitId { Dimension = Dimension.MemoryCapacity, UnitId = 9 };
        public override Type                ValueType            => typeof(MemoryCapacityGigabitValue);
        public override UnitSystem          System               => UnitSystem.SI;
        public override Dimension           Dimension            => Dimension.MemoryCapacity;
        public override bool                IsStandard           => false;
        public override string              Designator           => "Gbit";
        /// <summary>
        /// Each read builds a new array, so a caller that changes it does not affect later reads.
        /// </summary>
        public override string[]            DesPatterns          => new[] { "||Gbit" };
        public override IDimUnit            BaseUnit             => MemoryCapacityBitUnit.Instance;
        /// <summary>
        /// 1000000000 is 10^9, the number of bits in one gigabit. For example, 5 Gbit is 5000000000
        /// bits, which is below the 5368709120 bits in 5 Gibit.
        /// </summary>
        public override decimal             Scale                => 1000000000m;
        public override decimal             Offset               => 0.0m;
        public override bool                AutoselectIntegerOnly=> true;
        public override int                 DefaultOrdering      => 109;

        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            // The invariant culture returns the fixed "Gbit" and skips the resource lookup. Null
            // falls back to DimPreferences.ActualCurrentCulture, and any other culture goes to the
            // lookup unchanged.
            if (cultureInfo == CultureInfo.InvariantCulture)
            {
                return this.Designator;
            }

            return cultureInfo == null
                ? ResourceManager.GetString("DimensionalUnits_Dimensions_MemoryCapacity_Units_Gigabit_DisplayDesignator", DimPreferences.ActualCurrentCulture)
                : ResourceManager.GetString("DimensionalUnits_Dimensions_MemoryCapacity_Units_Gigabit_DisplayDesignator", cultureInfo);
        }
    }
}
