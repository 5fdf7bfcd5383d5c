/*
 * Describes the gibibyte unit of the MemoryCapacity dimension as a set of fixed property values:
 * name, designator, value type, and a scale against MemoryCapacityByteUnit with a zero offset.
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
    internal class MemoryCapacityGibibyteUnit
        : DimUnit
    {
        /// <summary>
        /// The private constructor makes this the only instance, so callers share this one object
        /// and can compare against it.
        /// </summary>
        public static readonly MemoryCapacityGibibyteUnit Instance = new MemoryCapacityGibibyteUnit();


        private MemoryCapacityGibibyteUnit()
        {
            /* nothing to construct */
        }

        public override string              Name                 => "Gibibyte";
        public override DimUnitId           Id                   => new DimUnitId { Dimension = Dimension.MemoryCapacity, UnitId = 309 };
        public override Type                ValueType            => typeof(MemoryCapacityGibibyteValue);
        public override UnitSystem          System               => UnitSystem.SI;
        public override Dimension           Dimension            => Dimension.MemoryCapacity;
        public override bool                IsStandard           => false;
        public override string              Designator           => "GiB";
        /// <summary>
        /// Each read builds a new array, so a caller that changes it does not affect later reads.
        /// </summary>
        public override string[]            DesPatterns          => new[] { "||GiB" };
        public override IDimUnit            BaseUnit             => MemoryCapacityByteUnit.Instance;
        /// <summary>
        /// 1073741824 is 2^30, the number of bytes in one gibibyte. For example, 3 GiB is 3 ×
        /// 1073741824 = 3221225472 bytes.
        /// </summary>
        public override decimal             Scale                => 1073741824m;
        public override decimal             Offset               => 0.0m;
        /// <summary>
        /// The byte units in these files set group 1, while the bit units leave it to DimUnit.
        /// </summary>
        public override int                 AutoselectGroup      => 1;
        public override bool                AutoselectIntegerOnly=> true;
        public override int                 DefaultOrdering      => 409;

        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            // The invariant culture returns the fixed "GiB" with no resource lookup. Null uses
            // DimPreferences.ActualCurrentCulture, and any other culture is passed on as given.
            if (cultureInfo == CultureInfo.InvariantCulture)
            {
                return this.Designator;
            }

            return cultureInfo == null
                ? ResourceManager.GetString("DimensionalUnits_Dimensions_MemoryCapacity_Units_Gibibyte_DisplayDesignator", DimPreferences.ActualCurrentCulture)
                : ResourceManager.GetString("DimensionalUnits_Dimensions_MemoryCapacity_Units_Gibibyte_DisplayDesignator", cultureInfo);
        }
    }
}
