/*
 * Carries the data for one board hole: its geometry, center, rotation, nominal size with separate
 * plus and minus tolerances, plating and hole type, and the shape, layer and layer name at the top
 * and bottom ends. It also holds designator, template and description text.
 */
using System.Collections.Generic;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;

namespace Melnotro.Designer.PcbDrawing.Contracts;

/// <summary>
/// In the debugger each hole shows its center, its size and its state hole type.
/// </summary>
[System.Diagnostics.DebuggerDisplay("[{CenterPoint.X}:{CenterPoint.Y}] D:{HoleSize} Type:{StateHoleType}")]
public class DrawingBoardHole
{
    public IEnumerable<BoardPrimitiveGeometryItem> Geometry { get; set; }
    public DrawingBoardHoleType HoleType { get; set; }
    public Point CenterPoint { get; set; }
    public double Rotation { get; set; }
    public string Designator { get; set; }
    public double HoleSize { get; set; }
    public double PlusTolerance { get; set; }
    public double MinusTolerance { get; set; }
    public PCB.TExtendedHoleType StateHoleType { get; set; }
    public double Lenght { get; set; }
    public bool Plated { get; set; }
    public PCB.TShape TopShape { get; set; }
    public PCB.TShape BottomShape { get; set; }
    public LayerType TopLayer { get; set; }
    public LayerType BottomLayer { get; set; }
    public string TopLayerName { get; set; }
    public string BottomLayerName { get; set; }
    public string Template { get; set; }
    public string Description { get; set; }
}
