/*
 * Exports through MEF the IDrawingItemEditor for ordinate dimension items, creating new items on
 * the UI document and returning OrdinateDimensionsCreator for creation and
 * OrdinateDimensionSelectedItemsEditor for editing selected items.
 */
using System.ComponentModel.Composition;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Commands;
using Melnotro.Designer.PcbDrawing.Implementation.Commands.Editing;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Dimensions.Ordinate.StateAdorners;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps.HighlighchingProviders;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps.SnapProviders;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Dimensions.Ordinate;
using Melnotro.Designer.PcbDrawing.Interfaces.Editing.Adorners.Items;
using Melnotro.Designer.PcbDrawing.Interfaces.RenderingLibraries;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Dimensions.Ordinate
{
    [Export(typeof(IDrawingItemEditor))]
    public class OrdinateDimensionsEditor : DrawingItemEditorBase
    {
        public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.OrdinateDimensions;
        
        public override DrawingDocumentItem CreateNewItem() =>
            new OrdinateDimensionsItem(EditingData.UI.Document);

        /// <summary>
        /// Each call returns a new creator, so its creation state does not carry over from a
        /// previous creation.
        /// </summary>
        protected override CustomEditingModeHandler CreationGetEditingModeHandler() =>
            new OrdinateDimensionsCreator();
        
        protected override CustomEditingModeHandler SelectedItemsEditingGetEditingModeHandler() =>
            new OrdinateDimensionSelectedItemsEditor();

        /// <summary>
        /// A right click applies the pending changes instead of discarding them.
        /// </summary>
        public override bool ApplyChangesWhenRightMouseClick => true;
        /// <summary>
        /// Deactivating the document stops editing only in selected-items editing, not during
        /// creation.
        /// </summary>
        public override bool DocumentDeactivationStopsEditing => EditingData.EditingMode == DrawingItemEditingMode.SelectedItemsEditing;
    }
}
