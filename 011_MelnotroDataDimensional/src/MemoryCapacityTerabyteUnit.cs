/*
 * Describes the terabyte unit of the MemoryCapacity dimension as a set of fixed property values:
 * name, designator, value type, and a decimal scale against MemoryCapacityByteUnit with a zero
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
    internal class MemoryCapacityTerabyteUnit
        : DimUnit
    {
        /// <summary>
        /// The private constructor makes this the only instance, so callers share this one object
        /// and can compare against it.
        /// </summary>
        public static readonly MemoryCapacityTerabyteUnit Instance = new MemoryCapacityTerabyteUnit();


        private MemoryCapacityTerabyteUnit()
        {
            /* nothing to construct */
        }

        public override string              Name                 => "Terabyte";
        public override DimUnitId           Id                   => new DimUnitId { Dimension = Dimension.MemoryCapacity, UnitId = 112 };
        public override Type                ValueType            => typeof(MemoryCapacityTerabyteValue);
        public override UnitSystem          System               => UnitSystem.SI;
        public override Dimension           Dimension            => Dimension.MemoryCapacity;
        public override bool                IsStandard           => false;
        public override string              Designator           => "TB";
        /// <summary>
        /// Each read builds a new array, so a caller that changes it does not affect later reads.
        /// </summary>
        public override string[]            DesPatterns          => new[] { "||TB" };
        public override IDimUnit            BaseUnit             => MemoryCapacityByteUnit.Instance;
        /// <summary>
        /// 1000000000000 is 10^12 bytes per terabyte, which is 99511627776 bytes fewer than one
        /// tebibyte.
        /// </summary>
        public override decimal             Scale                => 1000000000000m;
        public override decimal             Offset               => 0.0m;
        /// <summary>
        /// The byte units in these files set group 1, while the bit units leave it to DimUnit.
        /// </summary>
        public override int                 AutoselectGroup      => 1;
        public override bool                AutoselectIntegerOnly=> true;
        public override int                 DefaultOrdering      => 212;

        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            // The invariant culture returns the fixed "TB" with no resource lookup. Null uses
            // DimPreferences.ActualCurrentCulture, and any other culture is passed on as given.
            if (cultureInfo == CultureInfo.InvariantCulture)
            {
                return this.Designator;
            }

            return cultureInfo == null
                ? ResourceManager.GetString("DimensionalUnits_Dimensions_MemoryCapacity_Units_Terabyte_DisplayDesignator", DimPreferences.ActualCurrentCulture)
                : ResourceManager.GetString("DimensionalUnits_Dimensions_MemoryCapacity_Units_Terabyte_DisplayDesignator", cultureInfo);
        }
    }
}
