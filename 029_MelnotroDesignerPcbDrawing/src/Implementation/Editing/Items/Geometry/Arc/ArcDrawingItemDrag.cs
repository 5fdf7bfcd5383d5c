/*
 * Edits a whole arc as one object: dragging it, committing with Return, and rotating or mirroring
 * it from the keyboard. OnBeginEditImpl builds a move strategy from the factory, with snap filters
 * that leave out the arc itself. In multi-edit, those filters also leave out every other item
 * being edited. Mouse moves go to that strategy, which calls back into MoveItem with a shift.
 * MoveItem moves the arc by its centre and reports the strategy's total offset. Rotation and
 * mirroring act on the renderer's control points around their common centre.
 */
using System.ComponentModel.Composition;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;

using WinForms = System.Windows.Forms;
using WpfInput = System.Windows.Input;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Arc
{
    internal class ArcDrawingItemDrag : ArcDragEditorBase, IDragItemEditor
    {
        /// <summary>
        /// Set only in OnBeginEditImpl; MoveItem and MoveItemTo check it for null because they can
        /// run before it is set.
        /// </summary>
        protected IMoveItemStrategy MoveStrategy { get; set; }

        [Import] private IMoveItemStrategyFactory moveItemStrategyFactory;

        public override bool OnBeginEditImpl()
        {
            if (this.Arc == null)
            {
                return false;
            }

            // The provider filter is passed to the editor. The item filter rejects the arc itself
            // and, during multi-edit, every item that is also being edited, so the arc never snaps
            // to geometry that moves with it.
            var snapFilters = new SnapFiltersDelegates
            (
                p => this.Editor.ProviderFilter(this.Item, p),
                (p, i) => i != this.Item && (!this.EditingData.UI.Editing.IsInMultiEdit || !this.EditingData.UI.Editing.IsItemEditing(i)),
                null,
                null
            );

            this.MoveStrategy = this.moveItemStrategyFactory.NewMovingStrategy(this, this.EditingData, snapFilters);

            return base.OnBeginEditImpl();
        }

        public override bool OnMouseMove(Point cursorLocationInWindow)
        {
            // Returns early until the editor reports that the drag should actually move the item.
            if (!this.Editor.NeedDragItemOnMouseMove)
            {
                return false;
            }

            var snapResults = this.GetSnapResults(cursorLocationInWindow);

            if (this.EditingData == null || !snapResults.IsTargetPageValidForItem(this.Arc))
            {
                return false;
            }

            this.HiglightSnaps(snapResults);

            this.MoveStrategy.MoveItem(cursorLocationInWindow);

            return true;
        }

        /// <summary>
        /// Moves the arc by handing the shifted centre to CenterPointEditor; then, when a move
        /// strategy exists, raises the moved event with its accumulated FullOffset rather than this
        /// single shift.
        /// </summary>
        public void MoveItem(Vector shift)
        {
            CenterPointEditor.EditPoint(this.Arc, this.Arc.CenterPoint + shift);

            if (this.MoveStrategy != null)
            {
                this.Editor.RaiseItemMovedToEvent(this.MoveStrategy.FullOffset);
            }
        }

        public override void MoveItemTo(Vector offset)
        {
            this.MoveStrategy?.MoveItemTo(offset);
        }

        public override bool OnKeyUp(WpfInput.Key key, WinForms.Keys modifiers, Point cursorLocationInWindow)
        {
            if (key == WpfInput.Key.Return)
            {
                this.Editor.OnEndEdit(false);
                return true;
            }

            // The order matters: rotate keys are checked before mirror keys, and only keys that
            // neither handles reach the base handler.
            if (this.CheckRotateKeys(key, modifiers, cursorLocationInWindow))
            {
                return true;
            }

            if (this.CheckMirrorKeys(key, modifiers, cursorLocationInWindow))
            {
                return true;
            }

            return base.OnKeyUp(key, modifiers, cursorLocationInWindow);
        }

        /// <summary>
        /// Rotates every control point by the angle around the centre of the control points, not
        /// around the arc's own centre.
        /// </summary>
        public override bool TryRotateItem(double angle)
        {
            var center = this.EditingData.Renderer.ControlPoints.GetControlPointsCenter();
            this.EditingData.Renderer.ApplyControlPointTransform(RotateTransform(angle, center));

            return true;
        }

        public override bool TryMirrorItem(bool directionX)
        {
            var center = this.EditingData.Renderer.ControlPoints.GetControlPointsCenter();

            // directionX negates the X scale about the control-point centre, flipping left and
            // right; otherwise the Y scale is negated, flipping up and down.
            if (directionX)
            {
                this.EditingData.Renderer.ApplyControlPointTransform(ScaleTransform(-1, 1, center));
            }
            else
            {
                this.EditingData.Renderer.ApplyControlPointTransform(ScaleTransform(1, -1, center));
            }

            return true;
        }

        public ArcDrawingItemDrag()
        {
        }
    }
}
