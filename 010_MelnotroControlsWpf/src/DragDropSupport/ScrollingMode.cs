namespace Melnotro.Controls.Wpf.DragDropSupport;

/// <summary>
/// Describes in which scrolling directions <see cref="DragDrop"/> will automatically auto-scroll.
/// </summary>
/// <seealso cref="DragDrop.ScrollingMode"/>
public enum ScrollingMode
{
    /// <summary>
    /// Auto-scrolling is disabled.
    /// </summary>
    None,

    /// <summary>
    /// Horizontal auto-scrolling is enabled.
    /// </summary>
    HorizontalOnly,

    /// <summary>
    /// Vertical auto-scrolling is enabled.
    /// </summary>
    VerticalOnly,

    /// <summary>
    /// Auto-scrolling in all directions is enabled.
    /// </summary>
    Both
}
