// Other part of the partial ChangeIndicationService (no file held it): the polyline edges of a preview
// region, written from SetPCBRegionFromShape's call beside the arc and circle helpers.
using Melnotro.Designer.Mechatronic.Contracts;
using PCB;

namespace Melnotro.Designer.EdmdCollaboration
{
    partial class ChangeIndicationService
    {
        /// <summary>
        /// One line edge between each two consecutive points, and one back to the first point when
        /// the polyline is not closed; false for a polyline of fewer than two points.
        /// </summary>
        static bool AddPolyLineToShape(PolylineShape polyline, IPCB_RegionShape2 shape)
        {
            BoardPoint[] points = polyline.Points;
            if (points == null || points.Length < 2)
                return false;

            for (int i = 0; i < points.Length; i++)
            {
                BoardPoint start = points[i];
                BoardPoint end = points[(i + 1) % points.Length];
                if (i == points.Length - 1 && start.X == end.X && start.Y == end.Y)
                    break;

                IPCB_ShapeEdge edge = (IPCB_ShapeEdge)shape.Add(TPCB_ShapeEdgeType.etLine);
                edge.SetState_StartPt(MakeCoordPoint(start));
                edge.SetState_EndPt(MakeCoordPoint(end));
            }

            return true;
        }
    }
}
