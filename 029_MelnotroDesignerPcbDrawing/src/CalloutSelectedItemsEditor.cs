/*
 * Handles editing of the targets of an already selected callout. Space, or the AddTarget
 * parameter, appends a target whose anchor follows the mouse as a staged property change until a
 * left click commits it. Shift+Delete, or RemoveTarget, removes the target whose element is
 * selected. Changes are staged with SetItemProperty and committed by restoring the original
 * values, applying the new ones and clearing the staged data. The adding flag links
 * StartAddAnchor, OnMouseMove and OnLeftMouseButtonDown.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.ComponentModel.Composition;
using System.Linq;

using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics.Items;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;
using Melnotro.Designer.PcbDrawing.Interfaces.Rendering;
using Keys = System.Windows.Forms.Keys;

namespace Melnotro.Designer.PcbDrawing
{
    internal class CalloutSelectedItemsEditor : CustomEditingModeHandler
    {
        /// <summary>
        /// True from StartAddAnchor until the next left click commits the new target.
        /// </summary>
        private bool adding;

        [Import]
        ISnapHighlightingService snapHighlightingService = null!;

        [Import] 
        private ISnapAnchorService snapAnchorService = null!;

        public override void OnEndEditImpl(bool cancel)
        {
        }

        private CalloutDocumentItem Callout => (CalloutDocumentItem)Item;

        public override bool OnLeftMouseButtonDown(Point cursorLocationInWindow)
        {
            if (adding)
            {
                // Commits the staged target list with the restore, apply and clear sequence;
                // unlike deletion, it does not go through DoInMultyCommandTransaction.
                RestoreOriginalPropValues();
                ApplyNewItemProperties();
                ClearPropChangesData();
                adding = false;
                return true;
            }
            // When not adding, returns false and leaves the click unhandled here.
            return false;
        }

        public override bool OnMouseMove(Point cursorLocationInWindow)
        {
            if (adding)
            {
                var hitTestResult = EditingData.UI.HitTest(cursorLocationInWindow);
                if (!hitTestResult.IsTargetPageValidForItem(Item))
                {
                    // Off a valid page the staged anchor keeps its last value.
                    return false;
                }
                var anchor = CalloutDrawingItemEditor.GetCalloutAnchor(Callout, SnapManager, snapAnchorService, hitTestResult);
                var pageRenderer = EditingData.UI.GetPageRenderer(hitTestResult.Page!);
                var snap = snapAnchorService.GetAnchorSnap(pageRenderer, anchor);
                if (snap != null)
                    snapHighlightingService.HighlightSnaps(EditingData.UI.Editing, hitTestResult.Page, new []{snap});
                else
                    snapHighlightingService.HighlightSnaps(EditingData.UI.Editing, hitTestResult.Page, null);
                // The last target is the one being added; it is replaced on a clone and staged,
                // not applied.
                var newTargetAnchor = Callout.TargetAnchors.Clone();
                newTargetAnchor.SetAnchor(Callout.TargetAnchors.Count - 1, anchor);
                SetItemProperty(nameof(Callout.TargetAnchors),newTargetAnchor);
            }

            // Moves are reported handled only while a target is being added.
            return adding;
        }

        private bool DeleteCurrentAnchor()
        {
            // At least one target always remains; with a single target nothing is removed and
            // false is returned.
            if (Callout.TargetAnchors.Count <= 1)
            {
                return false;
            }
            var selected = EditingData.UI.Editing.SelectionManager.ElementItemsSelector.FirstOrDefault();
            // Only the first selected element item is used, and only if it is a callout target
            // element.
            if (selected is not CalloutTargetElementItem item)
            {
                return false;
            }
            EditingData.UI.Editing.SelectionManager.ElementItemsSelector.Clear();
            
            var previousStart = Callout.TargetAnchors.GetAnchor(0); 
            var callout = Callout.TargetAnchors.Clone();
            callout.Remove(item.Anchor);
            SetItemProperty(nameof(Callout.TargetAnchors), callout);
            var newStart = callout.GetAnchor(0);
            // If the first target was removed, the leader is shifted so the text keeps its page
            // position. With the old start at (10,10), a leader of (5,0) and the new start at
            // (20,10), the leader becomes (10,10)+(5,0)-(20,10) = (-5,0), and the text stays at
            // (15,10).
            if (!ReferenceEquals(previousStart, newStart))
            {
                var pageRenderer =  EditingData.UI.GetPageRenderer(Callout.Page);
                var previousLocation = snapAnchorService.GetAnchorMiddlePointOnPage(previousStart, pageRenderer);
                var newLocation = snapAnchorService.GetAnchorMiddlePointOnPage(newStart, pageRenderer);
                SetItemProperty(nameof(Callout.Leader), previousLocation + Callout.Leader - newLocation);
            }

            RestoreOriginalPropValues();
            // Committed through DoInMultyCommandTransaction, which receives
            // ApplyNewItemProperties, so the target and leader changes are applied in one call.
            CommandsService.DoInMultyCommandTransaction(ApplyNewItemProperties);
            ClearPropChangesData();            
            
            return true;
        }

        private void StartAddAnchor(Point cursorLocationInWindow)
        {
            // The new target takes a copy of the last target's source. Its anchor stays an empty
            // SnapAnchor when the cursor is not over a valid page, until the next move sets it.
            var befSrc = Callout.TargetAnchors.GetSource(Callout.TargetAnchors.Count - 1);
            var src = befSrc.Clone();
            
            SnapAnchor anchor = new SnapAnchor();
            var hitTestResult = EditingData.UI.HitTest(cursorLocationInWindow);
            if (hitTestResult.IsTargetPageValidForItem(Item))
            {
                anchor = CalloutDrawingItemEditor.GetCalloutAnchor(Callout, SnapManager, snapAnchorService,hitTestResult);
            }

            var callout = Callout.TargetAnchors.Clone();
            callout.AddAnchor(anchor, src);
            SetItemProperty(nameof(Callout.TargetAnchors), callout);
            adding = true;
        }

        public override bool OnKeyDown(Key key, Keys modifiers, Point cursorLocationInWindow)
        {
            if (key == Key.Delete && modifiers == Keys.Shift)
            {
                return DeleteCurrentAnchor();
            }

            if (key == Key.Space)
            {
                StartAddAnchor(cursorLocationInWindow);
                return true;
            }
            return base.OnKeyDown(key, modifiers, cursorLocationInWindow);
        }

        public override void ApplyCustomParameter(DrawingItemEditorBase.EditingParameter parameter)
        {
            if (parameter.Name == CalloutDrawingItemEditor.AddCalloutTargetParameter)
            {
                // The default Point is the window origin (0,0), so the initial anchor comes from a
                // hit test there.
                StartAddAnchor(new Point());
                return;
            }

            if (parameter.Name == CalloutDrawingItemEditor.RemoveCalloutTargetParameter)
            {
                // The result is ignored, so a callout with one target or no selected target
                // element is left unchanged.
                DeleteCurrentAnchor();
                return;
            }
        }
    }
}
