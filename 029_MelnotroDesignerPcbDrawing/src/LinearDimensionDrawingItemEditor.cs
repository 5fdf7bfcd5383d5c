/*
 * Exported through MEF as the IDrawingItemEditor for linear dimension items. It creates and
 * initializes new items and returns the creation, selected-items or control-point-drag handler for
 * each editing mode. Document deactivation stops editing, and mouse capture is requested, in every
 * mode except SelectedItemsEditing.
 */
using System.ComponentModel.Composition;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing;

namespace Melnotro.Designer.PcbDrawing
{
	[Export(typeof(IDrawingItemEditor))]
	internal class LinearDimensionDrawingItemEditor : DrawingItemEditorBase
	{
		private LinearDimensionDocumentItem Dimension => (LinearDimensionDocumentItem)Item;

		public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.LinearDimension;

		public override DrawingDocumentItem CreateNewItem()
		{
			return new LinearDimensionDocumentItem(EditingData.UI.Document);
		}

		public override void InitializeNewItem()
		{
			// Both anchors start as page points at the same placeholder position, so the creator's
			// distance checks see them as coincident until real anchors are chosen.
			// ExtensionsDirection stays null until a line sets it.
			Dimension.DimensionReferencePoint = new Point(double.MinValue, double.MinValue);
			Dimension.StartAnchor = new SnapAnchor
			{
				AnchorType = SnapAnchorType.PointOnPage,
				AnchorPoint = new Point(double.MinValue, double.MinValue)
			};
			Dimension.EndAnchor = new SnapAnchor
			{
				AnchorType = SnapAnchorType.PointOnPage,
				AnchorPoint = new Point(double.MinValue, double.MinValue)
			};
			Dimension.ExtensionsDirection = null;
		}

		protected override CustomEditingModeHandler CreationGetEditingModeHandler()
		{
			return new LinearDimensionDrawingItemCreator();
		}

		protected override CustomEditingModeHandler SelectedItemsEditingGetEditingModeHandler()
		{
			return new LinearDimensionSelectedItemsEditor();
		}

		protected override CustomEditingModeHandler ControlPointDragGetEditingModeHandler()
		{
			return new LinearDimensionControlPointEditor();
		}

		public override bool DocumentDeactivationStopsEditing => EditingData.EditingMode != DrawingItemEditingMode.SelectedItemsEditing;
		public override bool NeedsMouseCapture => EditingData.EditingMode != DrawingItemEditingMode.SelectedItemsEditing;
		public override bool NeedGridCursor => false;
	}
}
