/*
 * Converts between BoardSide and the V1 side location data, which also has an Other member with no
 * BoardSide counterpart.
 */
using System;
using SharpDX;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Contracts.Model;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    internal static class BoardSideLocationDataConverter
    {
        /// <summary>
        /// Returns a nullable side: Top and Bottom map by name, Other becomes null, and any unnamed
        /// value throws ArgumentOutOfRangeException naming data.
        /// </summary>
        public static BoardSide? AsBoardSide(this BoardSideLocationData data)
        {
            switch (data)
            {
                case BoardSideLocationData.Top: return BoardSide.Top;
                case BoardSideLocationData.Bottom: return BoardSide.Bottom;
                case BoardSideLocationData.Other: return null;
                default: throw new ArgumentOutOfRangeException(nameof(data), data, null);
            }
        }

        /// <summary>
        /// Only Top or Bottom are produced, so writing never yields Other.
        /// </summary>
        public static BoardSideLocationData AsSideLocationData(this BoardSide side)
        {
            switch (side)
            {
                case BoardSide.Top: return BoardSideLocationData.Top;
                case BoardSide.Bottom: return BoardSideLocationData.Bottom;
                default: throw new ArgumentOutOfRangeException(nameof(side), side, null);
            }
        }
    }
}
