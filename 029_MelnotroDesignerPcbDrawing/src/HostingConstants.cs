/*
 * Holds fixed string names shared by the hosting code: product, server and default-primitives
 * identifiers.
 */
namespace Melnotro.Designer.PcbDrawing;

public static class HostingConstants
{
    public const string ProductName               = "Draftsman";
    public const string ServerName                = "PcbDrawing";
    public const string DefaultPrimitivesName     = "PcbDrawingOptionsForm_DefaultPrimitives";
}
