/*
 * Describes the terabit unit of the MemoryCapacity dimension as a set of fixed property values:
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
    internal class MemoryCapacityTerabitUnit
        : DimUnit
    {
        /// <summary>
        /// The private constructor makes this the only instance, so callers share this one object
        /// and can compare against it.
        /// </summary>
        public static readonly MemoryCapacityTerabitUnit Instance = new MemoryCapacityTerabitUnit();


        private MemoryCapacityTerabitUnit()
        {
            /* nothing to construct */
        }

        public override string              Name                 => "Terabit";
        public override DimUnitId           Id                   => new DimUnitId { Dimension = Dimension.MemoryCapacity, UnitId = 12 };
        public override Type                ValueType            => typeof(MemoryCapacityTerabitValue);
        public override UnitSystem          System               => UnitSystem.SI;
        public override Dimension           Dimension            => Dimension.MemoryCapacity;
        public override bool                IsStandard           => false;
        public override string              Designator           => "Tbit";
        /// <summary>
        /// Each read builds a new array, so a caller that changes it does not affect later reads.
        /// </summary>
        public override string[]            DesPatterns          => new[] { "||Tbit" };
        public override IDimUnit            BaseUnit             => MemoryCapacityBitUnit.Instance;
        /// <summary>
        /// 1000000000000 is 10^12, the number of bits in one terabit. For example, 2 Tbit is
        /// 2000000000000 bits.
        /// </summary>
        public override decimal             Scale                => 1000000000000m;
        public override decimal             Offset               => 0.0m;
        public override bool                AutoselectIntegerOnly=> true;
        public override int                 DefaultOrdering      => 112;

        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            // The invariant culture returns the fixed "Tbit" and skips the resource lookup. Null
            // falls back to DimPreferences.ActualCurrentCulture, and any other culture goes to the
            // lookup unchanged.
            if (cultureInfo == CultureInfo.InvariantCulture)
            {
                return this.Designator;
            }

            return cultureInfo == null
                ? ResourceManager.GetString("DimensionalUnits_Dimensions_MemoryCapacity_Units_Terabit_DisplayDesignator", DimPreferences.ActualCurrentCulture)
                : ResourceManager.GetString("DimensionalUnits_Dimensions_MemoryCapacity_Units_Terabit_DisplayDesignator", cultureInfo);
        }
    }
}
