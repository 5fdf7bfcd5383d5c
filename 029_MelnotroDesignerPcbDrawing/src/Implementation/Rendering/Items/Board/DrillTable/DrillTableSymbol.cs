/*
 * Lists drill table marker shapes: ten base shapes, an "A" variant of each of those ten, and eight
 * CrossInCircleFill members, followed by LastElement.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.DrillTable;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack.Interfaces;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack.Interfaces.Layers;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.Board.DrillTable
{
    public enum DrillTableSymbol
    {
        DrawingSquare,
        Circle,
        Diamond,
        DrawingX,
        DrawingCross,
        Drawing4Star,
        Drawing5Star,
        Drawing6Star,
        Drawing7Star,
        DrawingTriangle,
        DrawingSquareA,
        DrawingCircleA,
        DrawingDiamondA,
        DrawingXa,
        DrawingCrossA,
        Drawing4StarA,
        Drawing5StarA,
        Drawing6StarA,
        Drawing7StarA,
        DrawingTriangleA,
        CrossInCircleFill1111,
        CrossInCircleFill0000,
        CrossInCircleFill1010,
        CrossInCircleFill0110,
        CrossInCircleFill1001,
        CrossInCircleFill0010,
        CrossInCircleFill1000,
        CrossInCircleFill0011,
        /// <summary>
        /// Its value is 28, the number of members above it, because enum values run from 0 in
        /// declaration order. Adding a symbol before it raises that number, and inserting one
        /// mid-list renumbers the later members.
        /// </summary>
        LastElement
    }
}
