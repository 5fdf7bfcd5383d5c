using Melnotro.Ipc2581.PcbProcessing.Objects;
using Melnotro.Ipc2581.PcbProcessing.Objects.BoardLayers;
using Melnotro.Ipc2581.PcbProcessing.Objects.Primitives;
using Melnotro.Ipc2581.PcbProcessing.Objects.Primitives.BoardPrimitives;
using Melnotro.Ipc2581.PcbProcessing.Objects.Shapes;
using Melnotro.Ipc2581.Ipc2581Processing.RevB.Data;

using System.Linq;
using System.Collections.Generic;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Extensions
{
    /// <summary>
    /// Extension methods that fill a LayerFeatureType with Set items. Features are keyed by net
    /// name through SafeGetSet, so each net name gets one Set however many shape kinds add to it.
    /// AddLayerColorRef is the exception: it always appends a Set of its own.
    /// </summary>
    public static class LayerFeatureExtensions
    {
        /// <summary>
        /// This function creates Set objects from the routes of a layer, grouped by net, and places them in a IPC2581 structure.
        /// </summary>
        ///
        /// <param name="layerFeature"> The LayerFeature object that you are adding the routes to. </param>
        /// <param name="routedLayer"> The BoardRoutedLayer object that the object being created is from. </param>
        ///
        public static void AddLayerRoutes(this LayerFeatureType layerFeature, BoardRoutedLayer routedLayer)
        {
            if (routedLayer == null) { return; }

            // Grouping is by the Net object, but Sets are looked up by Net.Name. Two Net objects
            // with the same name therefore end up in one Set. Every route needs a non-null Net,
            // because the group key is later read through net.Name.
            var boardRoutesGroupedByNet = routedLayer.Routes.GroupBy(e => e.Net);

            // Each net's routes are materialised once here. PutNetRoutesListToLayerFeatureSet then
            // adds at most one Features item for the whole net.
            foreach (var netRoutes in boardRoutesGroupedByNet)
                layerFeature.PutNetRoutesListToLayerFeatureSet(netRoutes.ToList(), netRoutes.Key);
        }


        /// <summary>
        /// This function creates Set objects with Type = LayerFeature and places them in a IPC2581 structure.
        /// </summary>
        ///
        /// <param name="owner"> The LayerFeature object that you are adding the polygon shape to. </param>
        /// <param name="layer"> The BoardLayer object that the object being created is from. </param>
        ///
        public static void AddLayerPolygons(this LayerFeatureType owner, BoardLayer layer)
        {
            if (layer == null) { return; }


            var polygonsGroupedByNet = layer.Polygons.GroupBy(e => e.Net);

            foreach (var netPolygons in polygonsGroupedByNet)
            {
                foreach (var boardPolygon in netPolygons)
                {
                    // The direct cast throws InvalidCastException if a polygon's shape is not a
                    // Region.
                    var polygonShape = (Region)boardPolygon.Shape;
                    if (!polygonShape.ContourSegments.Any())
                        continue;

                    // The Set is fetched only after the empty-contour check. A net whose polygons
                    // all have no segments therefore gets no Set at all.
                    var set = owner.SafeGetSet(boardPolygon.Net.Name);

                    var contour = ContourExtensions.Parse(polygonShape);

                    FeaturesType newFeatures = new FeaturesType { Feature = contour };

                    set.SafeGetItems().Add(newFeatures);

                }
            }

        }


        /// <summary>
        /// This function creates Set objects with Type = LayerFeature and places them in a IPC2581 structure.
        /// </summary>
        ///
        /// <param name="owner"> The LayerFeature object that you are adding the polyline shape to. </param>
        /// <param name="layer"> The BoardLayer object that the object being created is from. </param>
        ///
        public static void AddLayerPolylines(this LayerFeatureType owner, BoardLayer layer)
        {
            if (layer == null) { return; }

            var polylinesGroupedByNet = layer.Polylines.GroupBy(e => e.Net);

            foreach (var netPolylines in polylinesGroupedByNet)
            {
                foreach (var boardPolyline in netPolylines)
                {
                    // Polylines follow the same rules as polygons: the shape must be a Region,
                    // empty contours are skipped, and the Set is created only when a feature is
                    // added.
                    var polylineShape = (Region)boardPolyline.Shape;

                    if (!polylineShape.ContourSegments.Any())
                        continue;

                    var set = owner.SafeGetSet(boardPolyline.Net.Name);

                    var contour = ContourExtensions.Parse(polylineShape);

                    FeaturesType newFeatures = new FeaturesType { Feature = contour };

                    set.SafeGetItems().Add(newFeatures);
                }
            }
        }


        /// <summary>
        /// This function creates Set objects with Type = LayerFeature and places them in a IPC2581 structure.
        /// </summary>
        ///
        /// <param name="owner"> The LayerFeature object that you are adding the fill to. </param>
        /// <param name="layer"> The BoardLayer object that the object being created is from. </param>
        ///
        public static void AddLayerFills(this LayerFeatureType owner, BoardLayer layer, Board board)
        {
            if (layer == null) { return; }

            var fillsGroupedByNet = layer.Fills.GroupBy(e => e.Net);

            foreach (var netFills in fillsGroupedByNet)
            {
                foreach (var boardFill in netFills)
                {
                    AddLayerFill(owner, boardFill);
                }
            }
        }


        /// <summary>
        /// This function creates Set objects with Type = LayerFeature and places them in a IPC2581 structure.
        /// </summary>
        ///
        /// <param name="owner"> The LayerFeature object that you are adding the LayerColorRef to. </param>
        /// <param name="layer"> The BoardLayer object that the object being created is from. </param>
        ///
        public static void AddLayerColorRef(this LayerFeatureType owner, BoardLayer layer)
        {
            // This always appends a new Set with no Net, so calling it twice adds two colour
            // references. Unlike the other methods, it has no null guard, and a null layer throws
            // at layer.Name.
            var set = new SetType
            {
                Items = new List<object>
                    {
                        new ColorRefType
                        {
                            Id = ColorRefExtensions.GetLayerColorName(layer.Name)
                        }
                    }
            };

            owner.SafeGetSets().Add(set);
        }

        /// <summary>
        /// The Sets list is created on first use and stored back on the owner. Until something is
        /// added, owner.Sets stays null.
        /// </summary>
        public static List<SetType> SafeGetSets(this LayerFeatureType owner)
        {
            var result = owner.Sets;
            if (result == null)
            {
                result = new List<SetType>();
                owner.Sets = result;
            }
            return result;
        }


        /// <summary>
        /// This function creates Set objects with Type = LayerFeature and places them in a IPC2581 structure.
        /// </summary>
        ///
        /// <param name="owner"> The LayerFeature object that you are adding the fill to. </param>
        /// <param name="fill"> The BoardFill primitive object. </param>
        ///
        private static void AddLayerFill(this LayerFeatureType owner, BoardFill fill)
        {
            // The fill must be a Rectangle. It is written as a centred rectangle primitive, with
            // the fill's Location as a location and its Rotation in Xform rather than baked into
            // the geometry.
            var fillShape = (Rectangle)fill.Shape;
            if (!fillShape.ContourSegments.Any())
                return;

            var set = owner.SafeGetSet(fill.Net.Name);

            var rectCenter = RectCenterExtensions.Parse(fillShape);

            var location = LocationExtensions.Parse(fill.Location);
            var angle = fill.Rotation;
            var xform = new XformType { Rotation = angle };

            var feature = new FeaturesType { Feature = rectCenter, Xform = xform };
            feature.SafeGetLocations().Add(location);

            set.SafeGetItems().Add(feature);


        }
        /// <summary>
        /// This is a linear search for the first Set whose Net equals netName. If none exists, a
        /// new Set is appended, so later features for the same net join it. The cost grows with the
        /// number of nets on the layer.
        /// </summary>
        private static SetType SafeGetSet(this LayerFeatureType owner, string netName)
        {
            var sets = owner.SafeGetSets();
            var result = sets.FirstOrDefault(e => e.Net == netName);
            if (result == null)
            {
                result = new SetType { Net = netName };
                sets.Add(result);
            }
            return result;
        }

        private static void PutNetRoutesListToLayerFeatureSet(
            this LayerFeatureType owner,
            IEnumerable<BoardRoute> layerNetRoutes,
            Net net)
        {
            // Poly shapes are split by outline width because one PolylineType carries a single
            // LineWidth, and each piece becomes its own polyline. A shape that is neither
            // IPolyShape nor ISimpleShape becomes null here and is dropped by the loop below.
            var allRoutes = layerNetRoutes.SelectMany(e => e.Shape as IPolyShape == null
                                                            ? new List<IShape>() { e.Shape as ISimpleShape }
                                                            : (e.Shape as IPolyShape).SplitRoutesByOutlineWidth().Cast<IShape>()
                                             );
            var simpleShapeRoutes = new List<ISimpleShape>();
            var polyShapeRoutes = new List<IPolyShape>();

            foreach (var route in allRoutes)
            {
                ISimpleShape simpleShape = route as ISimpleShape;
                IPolyShape polyShape = route as IPolyShape;

                if (simpleShape != null)
                    simpleShapeRoutes.Add(simpleShape);
                if (polyShape != null)
                    polyShapeRoutes.Add(polyShape);
            }
            
            // Polylines come first, then simple shapes, so the output order does not follow the
            // order of the input routes.
            var layerCopperFeatures = polyShapeRoutes.Select(GetLayerCopperPolylineRoute).Cast<object>()
                .Concat(simpleShapeRoutes.Select(GetLayerCopperSimpleRoute)).ToList();

            object layerCopperFeature = null;
            // With two or more features, they are wrapped in one UserSpecialType so the net still
            // gets a single Features entry. With one feature, it is used directly. With none,
            // nothing is added and no Set is created.
            if (layerCopperFeatures.Count > 1)
            {
                var userSpecialType = new UserSpecialType { Features = layerCopperFeatures };
                layerCopperFeature = userSpecialType;
            }
            else if (layerCopperFeatures.Count == 1)
            {
                layerCopperFeature = layerCopperFeatures.First();
            }

            if (layerCopperFeature != null)
            {
                var feature = new FeaturesType { Feature = layerCopperFeature };
                var set = owner.SafeGetSet(net.Name);
                set.SafeGetItems().Add(feature);
            }

        }

        private static PolylineType GetLayerCopperPolylineRoute(IPolyShape boardRoute)
        {
            // The polyline starts at the first segment's base point. In the loop, segments that
            // are neither Line nor Arc are skipped.
            INotClosedShape firstSegment = boardRoute.FirstSegment;

            var layerCopperPolylineRoute = new PolylineType
            {
                PolyBegin = new PolyBeginType
                {
                    X = firstSegment.BasePoint.X,
                    Y = firstSegment.BasePoint.Y
                }
            };

            foreach (var segment in boardRoute.ContourSegments)
            {
                object group = null;

                var line = segment as Line;
                if (line != null) { group = PolyStepSegmentExtensions.Parse(line); }

                var arc = segment as Arc;
                if (arc != null) { group = PolyStepCurveExtensions.Parse(arc); }

                if (group != null)
                {
                    layerCopperPolylineRoute.SafeGetPolyStepGroups().Add(group);
                }
            }

            // The whole polyline is written with one width and round ends. This is why mixed-width
            // poly shapes are split beforehand.
            layerCopperPolylineRoute.LineDescGroup = new LineDescType
            {
                LineEnd = LineEndType.Round,
                LineWidth = boardRoute.OutlineWidth
            };
            return layerCopperPolylineRoute;
        }

        /// <summary>
        /// Returns null for any simple shape other than Line, Arc or Circle.
        /// </summary>
        private static object GetLayerCopperSimpleRoute(ISimpleShape boardRoute)
        {
            object layerCopperRoute = null;

            var line = boardRoute as Line;
            if (line != null) { layerCopperRoute = LineExtensions.Parse(line); }

            var arc = boardRoute as Arc;
            if (arc != null) { layerCopperRoute = ArcExtensions.Parse(arc); }

            var circle = boardRoute as Circle;
            if (circle != null) { layerCopperRoute = ArcExtensions.Parse((Arc)circle); }

            return layerCopperRoute;
        }
    }
}
