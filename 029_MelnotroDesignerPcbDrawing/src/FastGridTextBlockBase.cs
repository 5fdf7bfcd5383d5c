/*
 * Text-only grid cell block. It has no image, tooltip or command parameter, and it shows
 * everything on hover. The colors and style flags have no setter and no constructor, so they stay
 * null or false; only TextData and HandleMouseClick can be overridden.
 */
#nullable enable

using System.Windows.Media;
using FastWpfGrid;

public class FastGridTextBlockBase : IFastGridCellBlock
{
    public FastGridBlockType BlockType => FastGridBlockType.Text;
    public Color? FontColor { get; }
    public Color? HoverFontColor { get; }

    public bool IsItalic { get; }

    public bool IsBold { get; }

    public bool IsHighlighted { get; }

    public virtual string? TextData { get; }

    public string? ImageSource => null;

    public int ImageWidth => 0;

    public int ImageHeight => 0;

    public int LeftMargin { get; set; }

    public int TopMargin { get; set; }

    public MouseHoverBehaviours MouseHoverBehaviour => MouseHoverBehaviours.ShowAll;
    public FastGridBlockPosition Position => FastGridBlockPosition.Normal;

    /// <summary>
    /// This returns null even though the type is declared non-nullable.
    /// </summary>
    public object CommandParameter => null!;

    public string? ToolTip => null;

    public virtual void HandleMouseClick()
    {
    }
}
