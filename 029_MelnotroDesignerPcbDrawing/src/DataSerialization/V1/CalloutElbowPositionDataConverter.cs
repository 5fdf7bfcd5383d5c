/*
 * Converts a callout's elbow position, right or left, between its in-memory and serialized forms.
 * Writing is lenient and reading is strict.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using System;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    internal static class CalloutElbowPositionDataConverter
    {
        /// <summary>
        /// Any unlisted value is written as Right, so writing never throws and such a value reads
        /// back as Right.
        /// </summary>
        public static CalloutElbowPositionData FromObject(this CalloutElbowPosition obj)
        {
            return obj switch
            {
                CalloutElbowPosition.Right => CalloutElbowPositionData.Right,
                CalloutElbowPosition.Left => CalloutElbowPositionData.Left,
                _ => CalloutElbowPositionData.Right,
            };
        }

        /// <summary>
        /// Any unlisted stored value throws a plain Exception whose message includes the value,
        /// such as "Unknown value: 5" for an unnamed integer.
        /// </summary>
        public static CalloutElbowPosition ToObject(this CalloutElbowPositionData data)
        {
            switch (data)
            {
                case CalloutElbowPositionData.Right:
                    return CalloutElbowPosition.Right;
                case CalloutElbowPositionData.Left:
                    return CalloutElbowPosition.Left;
                default: throw new Exception("Unknown value: "+data.ToString());
            }
        }

    }
}
