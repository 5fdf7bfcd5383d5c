/*
 * Placement choices for linked text, each with a Description label. The nine non-manual members
 * combine Left, Center or Right with Top, Center or Bottom, and their labels read Top as Above and
 * Bottom as Below.
 */
using System.ComponentModel;


namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels.ElementItems.LinkedTextElementItem
{
    public enum TextAlignment
    {
        /// <summary>
        /// Value 0 and so the default; it stands outside the nine-position grid.
        /// </summary>
        [Description("Manual")] Manual,
        [Description("Left-Above")] LeftTop,
        [Description("Center-Above")] CenterTop,
        [Description("Right-Above")] RightTop,
        [Description("Left-Center")] LeftCenter,
        [Description("Center")] Center,
        [Description("Right-Center")] RightCenter,
        [Description("Left-Below")] LeftBottom,
        [Description("Center-Below")] CenterBottom,
        [Description("Right-Below")] RightBottom
    }
}
