using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Board;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.DrillTable;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillTable;
using System;

namespace Melnotro.Designer.PcbDrawing.Implementation.UI.Dialogs.ViewModels;

/// <summary>
/// Inputs for the drill symbol dialog, filled by the caller before the view model is built.
/// </summary>
public class DrillTableDialogSetup
{
    public DrillTableDialogSetup()
    {
    }

    /// <summary>
    /// Context of current document
    /// </summary>
    public IDocumentBoardData BoardData { get; set; }

    /// <summary>
    /// Columns that should be visible on the drill table
    /// </summary>
    public DrillTableColumn[] VisibleColumns { get; set; }

    /// <summary>
    /// Drill table logic
    /// </summary>
    public DrillTableLogic Logic { get; set; }

    /// <summary>
    /// Holes for drill table
    /// </summary>
    public LayerStackBoardHole[] Holes { get; set; }

    /// <summary>
    /// Function that transform numeric value to the correct units and precision
    /// </summary>
    public Func<double, bool, string> UnitConverter { get; set; }

    /// <summary>
    /// Symbols line style
    /// </summary>
    public LineStyleSettings LineStyleSettings { get; set; }

    /// <summary>
    /// Columns that can be grouped
    /// </summary>
    public DrillTableColumn[] GroupColumns { get; set; }

    /// <summary>
    /// Measurement units converter
    /// </summary>
    public IMeasurementUnitConversionsProvider MeasurementUnitConversionsProvider { get; set; }

    /// <summary>
    /// Allow the client to own the IDrawingDocumentUI instance that is
    /// required by the Drill Symbol Editor dialog when launching it
    /// via the Show method
    /// </summary>
    public IDrawingDocumentUI DrawingDocumentUI { get; set; }
}
