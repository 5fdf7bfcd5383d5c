/*
 * Creates bill-of-materials view items for the editor and is exported to MEF as an
 * IDrawingItemEditor. After the base initialisation, it switches a new view to the board layout
 * drawing's units when those differ from the document's measurement system.
 */
using System.ComponentModel.Composition;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.UI.Dialogs.ViewModels;
using Melnotro.Designer.PcbDrawing.Implementation.UI.Dialogs.Views;
using Melnotro.Designer.PcbDrawing.Interfaces.Undo;
using Melnotro.Designer.PcbDrawing.Interfaces.UI.Dialogs;

#nullable disable
namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Board.BillOfMaterials;

[Export(typeof (IDrawingItemEditor))]
public class BillOfMaterialsViewCreator : DrawingItemEditorBase
{
  public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.BillOfMaterials;

  public override DrawingDocumentItem CreateNewItem()
  {
    return new Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.BillOfMaterials.BillOfMaterialsView(EditingData.UI.Document);
  }

  public override void InitializeNewItem()
  {
    base.InitializeNewItem();
    var bomView = (Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.BillOfMaterials.BillOfMaterialsView) this.Item;
    // The view keeps document units when there is no layout drawing or when its units already
    // match the document. If a layout's units differ from the document's, UseDocumentUnits is
    // turned off and the layout's units are copied onto the view.
    if (bomView.BoardData.LayoutDrawing == null || bomView.BoardData.LayoutDrawing.DocumentUnits == bomView.Document.MeasurementSystem)
      return;
    bomView.UseDocumentUnits = false;
    bomView.Units = bomView.BoardData.LayoutDrawing.DocumentUnits;
  }
}
