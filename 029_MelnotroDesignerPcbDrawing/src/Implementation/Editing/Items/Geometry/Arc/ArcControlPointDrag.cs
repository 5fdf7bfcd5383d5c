/*
 * Drags one control point of an arc. On each mouse move it snaps the cursor, highlights the snaps
 * and passes the snapped point to an edit strategy. The strategy is picked by the dragged control
 * point index and by whether left Ctrl is held. On the first move it records the offset from the
 * arc center to the cursor. It adds that offset only when the center editor is used as the
 * fallback, so the center does not jump to the cursor.
 */
using System;
using System.Windows;
using System.Windows.Input;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Arcs;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Arc.PointEditors;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Arc;

internal class ArcControlPointDrag : ArcDragEditorBase
{             

    
    /// <summary>
    /// represents a difference between arcCenter and the controlPoint
    /// prevents the controlPoint from jumping when controlPoint drag is started
    /// </summary>
    private Vector controlPointShift = VectorGraphicsExtensions.UndefinedVector;

    public override bool OnMouseMove(Point cursorLocationInWindow)
    {
        var snapResults = GetSnapResults(cursorLocationInWindow);

        // Snap results are computed before this check. With no editing data or an invalid target
        // page, nothing is edited and the move is reported as unhandled.
        if (EditingData == null || !snapResults.IsTargetPageValidForItem(Arc))
        {
            return false;
        }

        HiglightSnaps(snapResults);

        var newPoint = (Point)snapResults.SnapPosition;
        // The offset is captured only while the field still holds the undefined sentinel, which
        // means on the first move of the drag.
        if (controlPointShift.Equals(VectorGraphicsExtensions.UndefinedVector))
        {
            controlPointShift = Arc.CenterPoint - newPoint;
        }

        IControlPointEditStrategy? actualStrategy = CenterPointEditor;
        var indexOfEditedControlPoint = EditingData.MouseDraggingControlPointIndex;
        // `&&` binds tighter than `||`, so the Ctrl table is tried only while Ctrl is held, and
        // the plain table is tried after it. A null index short-circuits, keeps CenterPointEditor
        // and applies the offset. A failed TryGetValue sets actualStrategy to null, so an index
        // found in neither table edits nothing.
        if (indexOfEditedControlPoint is not { } || !(Keyboard.IsKeyDown(Key.LeftCtrl) && ControlPointEditorsOnCtrl.TryGetValue(indexOfEditedControlPoint, out actualStrategy) ||
                                                      ControlPointEditors.TryGetValue(indexOfEditedControlPoint, out actualStrategy)))
        {
            newPoint += controlPointShift;
        }

        using (Arc.SuspendPropertyNotifications())
        {
            actualStrategy?.EditPoint(Arc, newPoint);
        }

        return true;
    }
}
