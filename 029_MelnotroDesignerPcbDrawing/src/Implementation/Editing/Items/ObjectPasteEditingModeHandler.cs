/*
 * Places a pasted item by dragging it with the drag handler's movement. At start the item is
 * shifted by the offset from the clipboard's source origin to the drag start point. At the end the
 * temporary item leaves its page and, unless cancelled, is added back through an add-item command.
 */
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.View;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items
{
	public class ObjectPasteEditingModeHandler : ObjectDragEditingModeHandler
	{
		[Import]
		private IClipboardService clipboardService;

		private bool IsOffsetAccordingToSourceOriginRequired()
		{
			// Radial and diametral dimensions keep their pasted location; every other type is
			// shifted.
			if (Item.ItemType == DrawingDocumentItemType.RadialDimension || Item.ItemType == DrawingDocumentItemType.DiametralDimension)
			{
				return false;
			}
			return true;
		}

		public override bool OnBeginEditImpl()
		{
			if (IsOffsetAccordingToSourceOriginRequired())
			{
				// X is start minus origin and Y is origin minus start, e.g. start (100,50) with
				// origin (80,70) gives (20,20).
				Vector offset = new Vector(base.EditingData.DraggingStartPointOnWindow.X - clipboardService.SourceOriginWindowPoint.X, 0.0 - base.EditingData.DraggingStartPointOnWindow.Y + clipboardService.SourceOriginWindowPoint.Y);
				ControlPointData[] controlPoints = base.EditingData.Renderer.ControlPoints.ToArray();
				OffsetControlPoints(controlPoints, offset);
				base.EditingData.Renderer.ApplyControlPointLocations(controlPoints);
			}
			return base.OnBeginEditImpl();
		}

		public override void OnEndEditImpl(bool cancel)
		{
			// Replaces the base end logic, so no control-point command runs; nothing happens when
			// the item has no page.
			DrawingDocumentPage page = Item.Page;
			if (page != null)
			{
				Item.Page.Items.Remove(Item);
				if (!cancel)
				{
					CommandsService.Execute(new AddOrRemoveDocumentItemCommand
					{
						Document = page.Document,
						Page = page,
						Add = true,
						Item = Item
					});
				}
			}
		}
	}
}
