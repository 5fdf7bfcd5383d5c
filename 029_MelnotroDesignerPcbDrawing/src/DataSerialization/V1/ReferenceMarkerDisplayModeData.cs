/*
 * Converts the reference marker display mode between contract and stored form. Only InsideContour
 * is matched explicitly, and every other value falls back to None in either direction, so neither
 * converter throws.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using static Melnotro.Designer.PcbDrawing.DataSerialization.V1.ReferenceMarkerDisplayModeDataExtensions;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    /// <summary>
    /// Display mode of reference markers, currently only used for BOM reference markers
    /// </summary>
    internal enum ReferenceMarkerDisplayModeData
    {
        None,
        InsideContour
    }

    internal static class ReferenceMarkerDisplayModeDataExtensions
    {
        /// <summary>
        /// Any ReferenceMarkerDisplayMode other than InsideContour, including values the stored
        /// enum cannot express, is saved as None.
        /// </summary>
        public static ReferenceMarkerDisplayModeData ToData(this ReferenceMarkerDisplayMode source)
        {
            switch (source)
            {
                case ReferenceMarkerDisplayMode.InsideContour: return ReferenceMarkerDisplayModeData.InsideContour;
                default: return ReferenceMarkerDisplayModeData.None;
            }
        }

        /// <summary>
        /// Unknown stored numbers load as None.
        /// </summary>
        public static ReferenceMarkerDisplayMode ToObject(this ReferenceMarkerDisplayModeData source)
        {
            switch (source)
            {
                case ReferenceMarkerDisplayModeData.InsideContour: return ReferenceMarkerDisplayMode.InsideContour;
                default: return ReferenceMarkerDisplayMode.None;
            }
        }
    }
}
