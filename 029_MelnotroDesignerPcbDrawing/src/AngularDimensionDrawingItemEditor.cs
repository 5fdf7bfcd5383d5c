/*
 * Registered through MEF as the IDrawingItemEditor for angular dimensions. It creates the document
 * item and supplies AngularDimensionDrawingItemCreator for creation or AngularSelectedItemsEditor
 * for editing a selected dimension.
 */
using System.ComponentModel.Composition;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation;
using Melnotro.Designer.PcbDrawing.Implementation.Editing;

namespace Melnotro.Designer.PcbDrawing
{
    [Export(typeof(IDrawingItemEditor))]
    internal class AngularDimensionDrawingItemEditor : DrawingItemEditorBase
    {
        public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.AngularDimension;

        public override DrawingDocumentItem CreateNewItem()
        {
            return new AngularDimensionDocumentItem(EditingData.UI.Document);
        }

        protected override CustomEditingModeHandler CreationGetEditingModeHandler()
        {
            return new AngularDimensionDrawingItemCreator();
        }

        protected override CustomEditingModeHandler SelectedItemsEditingGetEditingModeHandler()
        {
            return new AngularSelectedItemsEditor();
        }

        public override bool NeedGridCursor => false;

        /// <summary>
        /// Mouse capture is requested in every editing mode except selected-items editing, for
        /// example while the creation clicks are collected.
        /// </summary>
        public override bool NeedsMouseCapture => EditingData.EditingMode != DrawingItemEditingMode.SelectedItemsEditing;
    }
}
