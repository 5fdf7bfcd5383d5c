/*
 * Moves a dragged item: computes an offset from the cursor position in window coordinates, a
 * hit-test result and an item position delta, applies moves, and exposes the accumulated offset.
 */
using Melnotro.Designer.PcbDrawing.Editors.DragItemEditors;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;
using Melnotro.Designer.PcbDrawing.Implementation.UI;
using Melnotro.Designer.PcbDrawing.Implementation.UI.DocumentEditing;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public interface IMoveItemStrategy
    {
        Vector CalculateOffset(Point cursorLocationInWindow, DrawingHitTestResult hitTestResult, Vector itemPositionDelta);
        void MoveItem(Point cursorLocationInWindow);
        void MoveItemTo(Vector offset);
        Vector FullOffset { get; }
    }
}
