using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Regions;
using Melnotro.Designer.PcbDrawing.Interfaces.Editing;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Region;

/// <summary>
/// Control points alternate vertex and edge: even indices are vertices, odd indices are the edge
/// after that vertex.
/// </summary>
[Export(typeof(IRegionControlPointIndexer))]
public class RegionControlPointIndexer : IRegionControlPointIndexer
{
    private const int ControlPointKinds             = 2;
    private const int VertexControlPointIndexStarts = 0;
    private const int EdgeControlPointIndexStarts   = 1;

    public bool IsVertexControlPoint(int index, RegionDocumentItem region) => index % ControlPointKinds == VertexControlPointIndexStarts;
    public bool IsEdgeControlPoint(int index, RegionDocumentItem region) => index % ControlPointKinds == EdgeControlPointIndexStarts;

    public int GetSegmentIndex(RegionDocumentItem region, int controlPointIndex)
    {
        var segmentIndex = controlPointIndex / 2;
        
        // The closing edge index (2n+1) maps to segment n, which wraps to segment 0; e.g. with 3
        // nodes, index 7 gives 3, wrapped to 0.
        if (segmentIndex == region.NodesCount)
        {
            segmentIndex %= region.NodesCount;
        }

        return segmentIndex;
    }

    public void ApplyControlPoints(RegionDocumentItem region, ControlPointData[] locations)
    {
        var totalControlPointsCount = EnumerateControlPoints(region).Count();
        
        // A different count means the array was built for another segment list, so nothing is
        // changed.
        if (locations.Length != totalControlPointsCount)
            return; // Number of new control point locations doesn't match - ignore operation
            
        // Calculate offset of the arc segment next to this control point
        int nextPointIndex = 0;
        var arcOffset = default(Vector);
        DrawingPolySegment lastSegment = null;
        foreach(var segment in region.Segments)
        {
            // Stop enumerating when all new control points have been processed
            if (nextPointIndex >= locations.Length)
                return;

            // If an arc is next to edge control point and we are not modifying a vertex, apply saved arc offset as a difference between original and new vertex point coordinates
            if (lastSegment != null && (nextPointIndex & 1) == 1)
            {
                // Skips the edge entry; edge positions in locations are never applied directly.
                nextPointIndex++;
                
                // Done on the following iteration because arcOffset is only known after the arc's
                // vertex moved.
                if (lastSegment.Kind == PolySegmentKind.Arc)
                {
                    // Move the arc center by the same offset as its vertex point.
                    lastSegment.Center = Point.Add(lastSegment.Center, arcOffset);                    
                }
            }

            // Get control point at index and update values in linked segments
            var controlPoint = locations[nextPointIndex++].Location;
            // Offset of the vertex, e.g. moving (2,3) to (5,3) gives (3,0), later added to the arc
            // centre.
            arcOffset = new Vector(controlPoint.X - segment.Point.X, controlPoint.Y - segment.Point.Y);
            
            segment.Point = controlPoint;
            lastSegment = segment;
        }

        // When the last segment is an arc, apply saved arc offset as a difference between original and new vertex point coordinates
        if (lastSegment != null && lastSegment.Kind == PolySegmentKind.Arc)
        {
            // The final arc is handled after the loop since no later segment triggers the shift.
            lastSegment.Center = Point.Add(lastSegment.Center, arcOffset);
        }
    }

    public void ApplyControlPointTransform(RegionDocumentItem region, Transform transform)
    {
        foreach (var segment in region.Segments)
        {
            segment.Transform(transform);
        }
    }
    
    public IEnumerable<ControlPointData> EnumerateControlPoints(RegionDocumentItem region)
    {
        if (region?.Segments == null)
            yield break;

        // Yields 2n points for n segments: vertex, edge, vertex, ..., then the closing edge back
        // to the first vertex.
        int index = 0;
        DrawingPolySegment previousSegment = null;
        DrawingPolySegment firstSegment    = null;

        foreach (var segment in region.Segments)
        {
            if (previousSegment != null)
            {
                // Add edge control point
                yield return GetEdgeControlPoint(previousSegment, segment, index++);
            }
            else
            {
                firstSegment = segment;
            }

            // Add vertex control point
            yield return new ControlPointData { Index = index++, Location = segment.Point };

            previousSegment = segment;
        }

        // Closes the ring; a single segment yields its vertex plus an edge to itself.
        if (previousSegment != null)
        {
            // Add edge control point
            yield return GetEdgeControlPoint(previousSegment, firstSegment, index++);
        }
    }

    private ControlPointData GetEdgeControlPoint(DrawingPolySegment previousSegment, DrawingPolySegment segment, int index)
    {
        // The Point default (0,0) is fully overwritten on both branches.
        var edgeControlPoint = default(Point);
        
        if (previousSegment.Kind == PolySegmentKind.Line)
        {
            // Linear edge. Edge point is located in the middle of two vertices
            edgeControlPoint = previousSegment.Point.GetMiddlePoint(segment.Point);
        }
        else
        {
            // Arc edge
            PolygonRenderingHelper.GetArcPoints(previousSegment.Point, previousSegment.Center, 
                                                previousSegment.Angle1, previousSegment.Angle2, previousSegment.Radius, 
                                                out var point1, out var point2, out edgeControlPoint);

            // Fallback scenario. When arc has a zero angle, the edge control point is the first arc point
            if(previousSegment.Angle1 == previousSegment.Angle2)
                edgeControlPoint = point1;
        }
        
        // Edge handles are always marked with the Blank render style.
        return new ControlPointData { Index = index, Location = edgeControlPoint, RenderStyle = ControlPointRenderStyle.Blank };
    }
}
