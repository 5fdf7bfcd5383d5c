/*
 * Projects a 3D PCB shape along a view and returns its straight edges as 2D drawing lines. The
 * shape tool comes from the OCC wrapper of the global PCB server. A shape explorer walks the edges
 * of the projected shape, and only line-type edges are kept. Each kept edge's endpoints are
 * converted from millimeters to points, with Z dropped.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using PCB;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media.Media3D;

namespace Melnotro.Designer.PcbDrawing
{
    public static class ProjectOCCShapeUtil
    {
        public static IEnumerable<DrawingLine> ProjectOCCShapeByPoly(IPCB3D_Shape shape, Vector3D viewDir, Vector3D viewAt, Vector3D viewUp)
        {
            // This fresh instance is used here only for the millimeter-to-point conversions.
            var measurementUnitsService = new MeasurementUnitsService();

            var result = new List<DrawingLine>();
            var g_OccWrapperAPI = IOccWrapperHelper.CreateShapeTool(IPCB_ServerInterfaceHelper.GetOccWrapper(GlobalVars.PCBServer));

            // The view direction, view point and up vector are passed component by component, and
            // the remaining arguments are fixed.
            var projectedShape = IPCB3D_ShapeToolHelper.ProjectShape(g_OccWrapperAPI, shape, false, 0,
                viewDir.X, viewDir.Y, viewDir.Z,
                viewAt.X, viewAt.Y, viewAt.Z,
                viewUp.X, viewUp.Y, viewUp.Z, true);

            // When the projection produces a null shape, the loop is skipped and an empty list is
            // returned.
            if (!IPCB3D_ShapeHelper.IsNull(projectedShape))
            {
                var shapeExplorer = IPCB3D_ShapeToolHelper.CreateShapeExplorer(g_OccWrapperAPI);

                IPCB3D_ShapeExplorerHelper.Init(shapeExplorer, projectedShape, PCB3D_ShapeType.Shape_EDGE);

                while (IPCB3D_ShapeExplorerHelper.More(shapeExplorer))
                {
                    if (!IPCB3D_ShapeHelper.IsNull(IPCB3D_ShapeExplorerHelper.Current(shapeExplorer)))
                    {
                        IPCB3D_Edge edge = IPCB3D_ShapeToolHelper.ToEdge(g_OccWrapperAPI, IPCB3D_ShapeExplorerHelper.Current(shapeExplorer));

                        // Edges of any other curve type are skipped and produce no line.
                        if(IPCB3D_EdgeHelper.GetEdgeCurveType(edge) == PCB3D_EdgeCurveType.Curve_Line)
                        {
                            IPCB3D_EdgeHelper.GetLine(edge);
                            var drawingLine = new DrawingLine();

                            // The endpoints are evaluated at the two ends of the edge's parameter
                            // range.
                            var startPoint = IPCB3D_EdgeHelper.GetPoint(edge, IPCB3D_EdgeHelper.FirstParameter(edge));
                            var endPoint = IPCB3D_EdgeHelper.GetPoint(edge, IPCB3D_EdgeHelper.LastParameter(edge));

                            // Only X and Y are kept, because the projected edge is treated as
                            // lying in the drawing plane.
                            drawingLine.Start = new Point(measurementUnitsService.MmsToPoints(startPoint.X), measurementUnitsService.MmsToPoints(startPoint.Y));
                            drawingLine.End = new Point(measurementUnitsService.MmsToPoints(endPoint.X), measurementUnitsService.MmsToPoints(endPoint.Y));

                            result.Add(drawingLine);
                        }
                    }

                    // Next is called outside the null check, so a null current entry still
                    // advances the explorer and the loop cannot stall.
                    shapeExplorer.Next();
                }
            }

            return result;
        }
    }
}
