/*
 * Registers, through a MEF export, the editor for radial dimension items. It accepts only
 * creation-mode editing of that item type and creates new radial dimensions with a placeholder
 * target anchor. It also supplies one handler each for creation, selected-item editing and
 * control-point dragging.
 */
using System.ComponentModel.Composition;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing;

namespace Melnotro.Designer.PcbDrawing;

[Export(typeof(IDrawingItemEditor))]
internal class RadialDimensionDrawingItemEditor : DrawingItemEditorBase
{
    public override DrawingDocumentItemType ItemType
    {
        get
        {
            return DrawingDocumentItemType.RadialDimension;
        }
    }

    public override bool NeedGridCursor
    {
        get { return false; }
    }

    public override bool CanEdit(DrawingItemEditingData data)
    {
        return (data.ItemType == DrawingDocumentItemType.RadialDimension) && (data.EditingMode == DrawingItemEditingMode.Creation);
    }

    public override DrawingDocumentItem CreateNewItem()
    {
        // The target anchor starts as a page-point anchor at (double.MinValue, double.MinValue);
        // the creator's first valid click replaces it with the anchor taken from the snap.
        DrawingDocumentItem dimension = new RadialDimensionDocumentItem(EditingData.UI.Document)
        {
            TargetAnchor = new SnapAnchor { AnchorType = SnapAnchorType.PointOnPage, AnchorPoint = new Point(double.MinValue, double.MinValue), },
        };

        return dimension;
    }

    protected override CustomEditingModeHandler CreationGetEditingModeHandler()
    {
        return new RadialDimensionDrawingItemCreator();
    }

    protected override CustomEditingModeHandler SelectedItemsEditingGetEditingModeHandler()
    {
        return new RadialDimensionSelectedItemsEditor();
    }

    protected override CustomEditingModeHandler ControlPointDragGetEditingModeHandler()
    {
        return new RadialDimensionControlPointEditor();
    }
}
