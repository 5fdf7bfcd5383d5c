/*
 * Serializable copy of the four linear-dimension text positions, with extension converters in both
 * directions. Each switch matches members by name. The stored numbers therefore follow this enum's
 * own order, with Outside as 0 and Inside as 1, whatever the numbering of the contract enum.
 */
using System;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    /// <summary>
    /// Members take implicit values 0 to 3 in declaration order, so their order fixes what each
    /// stored number means.
    /// </summary>
    internal enum LinearDimensionTextPositionData
    {
        Outside,
        Inside,
        InsideAligned,
        OutsideAligned,
    }


    internal static class LinearDimensionTextPositionDataConverter
    {
        /// <summary>
        /// Throws for any value without a case and names that value in the message.
        /// </summary>
        public static LinearDimensionTextPositionData ToData(this LinearDimensionTextPosition obj)
        {
            switch (obj)
            {
                case LinearDimensionTextPosition.Outside: return LinearDimensionTextPositionData.Outside;
                case LinearDimensionTextPosition.Inside: return LinearDimensionTextPositionData.Inside;
                case LinearDimensionTextPosition.InsideAligned: return LinearDimensionTextPositionData.InsideAligned;
                case LinearDimensionTextPosition.OutsideAligned: return LinearDimensionTextPositionData.OutsideAligned;
                default: throw new Exception("Unknown value: " + obj.ToString());
            }
        }
        /// <summary>
        /// Inverse of ToData; a stored number outside 0 to 3 reaches the default branch and throws.
        /// </summary>
        public static LinearDimensionTextPosition ToObject(this LinearDimensionTextPositionData data)
        {
            switch (data)
            {
                case LinearDimensionTextPositionData.Outside: return LinearDimensionTextPosition.Outside;
                case LinearDimensionTextPositionData.Inside: return LinearDimensionTextPosition.Inside;
                case LinearDimensionTextPositionData.InsideAligned: return LinearDimensionTextPosition.InsideAligned;
                case LinearDimensionTextPositionData.OutsideAligned: return LinearDimensionTextPosition.OutsideAligned;
                default: throw new Exception("Unknown value: " + data.ToString());
            }
        }
    }
}
