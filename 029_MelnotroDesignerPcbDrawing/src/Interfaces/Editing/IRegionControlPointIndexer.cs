/*
 * Maps a region's control points to indices: tells whether an index is a vertex or edge point and
 * which segment it belongs to, enumerates them all, writes edited locations back, or moves them by
 * a transform.
 */
using System.Collections.Generic;
using System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Editing;
using Melnotro.Designer.PcbDrawing.Contracts;

public interface IRegionControlPointIndexer
{
    bool IsVertexControlPoint(int index, RegionDocumentItem region);

    bool IsEdgeControlPoint(int index, RegionDocumentItem region);

    IEnumerable<ControlPointData> EnumerateControlPoints(RegionDocumentItem region);

    int GetSegmentIndex(RegionDocumentItem region, int controlPointIndex);

    void ApplyControlPoints(RegionDocumentItem region, ControlPointData[] locations);

    void ApplyControlPointTransform(RegionDocumentItem region, Transform transform);
}
