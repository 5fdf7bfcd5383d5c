/*
 * Persists the four placements of a radial dimension's text relative to its leader and elbow. The
 * extension converters pair each member with the contract member of the same name. Both directions
 * throw for values without a case, so a contract member that has no match here can be neither
 * saved nor loaded.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using System;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    /// <summary>
    /// Declaration order fixes the numbers, from AlignedWithLeader at 0 through NextToElbow at 3.
    /// </summary>
    internal enum RadialDimensionTextPositionData
    {
        AlignedWithLeader,
        NextToLeader,
        OnTopOfElbow,
        NextToElbow
    }

    internal static class RadialDimensionTextPositionDataConverter
    {
        /// <summary>
        /// The exception message includes the offending value's name or number.
        /// </summary>
        public static RadialDimensionTextPositionData ToData(this RadialDimensionTextPosition obj)
        {
            switch (obj)
            {
                case RadialDimensionTextPosition.AlignedWithLeader: return RadialDimensionTextPositionData.AlignedWithLeader;
                case RadialDimensionTextPosition.NextToLeader: return RadialDimensionTextPositionData.NextToLeader;
                case RadialDimensionTextPosition.OnTopOfElbow: return RadialDimensionTextPositionData.OnTopOfElbow;
                case RadialDimensionTextPosition.NextToElbow: return RadialDimensionTextPositionData.NextToElbow;
                default: throw new Exception("Unknown value: " + obj.ToString());
            }
        }

        /// <summary>
        /// Stored numbers outside 0 to 3 reach the default branch and throw.
        /// </summary>
        public static RadialDimensionTextPosition ToObject(this RadialDimensionTextPositionData data)
        {
            switch (data)
            {
                case RadialDimensionTextPositionData.AlignedWithLeader: return RadialDimensionTextPosition.AlignedWithLeader;
                case RadialDimensionTextPositionData.NextToLeader: return RadialDimensionTextPosition.NextToLeader;
                case RadialDimensionTextPositionData.OnTopOfElbow: return RadialDimensionTextPosition.OnTopOfElbow;
                case RadialDimensionTextPositionData.NextToElbow: return RadialDimensionTextPosition.NextToElbow;
                default: throw new Exception("Unknown value: " + data.ToString());
            }
        }
    }
}
