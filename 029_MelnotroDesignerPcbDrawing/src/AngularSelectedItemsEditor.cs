/*
 * Lets the user drag the text of a placed angular dimension. A left click on the dimension or a
 * snap starts the drag and moves the text. Mouse moves keep updating it while dragging, and
 * release commits the change. Text changes go through SetItemProperty, so original values can be
 * restored on cancel. Release restores the originals and then applies the recorded changes in one
 * multi-command transaction.
 */
using System.ComponentModel.Composition;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation;
using Melnotro.Designer.PcbDrawing.Implementation.Editing;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps.SnapProviders;
using Melnotro.Designer.PcbDrawing.Interfaces.Rendering;

namespace Melnotro.Designer.PcbDrawing
{
    internal class AngularSelectedItemsEditor : CustomEditingModeHandler
    {
        /// <summary>
        /// True from an accepted button-down on a page until button-up or a cancelled end.
        /// </summary>
        private bool draggingLeader;
        [Import] IAngularDimensionsService angularDimensionsService;

        public override void OnEndEditImpl(bool cancel)
        {
            // Only a cancel during a drag reverts the text; other endings leave the properties as
            // they are.
            if (cancel && draggingLeader)
            {
                draggingLeader = false;
                RestoreOriginalPropValues();
            }
        }

        private AngularDimensionDocumentItem Dimension => (AngularDimensionDocumentItem)Item;

        /// <summary>
        /// Uses the same intersection-relative offset as creation, but via SetItemProperty so the
        /// change is tracked for restore and commit.
        /// </summary>
        protected void UpdateTextLocation(System.Windows.Vector pointOnPage, IDrawingPageRenderer pageRenderer)
        {
            var dimension = Dimension;
            var linesIntersectionPoint = angularDimensionsService.GetTargetLinesIntersectionPoint(pageRenderer, Dimension).ToVector();
            this.SetItemProperty(nameof(AngularDimensionDocumentItem.TextLocation), pointOnPage - linesIntersectionPoint);
        }

        public override bool OnLeftMouseButtonDown(System.Windows.Point cursorLocationInWindow)
        {
            if (EditingData == null)
            {
                return false;
            }

            var result = SnapManager.GetSnapPosition(
                cursorLocationInWindow.ToVector(), DrawingHitTestOptions.IncludeBoardViewOverlays, GetMovingSnapFilters());

            // trying to move anchors of dimension on another page or outside page => editing is finished
            if (!result.IsTargetPageValidForItem(Item))
            {
                Editor.OnEndEdit(true);
                return false;
            }

            // A click that hits neither a snap nor this dimension ends the edit as cancelled and
            // reports the event as unhandled.
            if ((result.GetAsItemRendererSnapProviderResult()?.ExtendedResult == null)
                && result.HitTestResult.DrawingItem != Item)
            {
                Editor.OnEndEdit(true);
                return false;
            }

            // Paired with EndCursor in OnLeftMouseButtonUp.
            this.BeginCursor();

            // With no page, the drag does not start, yet the click still counts as handled.
            if (result.GetPage() != null)
            {
                draggingLeader = true;
                var renderer = EditingData.UI.GetPageRenderer(result.GetPage());

                UpdateTextLocation(result.SnapPosition, renderer);
            }
            
            return true;
        }

        public override bool OnMouseMove(System.Windows.Point cursorLocationInWindow)
        {
            var result = SnapManager.GetSnapPosition(cursorLocationInWindow.ToVector(), DrawingHitTestOptions.IncludeBoardViewOverlays, GetMovingSnapFilters());
            var hitTestResult = result.HitTestResult;
            
            // Off-page moves are swallowed without changing anything.
            if (hitTestResult.Page == null)
            {
                return true;
            }

            if (hitTestResult.Page != Dimension.Page)
            {
                if(Dimension.Page != null)
                {
                    // Just prohibit moving the shape outside of its page for now.
                    return false;
                }
            }

            // Moves without an active drag only run the snap query and leave the item alone.
            if (draggingLeader)
            {
                var renderer = EditingData.UI.GetPageRenderer(hitTestResult.Page );
                UpdateTextLocation(result.SnapPosition, renderer);
            }

            return true;
        }

        public override bool OnLeftMouseButtonUp(System.Windows.Point cursorLocationInWindow)
        {
            this.EndCursor();

            if (draggingLeader)
            {
                draggingLeader = false;
                // Originals are restored before ApplyNewItemProperties runs inside the
                // transaction. The change data is then cleared so a later drag starts from empty.
                RestoreOriginalPropValues();
                CommandsService.DoInMultyCommandTransaction(ApplyNewItemProperties);
                ClearPropChangesData();
            }

            return false;
        }
    }
}
