/*
 * Handles dragging one control point of a rectangle, text or picture item. Beginning the edit
 * saves the renderer's control points and turns on snapping for the item. Each mouse move snaps
 * the cursor, places the dragged point there in a copy of the saved points and shows the result on
 * the renderer as a preview. Releasing the left button ends the edit, which restores the saved
 * points and, if they changed, commits the new ones through the commands service as one command.
 */
using System;
using System.ComponentModel.Composition;
using System.Linq;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;
using SWCursor = System.Windows.Input.Cursor;
using SWPoint = System.Windows.Point;
using SysMath = System.Math;
using SWVector = System.Windows.Vector;
using SWSize = System.Windows.Size;



namespace Melnotro.Designer.PcbDrawing
{
    [Export( typeof(IDrawingItemEditor) )]
    internal class RectangularDrawingItemBaseEditor : DrawingItemEditorBase
    {
        /// <summary>
        /// Snapshot taken at edit start; every mouse move copies it rather than building on the
        /// last preview, and ending the edit puts it back.
        /// </summary>
        private ControlPointData[] savedControlPoints = null;

        [Import]
        private ICommandsService commandsService = null;

        [Import]
        private ISnapHighlightingService snapHighlightingService = null;

        public override bool CanEdit( DrawingItemEditingData data)
        {
            // This editor only accepts control point drags of these three item types.
            return data.EditingMode == DrawingItemEditingMode.ControlPointDrag &&
                    ( data.Renderer.DrawingItem.ItemType == Contracts.DrawingDocumentItemType.Rectangle ||
                    data.Renderer.DrawingItem.ItemType == Contracts.DrawingDocumentItemType.Text ||
                    data.Renderer.DrawingItem.ItemType == Contracts.DrawingDocumentItemType.Picture );
        }

        public override Contracts.DrawingDocumentItem Item { get { return this.EditingData.Item; } }

        public override void OnBeginEditImpl()
        {
            this.savedControlPoints = this.EditingData.Renderer.ControlPoints.ToArray();
            this.EditingData.UI.Editing.AddSnappingControlForItem( this.EditingData.Renderer.DrawingItem);
        }

        protected override void OnEndEditImpl( bool cancel)
        {
            this.CallEditEnded( cancel);
            this.EditingData.UI.Editing.RemoveSnappingControlForItem( this.EditingData.Renderer.DrawingItem);
            // The previewed points are read before the saved ones are put back, so the renderer is
            // reverted even on cancel and the change reaches the document only through the
            // command.
            ControlPointData[] newControlPoints = this.EditingData.Renderer.ControlPoints.ToArray();
            this.EditingData.Renderer.ApplyControlPointLocations( this.savedControlPoints);
            if( !cancel)
            {
                // A drag that SequenceEqual judges unchanged runs no command.
                if( this.savedControlPoints.SequenceEqual(newControlPoints))
                    return;
                this.commandsService.Execute( new ChangeDocumentItemControlPointsCommand(
                        this.EditingData.Renderer.DrawingItem.Page.Document,
                        this.EditingData.Renderer.PageRenderer.ParentDocumentControl,
                        this.EditingData.Renderer.PageRenderer.Page, this.EditingData.Item, newControlPoints));
            }
        }
        public override bool OnLeftMouseButtonDown( System.Windows.Point cursorLocationInWindow)
        {
            // Presses are left unhandled; the drag ends on button release.
            return false;
        }

        public override bool OnMouseMove( System.Windows.Point cursorLocationInWindow)
        {
            DrawingHitTestResult hitTestResult = this.EditingData.UI.HitTest( cursorLocationInWindow, DrawingHitTestOptions.PagesOnly);
            // Moves over a page the item cannot be moved to are ignored.
            if( !hitTestResult.IsTargetPageValidForMouseMoving( this.Item))
                return false;

            // The dragged index must be set, as reading Value of an empty nullable throws.
            int controlPointIndex = this.EditingData.MouseDraggingControlPointIndex.Value;
            var snapResult = SnapManager.GetSnapPosition( cursorLocationInWindow.ToVector(), hitTestResult, this.MovingSnapFilters);

            // Example: dragging point 2 replaces entry 2 of a fresh copy, while the other entries
            // keep their saved locations.
            ControlPointData[] newControlPoints = this.savedControlPoints.ToArray();
            newControlPoints[controlPointIndex] = new ControlPointData { Index = controlPointIndex, Location = snapResult.SnapPosition.ToWindowsPoint() };
            DrawingSnapPrimitive extendedPrimitive = snapResult.GetAsItemRendererSnapProviderResult()?.ExtendedResult;
            // Only a snap onto an item renderer's extended primitive is highlighted; otherwise
            // null is passed.
            snapHighlightingService.HighlightSnaps( this.EditingData.UI.Editing, hitTestResult.Page, extendedPrimitive != null? new[] {extendedPrimitive}: null);
            // Only the first four points are applied, reindexed 0 to 3, with Active set on the
            // dragged one, so dragging point 2 marks only index 2 active.
            this.EditingData.Renderer.ApplyControlPointLocations(
                    newControlPoints.TakeWhile(( data, i) => i < 4).Select(( c, i) => new ControlPointData
                    {
                        Index = i, Location = c.Location, Active = controlPointIndex == i
                    }).ToArray());

            return true;
        }

        public override bool RightMouseClickStopsEditing { get { return true; } }

        public override bool OnLeftMouseButtonUp( SWPoint cursorLocationInWindow)
        {
            // Release commits the drag, but the event itself is reported unhandled.
            this.OnEndEdit( false);
            return false;
        }
        public override bool DocumentDeactivationStopsEditing { get { return false; } }
        public override bool NeedsMouseCapture { get { return false; } }
        public override bool HasSnapPointsAround( DrawingHitTestResult hitTestResult)
        {
            // Without a snap provider container, no snap points are reported.
            return SnapProviderContainer != null && SnapProviderContainer.HasSnapPointAround( hitTestResult, this.MovingSnapFilters);
        }
    }
}
