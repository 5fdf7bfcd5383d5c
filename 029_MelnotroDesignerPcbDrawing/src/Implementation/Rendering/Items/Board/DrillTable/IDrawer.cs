/*
 * Drawing surface for drill table rendering. It draws arcs, centred text, lines, and outlined,
 * filled and rounded rectangles, measures text, and exposes the underlying DrawingContextWrapper
 * for anything else.
 */
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.DrillTable;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics;
using Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers;
using Melnotro.Designer.PcbDrawing.Interfaces;
using FontStyle = Melnotro.Designer.PcbDrawing.Contracts.FontStyle;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.Board.DrillTable
{
    public interface IDrawer
    {
        /// <summary>
        /// The arc lies within rect; startAngle and sweepAngle select the part drawn, and fillStyle
        /// allows a filled arc.
        /// </summary>
        void DrawArc(Rect rect, double startAngle, double sweepAngle, LineStyle lineStyle, FillStyle fillStyle);

        /// <summary>
        /// FontStyle here is the Contracts type, through the alias above, not the WPF FontStyle;
        /// color is the WPF media Color.
        /// </summary>
        void DrawTextCenter(string text, Vector origin, FontStyle fontStyle, System.Windows.Media.Color color);

        void DrawLine(Vector first, Vector second, LineStyle lineStyle);

        void DrawRectangle(Rect rect, LineStyle lineStyle);

        void FillRectangle(Rect rect, FillStyle fillStyle);

        void DrawRoundedRectangle(Rect rect, Vector radius, LineStyle lineStyle, FillStyle fillStyle);

        Vector GetTextSize(string text, FontStyle fontStyle);

        DrawingContextWrapper ContextWrapper { get; }
    }
}
