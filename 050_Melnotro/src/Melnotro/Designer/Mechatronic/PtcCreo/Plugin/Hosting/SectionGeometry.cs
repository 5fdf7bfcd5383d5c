/*
 * Collects the curve and edge geometry of a sketched curve feature as ICurve objects and searches
 * them for one whose end points match two given points. A null feature leaves the list empty.
 * Items whose conversion returns null are dropped. Both lookups scan the list in insertion order,
 * curves before edges, and return the first match or null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CreoApp.CreoHost;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting;

internal class SectionGeometry
{
    /// <summary>
    /// Maps a sketch entity type to the curve type compared in the first lookup; a type missing
    /// from the map is compared as OTHER.
    /// </summary>
    private static Dictionary<ProEntity2D.EntityType, ProCurveData.ProEnttype> entityTypeMap = new()
    {
        { ProEntity2D.EntityType.LINE, ProCurveData.ProEnttype.LINE },
        { ProEntity2D.EntityType.ARC, ProCurveData.ProEnttype.ARC },
        { ProEntity2D.EntityType.SPLINE, ProCurveData.ProEnttype.SPLINE },
        { ProEntity2D.EntityType.ELLIPSE, ProCurveData.ProEnttype.ELLIPSE },
        { ProEntity2D.EntityType.UNKNOWN, ProCurveData.ProEnttype.ELLIPSE }
    };

    public List<ICurve> Curves => curves;

    private List<ICurve> curves = new();

    public SectionGeometry(ProFeature sketchedCurveFeature)
    {
        if (sketchedCurveFeature == null)
        {
            return;
        }

        // These locals shadow the field, which is why the field is written through this.curves
        // below.
        List<ProGeometryItem> curves = sketchedCurveFeature.GetGeometryItems(ProType.PRO_CURVE).ToList();
        List<ProGeometryItem> edges = sketchedCurveFeature.GetGeometryItems(ProType.PRO_EDGE).ToList();

        this.curves.AddRange(curves.Select(ci => ci.ToCurve()).Where(c => c != null));
        this.curves.AddRange(edges.Select(ei => ei.ToEdge()).Where(e => e != null));
    }

    /// <summary>
    /// Compares only X and Y within epsilon, and the curve type must also match. The curve's ends
    /// are taken at parameters 0 and 1. If p0 meets the curve's end and p1 its start, backward is
    /// set to true, so the caller knows the stored curve runs opposite to the given order.
    /// </summary>
    public ICurve GetGeometryByEndPoints(ProEntity2D.EntityType entityType, Point3D p0, Point3D p1, out bool backward, double epsilon)
    {
        backward = false;
        ProCurveData.ProEnttype curveType = entityTypeMap.ContainsKey(entityType) ? entityTypeMap[entityType] : ProCurveData.ProEnttype.OTHER;

        foreach (ICurve curve in curves)
        {
            Point3D p0c = curve.EvaluateXYZ(0);
            Point3D p1c = curve.EvaluateXYZ(1);

            if (p0.EqualsByXY(p0c, epsilon) && p1.EqualsByXY(p1c, epsilon) && curve.CurveType == curveType)
            {
                return curve;
            }

            if (p0.EqualsByXY(p1c, epsilon) && p1.EqualsByXY(p0c, epsilon) && curve.CurveType == curveType)
            {
                backward = true;
                return curve;
            }
        }

        return null;
    }

    /// <summary>
    /// Unlike the overload above, this compares whole points, ignores curve type and accepts only
    /// the forward direction.
    /// </summary>
    public ICurve GetGeometryByEndPoints(Point3D p0, Point3D p1, double epsilon)
    {
        foreach (ICurve curve in curves)
        {
            Point3D p0c = curve.EvaluateXYZ(0);
            Point3D p1c = curve.EvaluateXYZ(1);

            if (p0.Equals(p0c, epsilon) && p1.Equals(p1c, epsilon))
            {
                return curve;
            }
        }

        return null;
    }
}
