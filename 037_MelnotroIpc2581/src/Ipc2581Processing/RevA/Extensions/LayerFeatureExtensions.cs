/*
 * Converts the routes, polygons, polylines and fills of a board layer into IPC-2581 feature sets
 * on a LayerFeatureType, with one SetType per net name. Each public Add method returns at once for
 * a null layer, groups the layer's primitives by net, converts each primitive (or each net's whole
 * route group) into a FeaturesType, and appends it to that net's set. Sets are looked up by net
 * name through SafeGetSet, which creates the owner's Set list and any missing per-net SetType on
 * first use. Because of this, calling several Add methods on one owner merges their output into
 * the same per-net sets.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA.Extensions
{
    using PcbProcessing.Objects;
    using PcbProcessing.Objects.BoardLayers;
    using PcbProcessing.Objects.Primitives;
    using PcbProcessing.Objects.Primitives.BoardPrimitives;
    using PcbProcessing.Objects.Shapes;
    using System.Collections.Generic;
    using System.Linq;

    public static class LayerFeatureExtensions
    {
        /// <summary>
        /// Creates the Set list on first use and stores it back on the owner, so later calls
        /// receive and extend the same list instance.
        /// </summary>
        public static List<SetType> SafeGetSets(this LayerFeatureType owner)
        {
            var result = owner.Set;
            if (result == null)
            {
                result = new List<SetType>();
                owner.Set = result;
            }
            return result;
        }

        public static void AddLayerRoutes(this LayerFeatureType owner, BoardRoutedLayer routedLayer)
        {
            if (routedLayer == null)
            {
                return;
            }
            // Grouping is by the Net object, and each group yields at most one FeaturesType. Two
            // Net objects that share a name still land in the same set, because SafeGetSet matches
            // on the name.
            var layerNetsgroup = routedLayer.Routes.GroupBy(e => e.Net);
            foreach (var group in layerNetsgroup)
            {
                var tracks = group.ToList();
                owner.PutNetRoutesListToLayerFeatureSet(tracks, group.Key);
            }
        }

        public static void AddLayerPolygons(this LayerFeatureType owner, BoardLayer layer)
        {
            if (layer == null)
            {
                return;
            }
            // Each polygon becomes its own FeaturesType, so grouping only orders the output:
            // GroupBy yields groups in order of each net's first appearance.
            var layerNetsgroup = layer.Polygons.GroupBy(e => e.Net);
            foreach (var group in layerNetsgroup)
            {
                foreach (var layerPolygon in group)
                {
                    var shape = (PcbProcessing.Objects.Shapes.Region) layerPolygon.Shape;
                    // Regions with no contour segments are skipped, so they create no set for
                    // their net.
                    if (!shape.ContourSegments.Any()) continue;
                    var polylinesSet = owner.SafeGetSet(layerPolygon.Net.Name);
                    var polyline = ContourType.Parse(shape);
                    var addFeatures = new FeaturesType()
                    {
                        Feature = polyline
                    };
                    polylinesSet.SafeAddItem( addFeatures);
                }  
            }
        }

        public static void AddLayerPolylines(this LayerFeatureType owner, BoardLayer layer)
        {
            if (layer == null)
            {
                return;
            }
            // Follows the same path as AddLayerPolygons: each entry's shape is treated as a Region
            // and emitted as a contour feature, with no Location or Xform.
            var layerNetsgroup = layer.Polylines.GroupBy(e => e.Net);
            foreach (var group in layerNetsgroup)
            {                
                foreach (var layerPolygon in group)
                {
                    var shape = (PcbProcessing.Objects.Shapes.Region)layerPolygon.Shape;
                    if (!shape.ContourSegments.Any()) continue;
                    var polylinesSet = owner.SafeGetSet(layerPolygon.Net.Name);
                    var polyline = ContourType.Parse(shape);
                    var addFeatures = new FeaturesType()
                    {
                        Feature = polyline
                    };
                    polylinesSet.SafeAddItem( addFeatures);
                }               
            }
        }

        public static void AddLayerFills(this LayerFeatureType owner, BoardLayer layer, Board board)
        {
            if (layer == null)
            {
                return;
            }
            var layerNetsgroup = layer.Fills.GroupBy(e => e.Net);
            foreach (var group in layerNetsgroup)
            {
                foreach (var layerFill in group)
                {
                    owner.AddLayerFill(layerFill);
                }
            }
        }

        /// <summary>
        /// Returns the first set whose Net equals netName by string comparison, or appends a new
        /// one. Repeated calls for one net therefore share a single SetType.
        /// </summary>
        private static SetType SafeGetSet(this LayerFeatureType owner,  string netName)
        {
            var netSets = owner.SafeGetSets();
            var result = netSets.FirstOrDefault(e => e.Net == netName);
            if (result == null)
            {
                result = new SetType()
                {
                    Net = netName
                };
                netSets.Add(result);
            }
            return result;
        }

        private static void AddLayerFill(this LayerFeatureType owner, BoardFill fill)
        {
            // A fill's shape is expected to be a Rectangle. An empty contour adds nothing.
            var shape = (PcbProcessing.Objects.Shapes.Rectangle)fill.Shape;
            if (!shape.ContourSegments.Any())
            {
                return;
            }
            var set = owner.SafeGetSet(fill.Net.Name);
            // The rectangle is converted to a RectCenterType. Its position comes from
            // fill.Location rather than from the feature itself.
            var feature = (RectCenterType)shape;
            var rotation = fill.Rotation;
            var addFeatures = new FeaturesType()
            {
                Feature = feature,
                Location = new List<LocationType>()
                {
                    fill.Location
                },
                Xform = new XformType()
                {
                    rotation = rotation,
                    rotationSpecified = rotation != 0.0
                }
            };
            set.SafeAddItem(addFeatures);
        }

        private static void PutNetRoutesListToLayerFeatureSet(this LayerFeatureType owner, IEnumerable<BoardRoute> layerNetTracks, Net net)
        {
            // Shapes that are not IPolyShape are wrapped in a one-element list. Poly shapes are
            // split by SplitRoutesByOutlineWidth, and the resulting pieces are sorted again below.
            var routes = layerNetTracks.SelectMany(e =>
            {
                ISimpleShape simpleTrack = e.Shape as ISimpleShape;
                IPolyShape polyTrack = e.Shape as IPolyShape;
                if (polyTrack == null)
                {
                    return new List<IShape> { simpleTrack };
                }
                return polyTrack.SplitRoutesByOutlineWidth();
            });
            var trackSimple = new List<ISimpleShape>();
            var trackPolygonal = new List<IPolyShape>();
            // A route that is neither ISimpleShape nor IPolyShape, including a null one, falls
            // into neither list and is dropped.
            foreach (var route in routes)
            {
                var shapeSimple = route as ISimpleShape;
                var shapePoly = route as IPolyShape;
                if (shapeSimple != null)
                {
                    trackSimple.Add(shapeSimple);
                }
                if (shapePoly != null)
                {
                    trackPolygonal.Add(shapePoly);
                }
            }
            var polylineList = new List<object>();
            // Polygonal pieces are added first and simple ones after. For example, two polylines
            // and one line give three entries in that order.
            polylineList.AddRange(trackPolygonal.Select(GetLayerCopperPolylineRoute));
            polylineList.AddRange(trackSimple.Select(GetLayerCopperSimpleRoute));
            object polyline = null;
            // Two or more converted routes are wrapped in one UserSpecialType, a single route is
            // used as is, and zero routes add nothing to the net's set.
            if (polylineList.Count > 1)
            {
                var userFeature = new UserSpecialType();
                userFeature.SafeAddFeatures(polylineList);
                polyline = userFeature;
            }
            else if (polylineList.Count == 1)
            {
                polyline = polylineList[0];
            }
            if (polyline != null)
            {
                var features = new FeaturesType()
                {
                    Location = new List<LocationType>
                    {
                        new LocationType
                        {
                            // The location is the origin because each converted route already
                            // carries its own coordinates.
                            x = 0,
                            y = 0
                        }
                    },
                    Feature = polyline
                };
                var set = owner.SafeGetSet(net.Name);
                set.SafeAddItem(features);
            }
        }

        private static PolylineType GetLayerCopperPolylineRoute(IPolyShape boardRoute)
        {
            // The polyline starts at the first segment's base point. Each contour segment then
            // contributes one step.
            var firstContourSegment = boardRoute.FirstSegment;
            var polyline = new PolylineType
            {
                PolyBegin = new PolyBeginType
                {
                    x = firstContourSegment.BasePoint.X,
                    y = firstContourSegment.BasePoint.Y
                }
            };
            foreach (var contourSegment in boardRoute.ContourSegments)
            {
                object polyShape = null;
                // Line segments become straight PolyStepSegment steps and arcs become
                // PolyStepCurve steps. A segment of any other type adds no step.
                INotClosedShape contourNotClosedShape = contourSegment as PcbProcessing.Objects.Shapes.Line;
                if (contourNotClosedShape != null)
                {
                    polyShape = PolyStepSegmentType.Parse((PcbProcessing.Objects.Shapes.Line)contourNotClosedShape);
                }
                contourNotClosedShape = contourSegment as Arc;
                if (contourNotClosedShape != null)
                {
                    polyShape = PolyStepCurveType.Parse((Arc)contourNotClosedShape);
                }
                if (polyShape != null)
                {
                    polyline.PolyStepsGetOrCreate.Add(polyShape);
                }
            }
            // Every segment is drawn with the route's outline width and round line ends.
            polyline.LineDescGroup = new LineDescType()
            {
                LineEnd = lineEndType.ROUND,
                LineWidth = boardRoute.OutlineWidth
            };
            return polyline;
        }

        /// <summary>
        /// Returns null when the shape is not a Line, Arc or Circle. A circle is converted through
        /// ArcType after being cast to Arc.
        /// </summary>
        private static object GetLayerCopperSimpleRoute(ISimpleShape boardRoute)
        {
            object simpleShape = null;
            var line = boardRoute as PcbProcessing.Objects.Shapes.Line;
            if (line != null)
            {
                simpleShape = LineType.Parse(line);
            }
            var arc = boardRoute as Arc;
            if (arc != null)
            {
                simpleShape = ArcType.Parse(arc);
            }
            var circle = boardRoute as Circle;
            if (circle != null)
            {
                simpleShape = ArcType.Parse((Arc)circle);
            }
            return simpleShape;
        }
    }
}
