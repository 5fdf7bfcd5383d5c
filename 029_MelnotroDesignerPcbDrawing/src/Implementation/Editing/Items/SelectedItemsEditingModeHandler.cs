/*
 * Hands editing of a render item to the editor manager and forwards mouse moves and key presses to
 * it. GetRenderItem chooses the item by editing mode, and the begin and end methods bracket the
 * manager's own editing session. The manager can end this session at any time by raising
 * EndRequest. A left press cancels, and a left release commits only over the item's page.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Input;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.View;
using Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers;
using Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers.Editors;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items
{
	internal class SelectedItemsEditingModeHandler : CustomEditingModeHandler
	{
		private static IRenderItem GetRenderItem(DrawingItemEditingData data)
		{
			IRenderItem result = null;
			// Selected-items editing takes the first selected element item, or null when none is
			// selected. Both drag modes use the data's render item, creation yields null, and any
			// other mode throws ArgumentOutOfRangeException.
			switch (data.EditingMode)
			{
			case DrawingItemEditingMode.SelectedItemsEditing:
			{
				Model.Graphics.IElementItem elementItem = data.UI.Editing.SelectionManager.ElementItemsSelector.FirstOrDefault();
				if (elementItem != null)
				{
					result = elementItem.GetRenderItem((DrawingDocumentPage page) => data.UI.GetPageRenderer(page));
				}
				break;
			}
			case DrawingItemEditingMode.ObjectDrag:
			case DrawingItemEditingMode.ControlPointDrag:
				result = data.RenderItem;
				break;
			case DrawingItemEditingMode.Creation:
				break;
			default:
				throw new ArgumentOutOfRangeException();
			}
			return result;
		}

		public override bool CanStartEditing(DrawingItemEditingData data)
		{
			IRenderItem item = GetRenderItem(data);
			return Editor.EditingData.UI.Editing.EditorManager.CanEdit(new CanEditParameters(base.EditingData, item));
		}

		public override bool OnBeginEditImpl()
		{
			IRenderItem renderItem = GetRenderItem(Editor.EditingData);
			// Subscribed before BeginEditing so an end request raised while the manager starts is
			// already handled; the hit test uses the drag start point.
			Editor.EditingData.UI.Editing.EditorManager.EndRequest += Manager_EndRequest;
			DrawingHitTestResult hint = Editor.EditingData.UI.HitTest(Editor.EditingData.DraggingStartPointOnWindow, DrawingHitTestOptions.None);
			Editor.EditingData.UI.Editing.EditorManager.BeginEditing(new BeginEditParameters(Editor.EditingData, Editor.SnapManager, hint, renderItem));
			return true;
		}

		public override void OnEndEditImpl(bool cancel)
		{
			// Unsubscribed before EndEditing, so an end request raised while the manager ends is
			// not routed back into Editor.OnEndEdit.
			Editor.EditingData.UI.Editing.EditorManager.EndRequest -= Manager_EndRequest;
			Editor.EditingData.UI.Editing.EditorManager.EndEditing(new EndEditParameters(cancel));
		}

		private void Manager_EndRequest(EditorManager obj, IEndEditParameters parameters)
		{
			// The manager's ForceCancel becomes the cancel flag.
			Editor.OnEndEdit(parameters.ForceCancel);
		}

		public override bool OnMouseMove(System.Windows.Point cursorLocationInWindow)
		{
			DrawingHitTestResult hint = Editor.EditingData.UI.HitTest(cursorLocationInWindow, DrawingHitTestOptions.None);
			return Editor.EditingData.UI.Editing.EditorManager.OnMouseAction(new MouseParameters(MouseEvent.Move, cursorLocationInWindow.ToVector(), MouseButtons.Left, Editor.SnapManager, hint));
		}

		public override bool OnLeftMouseButtonDown(System.Windows.Point cursorLocationInWindow)
		{
			// A new press cancels the session and returns false, leaving the event unhandled.
			Editor.OnEndEdit(cancel: true);
			return false;
		}

		public override bool OnKeyDown(Key key, Keys modifiers, System.Windows.Point cursorLocationInWindow)
		{
			// Key presses are forwarded marked as pressed.
			return Editor.EditingData.UI.Editing.EditorManager.OnKeyAction(new KeysParameters(key, pressed: true));
		}

		public override bool OnLeftMouseButtonUp(System.Windows.Point cursorLocationInWindow)
		{
			DrawingHitTestResult hint = Editor.EditingData.UI.HitTest(cursorLocationInWindow, DrawingHitTestOptions.PagesOnly);
			// Releasing off any page, or over a page other than the item's, cancels; both outcomes
			// return false.
			if (hint.Page == null || hint.Page != Editor.EditingData.Renderer.DrawingItem.Page)
			{
				Editor.OnEndEdit(cancel: true);
				return false;
			}
			Editor.OnEndEdit(cancel: false);
			return false;
		}
	}
}
