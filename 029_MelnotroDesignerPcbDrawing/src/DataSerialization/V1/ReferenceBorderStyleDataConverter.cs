/*
 * Converts a reference border style (none, square, circle, triangle, underline, box or oblong)
 * between the in-memory and serialized enums. Writing falls back to None for an unlisted style,
 * while reading throws. So an unknown in-memory value is saved as no border, but an unknown stored
 * value raises an error when read.
 */
using System;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    internal static class ReferenceBorderStyleDataConverter
    {
        /// <summary>
        /// Seven styles map by name. Anything else, such as an integer cast with no named member,
        /// is written as None and reads back as None, so its original value is not kept.
        /// </summary>
        public static ReferenceBorderStyleData ToData(this ReferenceBorderStyle obj)
        {
            return obj switch
            {
                ReferenceBorderStyle.None => ReferenceBorderStyleData.None,
                ReferenceBorderStyle.Square => ReferenceBorderStyleData.Square,
                ReferenceBorderStyle.Circle => ReferenceBorderStyleData.Circle,
                ReferenceBorderStyle.Triangle => ReferenceBorderStyleData.Triangle,
                ReferenceBorderStyle.Underline => ReferenceBorderStyleData.Underline,
                ReferenceBorderStyle.Box => ReferenceBorderStyleData.Box,
                ReferenceBorderStyle.Oblong => ReferenceBorderStyleData.Oblong,
                _ => ReferenceBorderStyleData.None,
            };
        }
        /// <summary>
        /// Strict inverse: each stored style returns the in-memory style of the same name. Any
        /// other value throws Exception with "Unknown value: " followed by the value's text, for
        /// example "Unknown value: 9" for an unnamed integer.
        /// </summary>
        public static ReferenceBorderStyle ToObject(this ReferenceBorderStyleData data)
        {
            switch (data)
            {
                case ReferenceBorderStyleData.None:
                    return ReferenceBorderStyle.None;
                case ReferenceBorderStyleData.Square:
                    return ReferenceBorderStyle.Square;
                case ReferenceBorderStyleData.Circle:
                    return ReferenceBorderStyle.Circle;
                case ReferenceBorderStyleData.Triangle:
                    return ReferenceBorderStyle.Triangle;
                case ReferenceBorderStyleData.Underline:
                    return ReferenceBorderStyle.Underline;
                case ReferenceBorderStyleData.Box:
                    return ReferenceBorderStyle.Box;
                case ReferenceBorderStyleData.Oblong:
                    return ReferenceBorderStyle.Oblong;
                default: throw new Exception("Unknown value: "+data.ToString());
            }
        }
    }
}
