/*
 * Holds the auto-precision setting for unit values: a precision type, a decimal count (Floating
 * and 4 by default) and a map of per-unit values keyed by DimUnitId. Only Type and Decimals are
 * data members, so serialization carries those two and not the per-unit map.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace Melnotro.Data.Dimensional
{
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    public class DimUnitAutoPrecision : IDimUnitAutoPrecision
    {
        public const DimUnitAutoPrecisionType DefaultAutoPrecisionType = DimUnitAutoPrecisionType.Floating;
        public const int DefaultAutoPrecisionDecimals = 4;

        /// <summary>
        /// Chains to the two-argument constructor, so a default instance also starts with an empty,
        /// non-null map.
        /// </summary>
        public DimUnitAutoPrecision()
            : this(DefaultAutoPrecisionType, DefaultAutoPrecisionDecimals)
        {
        }

        public DimUnitAutoPrecision(DimUnitAutoPrecisionType type, int decimals)
        {
            this.Type = type;
            this.Decimals = decimals;
            this.UnitsAutoPrecisionMap = new Dictionary<DimUnitId, int>();
        }

        /// <summary>
        /// Copies the settings of any IDimUnitAutoPrecision; a null map on the source stays null
        /// here.
        /// </summary>
        public DimUnitAutoPrecision(IDimUnitAutoPrecision other)
        {
            this.Type = other.Type;
            this.Decimals = other.Decimals;
            // The map is a copy of other's, so changes through either object do not affect the other.
            this.UnitsAutoPrecisionMap = other.UnitsAutoPrecisionMap == null ? null : new Dictionary<DimUnitId, int>(other.UnitsAutoPrecisionMap);
        }

        [DataMember] public DimUnitAutoPrecisionType Type { get; set; }
        [DataMember] public int Decimals { get; set; }
        
        /// <summary>
        /// Get-only, so callers can change the map's entries but cannot replace the map itself.
        /// </summary>
        public Dictionary<DimUnitId, int> UnitsAutoPrecisionMap { get; }
    }
}
