/*
 * Enumerates every board layer slot: top copper, thirty mid layers and bottom copper, overlays,
 * paste and solder masks, sixteen internal planes, drill guide and keep-out, sixteen mechanical
 * layers, drill drawing and multi-layer, plus display entries for connections, background, DRC
 * errors, highlight, two grid colours and pad and via holes.
 */
namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;

public enum LayerType
{
    /// <summary>
    /// NoLayer is zero, so an unset LayerType field reads as no layer.
    /// </summary>
    NoLayer,
    TopLayer,
    MidLayer1,
    MidLayer2,
    MidLayer3,
    MidLayer4,
    MidLayer5,
    MidLayer6,
    MidLayer7,
    MidLayer8,
    MidLayer9,
    MidLayer10,
    MidLayer11,
    MidLayer12,
    MidLayer13,
    MidLayer14,
    MidLayer15,
    MidLayer16,
    MidLayer17,
    MidLayer18,
    MidLayer19,
    MidLayer20,
    MidLayer21,
    MidLayer22,
    MidLayer23,
    MidLayer24,
    MidLayer25,
    MidLayer26,
    MidLayer27,
    MidLayer28,
    MidLayer29,
    MidLayer30,
    /// <summary>
    /// Values follow declaration order: TopLayer is 1, MidLayer30 is 31 and BottomLayer is 32, so
    /// inserting a member shifts every later value, including any that has been stored as a number.
    /// </summary>
    BottomLayer,
    TopOverlay,
    BottomOverlay,
    TopPaste,
    BottomPaste,
    TopSolder,
    BottomSolder,
    InternalPlane1,
    InternalPlane2,
    InternalPlane3,
    InternalPlane4,
    InternalPlane5,
    InternalPlane6,
    InternalPlane7,
    InternalPlane8,
    InternalPlane9,
    InternalPlane10,
    InternalPlane11,
    InternalPlane12,
    InternalPlane13,
    InternalPlane14,
    InternalPlane15,
    InternalPlane16,
    DrillGuide,
    KeepOutLayer,
    Mechanical1,
    Mechanical2,
    Mechanical3,
    Mechanical4,
    Mechanical5,
    Mechanical6,
    Mechanical7,
    Mechanical8,
    Mechanical9,
    Mechanical10,
    Mechanical11,
    Mechanical12,
    Mechanical13,
    Mechanical14,
    Mechanical15,
    Mechanical16,
    DrillDrawing,
    MultiLayer,
    ConnectLayer,
    BackGroundLayer,
    DrcErrorLayer,
    HighlightLayer,
    GridColor1,
    GridColor10,
    PadHoleLayer,
    ViaHoleLayer
}
