/*
 * Converts a callout's elbow style (no elbow, elbow before the tag, or elbow under the tag)
 * between the in-memory enum and its serialized form, in both directions.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using System;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    internal static class CalloutElbowStyleDataConverter
    {
        /// <summary>
        /// Unlisted values fall back to NoElbow, so an unknown style is stored as no elbow instead
        /// of failing the write. Reading it back gives NoElbow, not the original value.
        /// </summary>
        public static CalloutElbowStyleData FromObject(this CalloutElbowStyle obj)
        {
            return obj switch
            {
                CalloutElbowStyle.NoElbow => CalloutElbowStyleData.NoElbow,
                CalloutElbowStyle.ElbowBeforeTag => CalloutElbowStyleData.ElbowBeforeTag,
                CalloutElbowStyle.ElbowUnderTag => CalloutElbowStyleData.ElbowUnderTag,
                _ => CalloutElbowStyleData.NoElbow,
            };
        }

        /// <summary>
        /// Reading has no fallback. A stored value other than the three named styles throws
        /// Exception with "Unknown value: " followed by the value's text.
        /// </summary>
        public static CalloutElbowStyle ToObject(this CalloutElbowStyleData data)
        {
            switch (data)
            {
                case CalloutElbowStyleData.NoElbow:
                    return CalloutElbowStyle.NoElbow;
                case CalloutElbowStyleData.ElbowBeforeTag:
                    return CalloutElbowStyle.ElbowBeforeTag;
                case CalloutElbowStyleData.ElbowUnderTag:
                    return CalloutElbowStyle.ElbowUnderTag;
                default: throw new Exception("Unknown value: "+data.ToString());
            }
        }
    }
}
