/*
 * Decides whether a table item may be dragged as a whole. The drag handler starts only if the base
 * ObjectDragEditingModeHandler allows it and, in addition, either the UI is in multi-edit or the
 * table's renderer reports that it can be dragged.
 */
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Contracts.RenderingAnchors;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Board.Chord;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Dimensions.Linear;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels.AnchorsControls;
using Melnotro.Designer.PcbDrawing.Implementation.Entities;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.PcbDataProcessing.Interfaces.Geometry;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Geometry;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.Board.Table;
using Melnotro.Designer.PcbDrawing.Implementation.UI.Dialogs.ViewModels;
using Melnotro.Designer.PcbDrawing.Implementation.UI.Dialogs.Views;
using Melnotro.Designer.PcbDrawing.Interfaces.Rendering;
using Melnotro.Designer.PcbDrawing.Interfaces.Undo;
using Melnotro.Designer.PcbDrawing.Interfaces.UndoRedoSystem;
using Melnotro.Designer.PcbDrawing.Interfaces.UndoRedoSystem.DocumentActions;

#nullable disable
namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Board.Table
{
    internal class TableItemDragEditor : ObjectDragEditingModeHandler
    {
        public override bool CanStartEditing(
          DrawingItemEditingData data)
        {
            // The renderer comes from this handler's own EditingData, not from data, and is cast
            // to TableItemRenderer, so it must be a table renderer. The multi-edit test runs first
            // and short-circuits past that cast.
            return (data.UI.Editing.IsInMultiEdit || ((TableItemRenderer)EditingData.Renderer).CanBeDragged()) && base.CanStartEditing(data);
        }
    }
}
