/*
 * Kinds of dielectric in a layer stack; NoDielectric is the zero value.
 */
namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;

public enum DielectricType
{
    NoDielectric,
    Core,
    PrePreg,
    SurfaceMaterial,
    Film
}
