/*
 * Declares rendering enums: the mask strategy (None, Pdf or DirectX), the primitive mode (copper,
 * copper cutout or board hole), the snap mode and UniRenderingMode, each with its first member as
 * 0.
 */
namespace Melnotro.Designer.PcbDrawing.Implementation.Board.Rendering;

internal enum MaskRenderingStrategy
{
    None,
    Pdf,
    DirectX
}

internal enum PrimitiveRenderingMode
{
    Copper,
    CopperCutout,
    BoardHole
}

public enum SnapRenderingMode
{
    Full,

    //Report output для PCB документа из PCBLib
    None,
    SkipLinePoints
}

internal enum UniRenderingMode
{
    Hatched,
    Filled,
    Contour,
    Line
}
