/*
 * Exported through MEF as an IDrawingItemEditor for LayerStackLegend items. Its only own step is
 * building a LayerStackLegendView on the current editing UI's document; editing behaviour and
 * initialisation of the new item are inherited from DrawingItemEditorBase.
 */
using System.ComponentModel.Composition;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.UI.Dialogs.ViewModels;
using Melnotro.Designer.PcbDrawing.Implementation.UI.Dialogs.Views;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.LayerStackLegend;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.BoardSectionViews;
using Melnotro.Designer.PcbDrawing.Interfaces.Rendering;
using Melnotro.Designer.PcbDrawing.Interfaces.UI.Dialogs;
using Melnotro.Designer.PcbDrawing.Interfaces.Undo;
using Melnotro.Designer.PcbDrawing.Interfaces.UndoRedoSystem.DocumentActions;

#nullable disable
namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Board.LayerStackLegend;

[Export(typeof (IDrawingItemEditor))]
internal class LayerStackLegendViewCreator : DrawingItemEditorBase
{
  public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.LayerStackLegend;

  public override DrawingDocumentItem CreateNewItem()
  {
    return new LayerStackLegendView(EditingData.UI.Document);
  }
}
