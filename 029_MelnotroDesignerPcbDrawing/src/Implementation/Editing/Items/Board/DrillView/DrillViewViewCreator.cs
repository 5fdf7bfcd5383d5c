/*
 * Creates board drill view items for the editor, exported to MEF as an IDrawingItemEditor, and
 * gives each new item a scale taken from the document options.
 */
using System.ComponentModel.Composition;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillView;
using Melnotro.Designer.PcbDrawing.Interfaces.Undo;
using Melnotro.Designer.PcbDrawing.Interfaces.UI.Dialogs;
using Melnotro.Designer.PcbDrawing.Implementation.UI.Dialogs.ViewModels;
using Melnotro.Designer.PcbDrawing.Implementation.UI.Dialogs.Views;




#nullable disable
namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Board.DrillView;

[Export(typeof (IDrawingItemEditor))]
internal class DrillViewViewCreator : DrawingItemEditorBase
{
  /// <summary>
  /// Null when the edited item is not a DrillViewView, because the cast uses as.
  /// </summary>
  private DrillViewView View => this.Item as DrillViewView;

  public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.BoardDrillView;

  public override DrawingDocumentItem CreateNewItem()
  {
    return new DrillViewView(this.EditingData.UI.Document);
  }

  public override void InitializeNewItem()
  {
    // Assigns the result of Clone() rather than the document options' Scale object itself.
    this.View.Scale = this.EditingData.UI.Document.DocumentOptions.Scale.Clone();
  }
}
