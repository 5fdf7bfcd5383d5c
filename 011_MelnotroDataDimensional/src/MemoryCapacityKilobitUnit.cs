/*
 * Describes the kilobit unit of the MemoryCapacity dimension as a set of fixed property values:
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
    internal class MemoryCapacityKilobitUnit
        : DimUnit
    {
        /// <summary>
        /// The private constructor makes this the only instance, so callers share this one object
        /// and can compare against it.
        /// </summary>
        public static readonly MemoryCapacityKilobitUnit Instance = new MemoryCapacityKilobitUnit();


        private MemoryCapacityKilobitUnit()
        {
            /* nothing to construct */
        }

        public override string              Name                 => "Kilobit";
        public override DimUnitId           Id                   => new DimUnitId { Dimension = Dimension.MemoryCapacity, UnitId = 3 };
        public override Type                ValueType            => typeof(MemoryCapacityKilobitValue);
        public override UnitSystem          System               => UnitSystem.SI;
        public override Dimension           Dimension            => Dimension.MemoryCapacity;
        public override bool                IsStandard           => false;
        public override string              Designator           => "kbit";
        /// <summary>
        /// Each read builds a new array, so a caller that changes it does not affect later reads.
        /// </summary>
        public override string[]            DesPatterns          => new[] { "||kbit" };
        public override IDimUnit            BaseUnit             => MemoryCapacityBitUnit.Instance;
        /// <summary>
        /// 1000 is 10^3, the number of bits in one kilobit. For example, 8 kbit is 8000 bits.
        /// </summary>
        public override decimal             Scale                => 1000m;
        public override decimal             Offset               => 0.0m;
        public override bool                AutoselectIntegerOnly=> true;
        public override int                 DefaultOrdering      => 103;

        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            // The invariant culture returns the fixed lowercase-k "kbit" and skips the resource
            // lookup. Null falls back to DimPreferences.ActualCurrentCulture, and any other
            // culture goes to the lookup unchanged.
            if (cultureInfo == CultureInfo.InvariantCulture)
            {
                return this.Designator;
            }

            return cultureInfo == null
                ? ResourceManager.GetString("DimensionalUnits_Dimensions_MemoryCapacity_Units_Kilobit_DisplayDesignator", DimPreferences.ActualCurrentCulture)
                : ResourceManager.GetString("DimensionalUnits_Dimensions_MemoryCapacity_Units_Kilobit_DisplayDesignator", cultureInfo);
        }
    }
}
