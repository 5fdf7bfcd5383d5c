/*
 * Imports a schematic rectangle as a rectangle item on the current page and ignores any other
 * object kind. The outline color and width become a LineStyle, and the size comes from the
 * object's bounding rectangle.
 */
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Import.Sch;

public class SchRectangleImporter : SchPrimitiveImporter
{
	public override void Import(DrawingDocument document, SCH.ISch_GraphicalObject schObject)
	{
		if (!(schObject is SCH.ISch_Rectangle schRectangle)) return;
		var lineStyle = new LineStyle
		{
			ThicknessPresetId = SchLineStyleConverter.GetThicknessPresetId(SCH.ISch_RectangleHelper.GetState_LineWidth(schRectangle)),
			Color = SchColorConverter.ToInternal(SCH.ISch_GraphicalObjectHelper.GetState_Color(schRectangle)),
		};
		FillStyle fillStyle;
		// An opaque rectangle is filled with its area color; a transparent one takes a Clone of
		// RenderingDefaults.TransparentFill.
		if (!schRectangle.GetState_Transparent())
		{
			fillStyle = new FillStyle() { Color = SchColorConverter.ToInternal(SCH.ISch_GraphicalObjectHelper.GetState_AreaColor(schRectangle)), };
		}
		else
		{
            fillStyle = RenderingDefaults.TransparentFill.Clone();
        }

        var rectangle = new RectangleDocumentItem(document)
		{
			Location = SchCoordsConverter.ToInternal(SCH.ISch_GraphicalObjectHelper.GetState_Location(schRectangle)),
			Rect = SchCoordsConverter.ToInternal(SCH.ISch_GraphicalObjectHelper.BoundingRectangle(schRectangle)),
			LineStyle = lineStyle,
			FillStyle = fillStyle,
        };
        document.CurrentPage.Items.Add(rectangle);
	}
}
