/*
 * Exported editor that creates an empty board assembly view for the current document, then fills
 * the new view with component settings from the preferences service and with the document's
 * default scale, taken through Clone.
 */
using System.ComponentModel.Composition;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing;

[Export(typeof(IDrawingItemEditor))]
internal class BoardAssemblyViewCreator : DrawingItemEditorBase
{
    [Import] private IPreferencesService preferencesService;

    public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.BoardAssemblyView;

    private BoardAssemblyView View => Item as BoardAssemblyView;

    public override DrawingDocumentItem CreateNewItem()
    {
        return new BoardAssemblyView(EditingData.UI.Document, null);
    }

    public override void InitializeNewItem()
    {
        View.InitializeComponentSettings(preferencesService);
        View.Scale = EditingData.UI.Document.DocumentOptions.Scale.Clone();
    }
}
