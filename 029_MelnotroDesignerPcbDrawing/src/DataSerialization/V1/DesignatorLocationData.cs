/*
 * Translates designator placement between the contract DesignatorLocation and the V1 data enum
 * through two expression-bodied switch extension methods. Each of the thirteen named positions
 * maps to the member of the same name in the other enum. Any other value falls back to CenterFit
 * in both directions, so converting this property never throws.
 */
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    /// <summary>
    /// Explicit values 0 to 12 pin each member's underlying integer, so the number kept for a
    /// position does not change if the members are reordered.
    /// </summary>
    public enum DesignatorLocationData
    {
        Center = 0,
        CenterFit = 1,
        TopLeft = 2,
        Left = 3,
        BottomLeft = 4,
        Bottom = 5,
        BottomRight = 6,
        Right = 7,
        TopRight = 8,
        Top = 9,
        AssemblyDrawing = 10,
        Silkscreen = 11,
        Manual = 12,
    }

    internal static class DesignatorLocationDataExtensions
    {
        /// <summary>
        /// Unlisted source values become CenterFit, not Center; for example, (DesignatorLocation)20
        /// is written as CenterFit.
        /// </summary>
        public static DesignatorLocationData ToData(this DesignatorLocation source) => source switch
        {
            DesignatorLocation.Center => DesignatorLocationData.Center,
            DesignatorLocation.CenterFit => DesignatorLocationData.CenterFit,
            DesignatorLocation.TopLeft => DesignatorLocationData.TopLeft,
            DesignatorLocation.Left => DesignatorLocationData.Left,
            DesignatorLocation.BottomLeft => DesignatorLocationData.BottomLeft,
            DesignatorLocation.Bottom => DesignatorLocationData.Bottom,
            DesignatorLocation.BottomRight => DesignatorLocationData.BottomRight,
            DesignatorLocation.Right => DesignatorLocationData.Right,
            DesignatorLocation.TopRight => DesignatorLocationData.TopRight,
            DesignatorLocation.Top => DesignatorLocationData.Top,
            DesignatorLocation.AssemblyDrawing => DesignatorLocationData.AssemblyDrawing,
            DesignatorLocation.Silkscreen => DesignatorLocationData.Silkscreen,
            DesignatorLocation.Manual => DesignatorLocationData.Manual,
            _ => DesignatorLocationData.CenterFit,
        };

        /// <summary>
        /// Mirrors ToData. An out-of-range stored number such as 13 reads back as
        /// DesignatorLocation.CenterFit, so an unknown placement still converts.
        /// </summary>
        public static DesignatorLocation ToObject(this DesignatorLocationData source) => source switch
        {
            DesignatorLocationData.Center => DesignatorLocation.Center,
            DesignatorLocationData.CenterFit => DesignatorLocation.CenterFit,
            DesignatorLocationData.TopLeft => DesignatorLocation.TopLeft,
            DesignatorLocationData.Left => DesignatorLocation.Left,
            DesignatorLocationData.BottomLeft => DesignatorLocation.BottomLeft,
            DesignatorLocationData.Bottom => DesignatorLocation.Bottom,
            DesignatorLocationData.BottomRight => DesignatorLocation.BottomRight,
            DesignatorLocationData.Right => DesignatorLocation.Right,
            DesignatorLocationData.TopRight => DesignatorLocation.TopRight,
            DesignatorLocationData.Top => DesignatorLocation.Top,
            DesignatorLocationData.AssemblyDrawing => DesignatorLocation.AssemblyDrawing,
            DesignatorLocationData.Silkscreen => DesignatorLocation.Silkscreen,
            DesignatorLocationData.Manual => DesignatorLocation.Manual,
            _ => DesignatorLocation.CenterFit,
        };
    }
}
