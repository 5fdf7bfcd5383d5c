/*
 * Stores a linear dimension's arrow placement as its own enum, Inside or Outside. Extension
 * methods translate to and from the contract type by member name rather than by numeric cast.
 */
using System;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    internal enum LinearDimensionArrowPositionData
    {
        Inside,
        Outside,
    }

    
    internal static class LinearDimensionArrowPositionDataConverter
    {
        /// <summary>
        /// Any value other than the two named ones throws, so an out-of-range cast is rejected on
        /// save.
        /// </summary>
        public static LinearDimensionArrowPositionData ToData(this LinearDimensionArrowPosition obj)
        {
            switch (obj)
            {
                case LinearDimensionArrowPosition.Inside: return LinearDimensionArrowPositionData.Inside;
                case LinearDimensionArrowPosition.Outside: return LinearDimensionArrowPositionData.Outside;
                default: throw new Exception("Unknown value: " + obj.ToString());
            }
        }
        /// <summary>
        /// Reading mirrors saving: an unknown stored number throws with its value in the message
        /// rather than defaulting.
        /// </summary>
        public static LinearDimensionArrowPosition ToObject(this LinearDimensionArrowPositionData data)
        {
            switch (data)
            {
                case LinearDimensionArrowPositionData.Inside: return LinearDimensionArrowPosition.Inside;
                case LinearDimensionArrowPositionData.Outside: return LinearDimensionArrowPosition.Outside;
                default: throw new Exception("Unknown value: " + data.ToString());
            }
        }
    }
}
