/*
 * Unit settings of a dimension command: a primary and a dual measurement system, each with a flag
 * to use the document's setting instead, and the document itself.
 */
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Commands.Board.Dimensions
{
    public interface ICommandUnitsProperties
    {
        DrawingDocument Document { get; }

        MeasurementSystem Units { get; set; }

        bool UseDocumentUnits { get; set; }

        MeasurementSystem DualUnits { get; set; }

        bool UseDocumentDualUnits { get; set; }

    }
}
