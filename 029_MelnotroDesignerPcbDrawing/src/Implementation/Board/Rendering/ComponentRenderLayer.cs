/*
 * Lists five component render layers, from Bound (0) to Parameters (4), numbered by declaration
 * order.
 */
#nullable enable

using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Board.Rendering;

public enum ComponentRenderLayer
{
    Bound,
    Pads,
    NonFittedMesh,
    Body,
    Parameters
}
