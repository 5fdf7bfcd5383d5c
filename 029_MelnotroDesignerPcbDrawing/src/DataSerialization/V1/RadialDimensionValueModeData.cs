/*
 * Stores whether a radial dimension shows radius or diameter, converting to and from the contract
 * enum member by member.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using System;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    internal enum RadialDimensionValueModeData
    {
        Radius,
        Diameter,
    }

    internal static class RadialDimensionValueModeDataConverter
    {
        /// <summary>
        /// Radius maps to Radius and Diameter to Diameter; anything else throws rather than picking
        /// one of them.
        /// </summary>
        public static RadialDimensionValueModeData ToData(this RadialDimensionValueMode obj)
        {
            switch (obj)
            {
                case RadialDimensionValueMode.Radius: return RadialDimensionValueModeData.Radius;
                case RadialDimensionValueMode.Diameter: return RadialDimensionValueModeData.Diameter;
                default: throw new Exception("Unknown value: " + obj.ToString());
            }
        }

        /// <summary>
        /// The load side throws on an unknown number in the same way and names it in the message.
        /// </summary>
        public static RadialDimensionValueMode ToObject(this RadialDimensionValueModeData data)
        {
            switch (data)
            {
                case RadialDimensionValueModeData.Radius: return RadialDimensionValueMode.Radius;
                case RadialDimensionValueModeData.Diameter: return RadialDimensionValueMode.Diameter;
                default: throw new Exception("Unknown value: " + data.ToString());
            }
        }
    }
}
