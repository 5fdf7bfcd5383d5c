/*
 * Base contract for importers that receive one schematic object and add drawing items for it to
 * the target document.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
namespace Melnotro.Designer.PcbDrawing.Import.Sch;

public abstract class SchPrimitiveImporter
{
	public abstract void Import(DrawingDocument document, SCH.ISch_GraphicalObject schObject);
}
