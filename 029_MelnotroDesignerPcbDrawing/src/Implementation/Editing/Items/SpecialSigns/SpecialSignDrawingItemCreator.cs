/*
 * Creates a special sign by pointer placement in two phases. While the pointer moves, the sign
 * follows onto the page under the cursor. In PlaceBase mode it is anchored to a snap target when
 * one exists, otherwise placed as a free point; in PlaceFrame mode it gets its frame offset from
 * the snap position. A release ends the edit when the frame is already being placed or the sign
 * has no anchor, and otherwise switches to frame placement. A commit moves the temporary sign back
 * in through an add-item command and asks for another creation.
 */
using System.ComponentModel.Composition;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.SpecialSigns
{
	[Export(typeof(IDrawingItemEditor))]
	internal abstract class SpecialSignDrawingItemCreator<T> : SpecialSignDrawingItemEditorBase<T> where T : DrawingDocumentItem, ISpecialSingLocation
	{
		public override void OnEndEditImpl(bool cancel)
		{
			// A committed sign asks the editor to start creating the next one; highlights are
			// cleared either way.
			if (!cancel)
			{
				Editor.RepeatCreationAfterThisFinishes = true;
			}
			base.EditingData.UI.Editing.HighlightedItems = null;
			DrawingDocumentPage page = base.SpecialSign.Page;
			// The sign is taken off the page it was previewed on and, when committed, re-added
			// through the command.
			page?.Items.Remove(base.SpecialSign);
			if (!cancel && page != null)
			{
				CommandsService.Execute(new AddOrRemoveDocumentItemCommand
				{
					Document = page.Document,
					Page = page,
					Add = true,
					Item = base.SpecialSign
				});
			}
		}

		public override bool OnLeftMouseButtonDown(System.Windows.Point cursorLocationInWindow)
		{
			// Presses are consumed without action; placement happens on release.
			return true;
		}

		public override bool OnMouseMove(System.Windows.Point cursorLocationInWindow)
		{
			ISnapManagerPositionResult snapResult = GetSnapResults(cursorLocationInWindow);
			DrawingHitTestResult hitTestResult = base.EditingData.UI.HitTest(cursorLocationInWindow, DrawingHitTestOptions.None);
			// Keeps the preview sign on the page under the cursor; with no page there it is only
			// removed.
			if (hitTestResult.Page != base.SpecialSign.Page)
			{
				base.SpecialSign.Page?.Items.Remove(base.SpecialSign);
				hitTestResult.Page?.Items.Add(base.SpecialSign);
			}
			EditTarget(snapResult, hitTestResult);
			return true;
		}

		public override bool OnLeftMouseButtonUp(System.Windows.Point cursorLocationInWindow)
		{
			ISnapManagerPositionResult snapResult = GetSnapResults(cursorLocationInWindow);
			if (base.PlacingMode == ControlPointPlacingMode.PlaceFrame || base.SpecialSign.TargetAnchor == null)
			{
				// Cancels when the snap target's page is not valid for the sign; a sign anchored
				// on the first release moves to PlaceFrame, and the second release ends the edit.
				Editor.OnEndEdit(!snapResult.IsTargetPageValidForItem(base.SpecialSign));
			}
			// NoAction mode is left as it is.
			if (base.PlacingMode != ControlPointPlacingMode.NoAction)
			{
				base.PlacingMode = ControlPointPlacingMode.PlaceFrame;
			}
			return true;
		}

		protected override void EditTarget(ISnapManagerPositionResult snapResult, DrawingHitTestResult hitTestResult)
		{
			switch (base.PlacingMode)
			{
			case ControlPointPlacingMode.PlaceBase:
				if (!TryEditAsAnchoredItem(hitTestResult.PointOnPage, snapResult))
				{
					EditAsFreePoint(hitTestResult.PointOnPage, hitTestResult);
				}
				break;
			case ControlPointPlacingMode.PlaceFrame:
				SetFrameOffset(snapResult.SnapPosition.ToWindowsPoint(), hitTestResult);
				break;
			}
		}

		protected override bool TryEditAsAnchoredItem(System.Windows.Point pointOnPage, ISnapManagerPositionResult snapResult)
		{
			SnapAnchor anchor = SnappingService.CreateSnapAnchor(snapResult);
			// A null anchor means no snap target, and the caller falls back to a free point.
			if (anchor == null)
			{
				return false;
			}
			base.SpecialSign.TargetAnchor = anchor;
			// The snapped primitive is highlighted on the page that was hit.
			DrawingSnapPrimitive result = (snapResult.SnapProviderResult as ItemRendererSnapProviderResult)?.ExtendedResult;
			SnapHighlightingService.HighlightSnaps(base.EditingData.UI.Editing, snapResult.HitTestResult.Page, new DrawingSnapPrimitive[1] { result });
			return true;
		}
	}
}
