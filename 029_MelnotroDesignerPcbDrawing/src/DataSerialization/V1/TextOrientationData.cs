using Melnotro.Designer.PcbDrawing.Contracts;
using Orientation = Melnotro.Designer.PcbDrawing.Contracts.TextOrientation;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    /// <summary>
    /// Text orientation in steps of 90 degrees.
    /// </summary>
    internal enum TextOrientationData
    {
        /// <summary>
        /// Text justification for up-right orientation.
        /// </summary>
        Degrees0,

        /// <summary>
        /// Text justification for left-facing orientation.
        /// </summary>
        Degrees90,

        /// <summary>
        /// Text justification for upside-down orientation.
        /// </summary>
        Degrees180,

        /// <summary>
        /// Text justification for down-facing orientation.
        /// </summary>
        Degrees270,
    }

    /// <summary>
    /// Plain casts: the data and contract enums must keep identical numbering, 0 to 3 for 0 to 270
    /// degrees. Out-of-range numbers pass through unchecked.
    /// </summary>
    internal static class TextOrientationDataExtensions
    {
        public static TextOrientationData ToData(this Orientation source)
        {
            return (TextOrientationData)source;
        }
        public static Orientation ToObject(this TextOrientationData source)
        {
            return (Orientation)source;
        }
    }
}
