/*
 * Exported editor that creates a counter-hole view with no hole, then points the new view at the
 * first counter hole in the board's drill table.
 */
using System.ComponentModel.Composition;
using System.Linq;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.DrillTable;

namespace Melnotro.Designer.PcbDrawing;

[Export(typeof(IDrawingItemEditor))]
internal class CounterHoleViewCreator : DrawingItemEditorBase
{
    public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.CounterHole;

    private CounterHoleView View => (CounterHoleView)Item;

    public override DrawingDocumentItem CreateNewItem()
    {
        return new CounterHoleView(EditingData.UI.Document, null, null);
    }

    public override void InitializeNewItem()
    {
        // A missing drill table, a missing list or an empty list leaves HoleId null; View is a
        // hard cast, so Item must be a CounterHoleView.
        View.HoleId = EditingData.UI.Document.BoardData.DrillTable?.CounterHoles?.FirstOrDefault()?.Id;
    }
}
