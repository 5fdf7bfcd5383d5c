#nullable enable
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.UI.Dialogs.ViewModels;
using Melnotro.Designer.PcbDrawing.Implementation.UI.Dialogs.Views;
using Melnotro.Designer.PcbDrawing.Implementation.UndoRedoSystem;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Board.LayerStack;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items;
using Melnotro.Designer.PcbDrawing.Interfaces.Editing;
using Melnotro.Designer.PcbDrawing.Interfaces.Editing.Properties;
using Melnotro.Designer.PcbDrawing.Interfaces.UI.Dialogs;
using Melnotro.Designer.PcbDrawing.Interfaces.Undo;
using Melnotro.Designer.PcbDrawing.Interfaces.UndoRedoSystem.DocumentActions;

#nullable disable
namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Board.TransmissionLine;

/// <summary>
/// Editor that places transmission-line tables built from the board's layer stack.
/// </summary>
[Export(typeof(IDrawingItemEditor))]
public class TransmissionLineTableEditor : DrawingItemEditorBase
{
  public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.TransmissionLineTable;

  public override DrawingDocumentItem CreateNewItem()
  {
    return new TransmissionLineTable(EditingData.UI.Document)
    {
      // Every column is created, and their visibility is adjusted in InitializeNewItem.
      Columns = TransmissionLineColumn.CreateAllColumns(true)
    };
  }

  public override void InitializeNewItem()
  {
    var table = (TransmissionLineTable) this.Item;
    // Any missing link in the chain, or an empty table item, leaves the default columns untouched.
    TransmissionLineInfo[] lines = table?.BoardData?.LayerStack?.TransmissionLines?.Lines;
    if (lines == null)
      return;
    // The Gap column is hidden only when every line has an exact zero gap. An empty line array
    // also counts, because All returns true for it.
    if (lines.All<TransmissionLineInfo>(x => x.Gap == 0.0))
    {
      TransmissionLineColumn transmissionLineColumn = table.Columns.FirstOrDefault<TransmissionLineColumn>(x => x.Type == TransmissionLineColumnType.Gap);
      if (transmissionLineColumn != null)
        transmissionLineColumn.Visible = false;
    }
  }
}
