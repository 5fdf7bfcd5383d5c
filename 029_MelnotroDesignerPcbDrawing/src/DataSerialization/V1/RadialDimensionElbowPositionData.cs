/*
 * Persists which side a radial dimension's elbow sits on, Left or Right, and converts it to and
 * from the contract enum by member name.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using System;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    /// <summary>
    /// Left is 0 and Right is 1, following declaration order.
    /// </summary>
    internal enum RadialDimensionElbowPositionData
    {
        Left,
        Right
    }

    internal static class RadialDimensionElbowPositionDataConverter
    {
        /// <summary>
        /// Any value other than Left or Right throws, so there is no silent default side.
        /// </summary>
        public static RadialDimensionElbowPositionData ToData(this RadialDimensionElbowPosition obj)
        {
            switch (obj)
            {
                case RadialDimensionElbowPosition.Left: return RadialDimensionElbowPositionData.Left;
                case RadialDimensionElbowPosition.Right: return RadialDimensionElbowPositionData.Right;
                default: throw new Exception("Unknown value: " + obj.ToString());
            }
        }

        /// <summary>
        /// Inverse of ToData, with the same throw on unknown input.
        /// </summary>
        public static RadialDimensionElbowPosition ToObject(this RadialDimensionElbowPositionData data)
        {
            switch (data)
            {
                case RadialDimensionElbowPositionData.Left: return RadialDimensionElbowPosition.Left;
                case RadialDimensionElbowPositionData.Right: return RadialDimensionElbowPosition.Right;
                default: throw new Exception("Unknown value: " + data.ToString());
            }
        }
    }
}
