/*
 * From the side an assembly view looks at, derives the matching projection side, the board side
 * facing the viewer, and the layer ids to draw for that side. Only Top and Bottom count as flat
 * sides. For any other side, each Effective...Layer method returns Constants.NoLayerTv7Id.
 */
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Extensions;

internal static class BoardViewSideExtensions
{
    /// <summary>
    /// The projection taken from the side of the same name.
    /// </summary>
    public static BoardAssemblyProjectionSide ToProjectionSide(this BoardAssemblyViewSide side)
    {
        // Top is reached through default, so any unlisted value also maps to Top.
        switch (side)
        {
            case BoardAssemblyViewSide.Bottom: return BoardAssemblyProjectionSide.Bottom;
            case BoardAssemblyViewSide.Left: return BoardAssemblyProjectionSide.Left;
            case BoardAssemblyViewSide.Right: return BoardAssemblyProjectionSide.Right;
            case BoardAssemblyViewSide.Front: return BoardAssemblyProjectionSide.Front;
            case BoardAssemblyViewSide.Back: return BoardAssemblyProjectionSide.Back;
            default: return BoardAssemblyProjectionSide.Top;
        }
    }

    /// <summary>
    /// The board side facing the viewer: Bottom for the bottom view, Top for every other side.
    /// </summary>
    public static BoardSide ToBoardSide(this BoardAssemblyViewSide side)
    {
        return side == BoardAssemblyViewSide.Bottom ? BoardSide.Bottom : BoardSide.Top;
    }

    /// <summary>
    /// True only for Top and Bottom, the same two sides for which the Effective...Layer methods
    /// return a real layer id.
    /// </summary>
    public static bool IsFlatSide(this BoardAssemblyViewSide side)
    {
        return side == BoardAssemblyViewSide.Top || side == BoardAssemblyViewSide.Bottom;
    }

    /// <summary>
    /// Bottom and Top map to their own topology layer ids; every other side gives NoLayerTv7Id.
    /// </summary>
    public static uint EffectiveTopologyLayer(this BoardAssemblyViewSide side)
    {
        if (side == BoardAssemblyViewSide.Bottom)
        {
            return Constants.BottomTopologyLayerTv7Id;
        }
        else if (side == BoardAssemblyViewSide.Top)
        {
            return Constants.TopTopologyLayerTv7Id;
        }
        else
        {
            return Constants.NoLayerTv7Id;
        }
    }

    /// <summary>
    /// Same side mapping as EffectiveTopologyLayer, applied to the mask layer ids.
    /// </summary>
    public static uint EffectiveMaskLayer(this BoardAssemblyViewSide side)
    {
        if (side == BoardAssemblyViewSide.Bottom)
        {
            return Constants.BottomMaskLayerTv7Id;
        }
        else if (side == BoardAssemblyViewSide.Top)
        {
            return Constants.TopMaskLayerTv7Id;
        }
        else
        {
            return Constants.NoLayerTv7Id;
        }
    }

    /// <summary>
    /// Same side mapping as EffectiveTopologyLayer, applied to the paste layer ids.
    /// </summary>
    public static uint EffectivePasteLayer(this BoardAssemblyViewSide side)
    {
        if (side == BoardAssemblyViewSide.Bottom)
        {
            return Constants.BottomPasteLayerTv7Id;
        }
        else if (side == BoardAssemblyViewSide.Top)
        {
            return Constants.TopPasteLayerTv7Id;
        }
        else
        {
            return Constants.NoLayerTv7Id;
        }
    }

    /// <summary>
    /// Same side mapping as EffectiveTopologyLayer, applied to the overlay layer ids.
    /// </summary>
    public static uint EffectiveOverlayLayer(this BoardAssemblyViewSide side)
    {
        if (side == BoardAssemblyViewSide.Bottom)
        {
            return Constants.BottomOverlayLayerTv7Id;
        }
        else if (side == BoardAssemblyViewSide.Top)
        {
            return Constants.TopOverlayLayerTv7Id;
        }
        else
        {
            return Constants.NoLayerTv7Id;
        }
    }
}
