/*
 * Converts one schematic arc into an ArcDocumentItem on the document's current page and ignores
 * any other object kind. Color and line width become a new LineStyle, and the center and radius
 * are converted from schematic units. The start and end angles are copied without conversion.
 */
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Import.Sch;

public class SchArcImporter : SchPrimitiveImporter
{
	public override void Import(DrawingDocument document, SCH.ISch_GraphicalObject schObject)
	{
		if (!(schObject is SCH.ISch_Arc schArc)) return;
		var lineStyle = new LineStyle
		{
            Color = SchColorConverter.ToInternal(SCH.ISch_GraphicalObjectHelper.GetState_Color(schArc)),
            ThicknessPresetId = SchLineStyleConverter.GetThicknessPresetId(SCH.ISch_ArcHelper.GetState_LineWidth(schArc)),
        };
		var arc = new ArcDocumentItem(document)
		{
			CenterPoint = SchCoordsConverter.ToInternal(SCH.ISch_GraphicalObjectHelper.GetState_Location(schArc)),
			Radius = SchCoordsConverter.ToInternal(schArc.GetState_Radius()),
			StartAngle = schArc.GetState_StartAngle(),
			EndAngle = schArc.GetState_EndAngle(),
			LineStyle = lineStyle,
		};
		// The end points are computed after the initializer because they depend on the center,
		// radius and angles just assigned; both use the same MathService.EvaluateCircle call.
		arc.ExtremePoint1 = MathService.EvaluateCircle(arc.CenterPoint, arc.Radius, arc.StartAngle);
		arc.ExtremePoint2 = MathService.EvaluateCircle(arc.CenterPoint, arc.Radius, arc.EndAngle);

		document.CurrentPage.Items.Add(arc);
	}

}
