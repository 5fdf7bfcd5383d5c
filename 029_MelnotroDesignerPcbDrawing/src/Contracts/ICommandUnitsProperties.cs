/*
 * Exposes a command's document and its unit and dual-unit choices, each with a use-document flag.
 */
namespace Melnotro.Designer.PcbDrawing.Contracts;

public interface ICommandUnitsProperties
{
	DrawingDocument Document { get; }
	MeasurementSystem Units { get; set; }
	bool UseDocumentUnits { get; set; }
	MeasurementSystem DualUnits { get; set; }
	bool UseDocumentDualUnits { get; set; }
}
