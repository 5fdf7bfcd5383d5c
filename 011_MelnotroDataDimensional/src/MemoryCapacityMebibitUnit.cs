/*
 * Describes the mebibit unit of the MemoryCapacity dimension as a set of fixed property values:
 * name, designator, value type, and a scale against MemoryCapacityBitUnit with a zero offset.
 * GetDisplayDesignator chooses between the plain designator and a localized resource string,
 * depending on the culture passed in.
 */
namespace Melnotro.Data.Dimensional
{
    using System;
    using System.Globalization;

    using static Dimension;

    /// <summary>
    /// Unit.
    /// </summary>
    internal class MemoryCapacityMebibitUnit
        : DimUnit
    {
        /// <summary>
        /// The private constructor makes this the only instance, so callers share this one object
        /// and can compare against it.
        /// </summary>
        public static readonly MemoryCapacityMebibitUnit Instance = new MemoryCapacityMebibitUnit();


        private MemoryCapacityMebibitUnit()
        {
            /* nothing to construct */
        }

        public override string              Name                 => "Mebibit";
        public override DimUnitId           Id                   => new DimUnitId { Dimension = Dimension.MemoryCapacity, UnitId = 206 };
        public override Type                ValueType            => typeof(MemoryCapacityMebibitValue);
        public override UnitSystem          System               => UnitSystem.SI;
        public override Dimension           Dimension            => Dimension.MemoryCapacity;
        public override bool                IsStandard           => false;
        public override string              Designator           => "Mibit";
        /// <summary>
        /// Each read builds a new array, so a caller that changes it does not affect later reads.
        /// </summary>
        public override string[]            DesPatterns          => new[] { "||Mibit" };
        public override IDimUnit            BaseUnit             => MemoryCapacityBitUnit.Instance;
        /// <summary>
        /// 1048576 is 2^20, the number of bits in one mebibit. For example, 2 Mibit is 2097152
        /// bits, and decimal holds the factor exactly.
        /// </summary>
        public override decimal             Scale                => 1048576m;
        public override decimal             Offset               => 0.0m;
        public override bool                AutoselectIntegerOnly=> true;
        public override int                 DefaultOrdering      => 306;

        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            // The invariant culture returns the fixed "Mibit" and skips the resource lookup. Null
            // falls back to DimPreferences.ActualCurrentCulture, and any other culture goes to the
            // lookup unchanged.
            if (cultureInfo == CultureInfo.InvariantCulture)
            {
                return this.Designator;
            }

            return cultureInfo == null
                ? ResourceManager.GetString("DimensionalUnits_Dimensions_MemoryCapacity_Units_Mebibit_DisplayDesignator", DimPreferences.ActualCurrentCulture)
                : ResourceManager.GetString("DimensionalUnits_Dimensions_MemoryCapacity_Units_Mebibit_DisplayDesignator", cultureInfo);
        }
    }
}
