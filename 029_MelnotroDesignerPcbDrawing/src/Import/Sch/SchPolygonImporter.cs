/*
 * Imports a schematic polygon as a region item on the current page and skips other object kinds
 * and polygons with fewer than three vertices. The outline color and width become a LineStyle. The
 * fill is either the polygon's area color or the transparent default. Every vertex is added to the
 * region, in order, as a straight segment.
 */
using System.Linq;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Import.Sch;

public class SchPolygonImporter : SchPrimitiveImporter
{
    public override void Import(DrawingDocument document, SCH.ISch_GraphicalObject schObject)
    {
        if (!(schObject is SCH.ISch_Polygon schPolygon)) return;

        var points = SchHelper.GetVertices(schPolygon).Select(v => SchCoordsConverter.ToInternal(v)).ToArray();
        // Fewer than three vertices cannot enclose an area, so nothing is added in that case.
        if (points.Length < 3) return;

        var lineStyle = new LineStyle
        {
            ThicknessPresetId = SchLineStyleConverter.GetThicknessPresetId(SCH.ISch_PolygonHelper.GetState_LineWidth(schPolygon)),
            Color = SchColorConverter.ToInternal(SCH.ISch_GraphicalObjectHelper.GetState_Color(schPolygon)),
        };
        FillStyle fillStyle;
        // A transparent polygon takes a Clone of RenderingDefaults.TransparentFill rather than the
        // shared instance itself.
        if (!schPolygon.GetState_Transparent())
        {
            fillStyle = new FillStyle() { Color = SchColorConverter.ToInternal(SCH.ISch_GraphicalObjectHelper.GetState_AreaColor(schPolygon)), };
        }
        else
        {
            fillStyle = RenderingDefaults.TransparentFill.Clone();
        }

        var polygon = new RegionDocumentItem(document)
        {
            Location = SchCoordsConverter.ToInternal(SCH.ISch_GraphicalObjectHelper.GetState_Location(schPolygon)),
            LineStyle = lineStyle,
            FillStyle = fillStyle,
        };
        // Segments use the absolute converted vertex points, while Location is set separately from
        // the polygon's schematic location.
        foreach (var point in points)
        {
            var segment = new DrawingPolySegment
            {
                Kind = PolySegmentKind.Line,
                Point = point
            };
            polygon.AddSegment(segment);
        }
        document.CurrentPage.Items.Add(polygon);
    }
}
