/*
 * Breaks a schematic polyline into separate line items, one per pair of consecutive vertices, all
 * sharing a single LineStyle instance. Polylines with fewer than two vertices produce nothing. For
 * example, four vertices yield three lines: 0→1, 1→2 and 2→3.
 */
using System.Linq;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Import.Sch;

public class SchPolylineImporter : SchPrimitiveImporter
{
    public override void Import(DrawingDocument document, SCH.ISch_GraphicalObject schObject)
    {
        if (!(schObject is SCH.ISch_Polyline schPolyline)) return;
        var points = SchHelper.GetVertices(schPolyline).Select(v => SchCoordsConverter.ToInternal(v)).ToArray();
        if (points.Length < 2) return;

        var page = document.CurrentPage;
        var lineStyle = new LineStyle
        {
            ThicknessPresetId = SchLineStyleConverter.GetThicknessPresetId(SCH.ISch_PolygonHelper.GetState_LineWidth(schPolyline)),
            DashPatternPresetId = SchLineStyleConverter.GetDashPatternPresetId(SCH.ISch_BasicPolylineHelper.GetState_LineStyle(schPolyline)),
            Color = SchColorConverter.ToInternal(SCH.ISch_GraphicalObjectHelper.GetState_Color(schPolyline)),
        };
        // The loop starts at 1 so each line joins the previous vertex to the current one and n
        // vertices give n − 1 lines.
        for (var i = 1; i < points.Length; i++)
        {
            var line = new LineDocumentItem(document)
            {
                StartPoint = points[i - 1],
                EndPoint = points[i],
                LineStyle = lineStyle,
            };
            page.Items.Add(line);
        }
    }
}
