/*
 * Converts dimension tolerance styles between the contract enum and the V1 data enum, matching the
 * four styles by name. Both switch expressions throw an Exception whose message names the
 * unexpected value. An undefined tolerance type therefore stops the conversion instead of being
 * silently replaced.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using System;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    public enum DimensionToleranceTypeData
    {
        None = 0,
        Symmetric = 1,
        Bilateral = 2,
        Limit = 3,
    }

    internal static class DimensionToleranceTypeDataConverter
    {
        public static DimensionToleranceTypeData ToData(this DimensionToleranceType obj)
        {
            return obj switch
            {
                DimensionToleranceType.None => DimensionToleranceTypeData.None,
                DimensionToleranceType.Symmetric => DimensionToleranceTypeData.Symmetric,
                DimensionToleranceType.Bilateral => DimensionToleranceTypeData.Bilateral,
                DimensionToleranceType.Limit => DimensionToleranceTypeData.Limit,
                _ => throw new Exception("Unknown value: " + obj.ToString()),
            };
        }

        /// <summary>
        /// A stored number outside 0 to 3, for example 7, reaches the discard arm and throws with
        /// the message "Unknown value: 7", because ToString on an undefined enum value gives its
        /// number.
        /// </summary>
        public static DimensionToleranceType ToObject(this DimensionToleranceTypeData data)
        {
            return data switch
            {
                DimensionToleranceTypeData.None => DimensionToleranceType.None,
                DimensionToleranceTypeData.Symmetric => DimensionToleranceType.Symmetric,
                DimensionToleranceTypeData.Bilateral => DimensionToleranceType.Bilateral,
                DimensionToleranceTypeData.Limit => DimensionToleranceType.Limit,
                _ => throw new Exception("Unknown value: " + data.ToString()),
            };
        }
    }
}
