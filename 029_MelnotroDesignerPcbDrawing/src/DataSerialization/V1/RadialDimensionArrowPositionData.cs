/*
 * Persists a radial dimension's arrow placement as its own Inside/Outside enum. The extension
 * converters match members by name and throw for anything else.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using System;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    internal enum RadialDimensionArrowPositionData
    {
        Inside,
        Outside,
    }

    internal static class RadialDimensionArrowPositionDataConverter
    {
        /// <summary>
        /// Cases are matched by name, not cast, so the stored number comes from this enum's order:
        /// Inside is 0 and Outside is 1.
        /// </summary>
        public static RadialDimensionArrowPositionData ToData(this RadialDimensionArrowPosition obj)
        {
            switch (obj)
            {
                case RadialDimensionArrowPosition.Outside: return RadialDimensionArrowPositionData.Outside;
                case RadialDimensionArrowPosition.Inside: return RadialDimensionArrowPositionData.Inside;
                default: throw new Exception("Unknown value: " + obj.ToString());
            }
        }

        /// <summary>
        /// An unrecognised stored number throws with the value in the message instead of choosing a
        /// default.
        /// </summary>
        public static RadialDimensionArrowPosition ToObject(this RadialDimensionArrowPositionData data)
        {
            switch (data)
            {
                case RadialDimensionArrowPositionData.Inside: return RadialDimensionArrowPosition.Inside;
                case RadialDimensionArrowPositionData.Outside: return RadialDimensionArrowPosition.Outside;
                default: throw new Exception("Unknown value: " + data.ToString());
            }
        }
    }
}
