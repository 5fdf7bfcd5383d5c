using Melnotro.Designer.PcbDrawing.Contracts;
using System;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    /// <summary>
    /// Segment kind of a polygon segment;
    /// <para>
    /// This maps directly to the design time kind of polygonal segments
    /// </para>
    /// </summary>
    internal enum PolySegmentKindData
    {
        Line,
        Arc
    }

    internal static class PolySegmentKindDataConverter
    {
        /// <summary>
        /// Not an extension method; an unlisted kind throws a bare Exception with no message.
        /// </summary>
        public static PolySegmentKindData FromObject(PolySegmentKind obj)
        {
            switch (obj)
            {
                case PolySegmentKind.Arc: return PolySegmentKindData.Arc;
                case PolySegmentKind.Line: return PolySegmentKindData.Line;
            }
            throw new Exception();
        }

        /// <summary>
        /// An unknown stored number throws with no message, aborting the load.
        /// </summary>
        public static PolySegmentKind ToObject(PolySegmentKindData data)
        {
            switch (data)
            {
                case PolySegmentKindData.Arc: return PolySegmentKind.Arc;
                case PolySegmentKindData.Line: return PolySegmentKind.Line;
            }
            throw new Exception();
        }
    }
}
