using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// Provides services for drawing the reference borders. Allows loading custom border sets.
    /// </summary>
    public interface IBorderDrawingService
    {
        /// <summary>
        /// Draws the specified border style.
        /// </summary>
        /// <param name="context">Drawing context where to draw.</param>
        /// <param name="borderStyle">Style of the border to draw.</param>
        /// <param name="startPoint">Start point of the border.</param>
        /// <param name="regionSize">Size of the border area.</param>
        /// <param name="lineStyle">Line style to use for the border lines.</param>
        /// <param name="fillStyle">Fill style to use for the border backgrounds.</param>
        void DrawBorder(DrawingContextWrapper context, ReferenceBorderStyle borderStyle, Point startPoint,
            Size regionSize, LineStyle lineStyle, FillStyle fillStyle);
    }
}
