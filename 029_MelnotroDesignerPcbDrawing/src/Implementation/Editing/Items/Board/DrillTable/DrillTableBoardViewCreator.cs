/*
 * Exported to MEF as an IDrawingItemEditor for DrillTable items. CreateNewItem builds a
 * DrillTableBoardView bound to the current editing UI's document, and everything else, including
 * initialisation, comes from DrawingItemEditorBase.
 */
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillTable;
using System.ComponentModel.Composition;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.UI.Dialogs.ViewModels;
using Melnotro.Designer.PcbDrawing.Implementation.UI.Dialogs.Views;
using Melnotro.Designer.PcbDrawing.Interfaces.Undo;
using Melnotro.Designer.PcbDrawing.Interfaces.UI.Dialogs;

#nullable disable
namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Board.DrillTable;

[Export(typeof (IDrawingItemEditor))]
public class DrillTableBoardViewCreator : DrawingItemEditorBase
{
  public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.DrillTable;

  public override DrawingDocumentItem CreateNewItem()
  {
    return new DrillTableBoardView(EditingData.UI.Document);
  }
}
