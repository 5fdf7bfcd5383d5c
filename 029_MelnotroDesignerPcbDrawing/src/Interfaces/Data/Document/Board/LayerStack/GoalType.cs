/*
 * Classifies layer stack entries by purpose, from dielectric and signal layers through masks,
 * legend and coverlay to finishes, stiffeners, adhesives and plating; each member's Description
 * supplies its display label.
 */
using System.ComponentModel;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;

/// <summary>
/// Dielectric is both the declared default and the zero value.
/// </summary>
[DefaultValue(Dielectric)]
public enum GoalType
{
    [Description("Dielectric")]
    Dielectric,
    [Description("Signal")]
    Signal,
    [Description("Internal Plane")]
    InternalPlane,
    [Description("Paste Mask")]
    PasteMask,
    [Description("Keep Out")]
    KeepOut,
    [Description("Solder Mask")]
    SolderMask,
    [Description("Drill Guide")]
    DrillGuide,
    [Description("Legend")]
    Legend,
    [Description("Documentation")]
    Documentation,
    [Description("Coverlay")]
    Coverlay,
    /// <summary>
    /// Other is the only member whose Description is empty.
    /// </summary>
    [Description("")]
    Other,
    [Description("Conductive")]
    Conductive,
    [Description("Non-Conductive")]
    NonConductive,
    [Description("Surface Finish")]
    SurfaceFinish,
    [Description("Stiffener")]
    Stiffener,
    [Description("Adhesive")]
    Adhesive,
    [Description("Plating")]
    Plating,
    [Description("Misc")]
    Misc
}
