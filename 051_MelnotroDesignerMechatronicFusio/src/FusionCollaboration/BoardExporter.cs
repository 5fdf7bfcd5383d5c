using NLog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Composition;
using Melnotro.Designer.Mechatronic.FusionAddIn.Design;
using Melnotro.Designer.Mechatronic.FusionAddIn.Enums;
using Melnotro.Designer.Mechatronic.FusionAddIn.Extensions;
using Melnotro.Designer.Mechatronic.FusionAddIn.HostLib;
using Melnotro.Designer.Mechatronic.FusionAddIn.Properties;
using Melnotro.Designer.Mechatronic.FusionAddIn.Services;
using Melnotro.Designer.Mechatronic.FusionAddIn.Serialization;
using Melnotro.Designer.Mechatronic.Contracts.Settings.Caching;
using Melnotro.Designer.Mechatronic.Contracts.Design.Board;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using LinearAlgebra.Matricies;
using Melnotro.Designer.Mechatronic.Core.Utils;

namespace Melnotro.Designer.Mechatronic.FusionAddIn.FusionCollaboration
{
    public class BoardExporter
    {
		/// <summary>
		/// GetComponentShape puts half of this size on each side of the origin, so the placeholder
		/// square spans -8000 to 8000 on X and Y.
		/// </summary>
		private const int FallbackComponentShapeSize = 16000;
        private readonly IBoardGeometryService boardGeometryService;
        private readonly ServerSettingsLazyCache serverSettingsCache;
        /// <summary>
        /// Three services are resolved from the composition container and two are injected
        /// directly; all are kept for the instance methods, while the static helpers log through
        /// MechatronicAddIn.ErrorHandlingService instead.
        /// </summary>
        public BoardExporter(IComponentCompositionService compositionService, IErrorHandlingService errorHandlingService, IBoardGeometryService boardGeometryService, ServerSettingsLazyCache serverSettingsCache)
        {
            measurementUnitsService = compositionService.Resolve<IMeasurementUnitsService>();
            designChangesPolicy = compositionService.Resolve<IDesignChangesPolicy>();
            documentService = compositionService.Resolve<IDocumentService>();
            this.boardGeometryService = boardGeometryService;
            this.serverSettingsCache = serverSettingsCache;
            errorService = errorHandlingService;
        }

        /// <summary>
        /// Used by the instance methods for warnings and errors, including the raw Logger for
        /// messages that are not localized.
        /// </summary>
        private IErrorHandlingService errorService;
        private IMeasurementUnitsService measurementUnitsService;
        private IDesignChangesPolicy designChangesPolicy;
        private IDocumentService documentService;

        /// <summary>
        /// Formats the localized splines-not-supported message with the object's display text and
        /// logs it as a system warning, without stopping the export.
        /// </summary>
        public static void LogWarning_SplinesAreNotSupportedForObject(string objectName)
        {
            MechatronicAddIn.ErrorHandlingService.LogWarning(string.Format(LocalizedStrings.MessageSplinesAreNotSupported0, objectName), LogEntry.LogType.System); 
        }

        /// <summary>
        /// Builds one BoardArea per area extrude feature of the board. Each area gets its flags and
        /// placement from GetBoardAreaFromExtrudeFeature and its outline from the feature's outer
        /// profile after CreateValidProfile. Features whose profile cannot be read are logged and
        /// skipped, so the list can be shorter than the feature set, and it is empty when
        /// GetAllBoardAreaFeatures returns null.
        /// </summary>
        public static List<BoardArea> GetAreas(FusionComponent boardComponent, bool includePotential = false, bool showErrors = false)
        {
            var areas = new List<BoardArea>();

            var boardExtrude = boardComponent.GetBoard();
            var extrudes = boardComponent.GetAllBoardAreaFeatures();

            if (extrudes != null)
                foreach (var extrudeFeatureObject in extrudes)
                {
                    // Only the presence of the attribute is tested here, so any non-empty value
                    // counts. GetBoardAreaFromExtrudeFeature sets the RestrictsCopper flag only
                    // for the exact value "1".
                    var restrictsCopper = !string.IsNullOrEmpty(extrudeFeatureObject.GetAttributeValue(AttributesHelper.MelnotroAttributesGroupName, "RestrictsCopper"));

                    //do not process extrude feature that is not RestrictsCopper if not includePotential
                    if (!includePotential && !restrictsCopper)
                    {
                        continue;
                    }

                    var area = GetBoardAreaFromExtrudeFeature(boardExtrude, extrudeFeatureObject);
                    IList<GeometricShape> profileGeometricShapes = new List<GeometricShape>();
                    var errorMessage = string.Empty;
                    // Only the outer profile is requested, so holes inside an area sketch do not
                    // become part of the area shape.
                    if (!extrudeFeatureObject.GetProfile(ref profileGeometricShapes, ref errorMessage, useOnlyOuterProfile: true, addCoordinatesMultiplier: true))
                    {
                        MechatronicAddIn.ErrorHandlingService.LogWarning(errorMessage, LogEntry.LogType.System);
                        continue;
                    }
                    bool isFailed, isAdded;
                    // isAdded is not used here. isFailed means some profile shapes could not be
                    // joined into the chain; the area is still added with the shapes that were
                    // joined.
                    var correctedProfile = CreateValidProfile(profileGeometricShapes, out isAdded, out isFailed);

                    if (isFailed)
                        MechatronicAddIn.ErrorHandlingService.LogWarning(string.Format(LocalizedStrings.MessageNotSupportedMultipleSketchesForArea, extrudeFeatureObject.Name), LogEntry.LogType.System);
                    var complexInput = new ComplexShape { Shapes = correctedProfile.ToArray() };

                    area.Shape = complexInput;


                    // The spline check runs on the corrected shape, so a spline that was left out
                    // of the chain does not trigger this warning.
                    if (showErrors && complexInput.HasSpline())
                    {
                        LogWarning_SplinesAreNotSupportedForObject(string.Format(LocalizedStrings.BoardArea0, area.Designator));
                    }
                    areas.Add(area);
                }

            return areas;
        }

        /// <summary>
        /// Tags every component that has no type attribute in the Melnotro group with the value
        /// "Component". Components that already carry any type value are left unchanged.
        /// </summary>
        public static void SetAttributeAllComponents(FusionDesignDocument designDoc)
        {
            // The anonymous pair keeps each component with its attribute value, so the filter can
            // test the value and still return the component itself.
            var components = designDoc.GetComponents().
                Select(component => new { component, type = AttributesHelper.GetAttributeValue(component, AttributesHelper.MelnotroAttributesGroupName, AttributesHelper.ComponentParameterType) })
                .Where(a => string.IsNullOrEmpty(a.type)).Select(a => a.component).ToList();
            foreach (var component in components)
            {
                AttributesHelper.SetAttribute(component, AttributesHelper.MelnotroAttributesGroupName, AttributesHelper.ComponentParameterType, "Component");
            }
        }

        /// <summary>
        /// Reads the area's restriction flags, comment, unique id and designator from the feature's
        /// attributes, then decides Top, Bottom or Both by comparing the Z extents of the area's
        /// bounding box with those of the board extrude.
        /// </summary>
        public static BoardArea GetBoardAreaFromExtrudeFeature(ExtrudeFeatureObject boardExtrude, ExtrudeFeatureObject feature)
        {
            var area = new BoardArea();
            var attributes = feature.GetAttributesCollection();
            // Each flag is true only when its attribute is exactly "1"; a missing attribute, "0"
            // or "true" all give false.
            area.RestrictsCopper = attributes.GetAttributeValue(AttributesHelper.MelnotroAttributesGroupName, "RestrictsCopper") == "1";
            area.RestrictsSMDPad = attributes.GetAttributeValue(AttributesHelper.MelnotroAttributesGroupName, "RestrictsSMDPad") == "1";
            area.RestrictsTHPad = attributes.GetAttributeValue(AttributesHelper.MelnotroAttributesGroupName, "RestrictsTHPad") == "1";
            area.RestrictsTrack = attributes.GetAttributeValue(AttributesHelper.MelnotroAttributesGroupName, "RestrictsTrack") == "1";
            area.RestrictsVia = attributes.GetAttributeValue(AttributesHelper.MelnotroAttributesGroupName, "RestrictsVia") == "1";
            area.Comment = attributes.GetAttributeValue(AttributesHelper.MelnotroAttributesGroupName, "Comment");
            area.UniqueID = attributes.GetAttributeValue(AttributesHelper.MelnotroAttributesGroupName, "Uid");
            area.Designator = attributes.GetAttributeValue(AttributesHelper.MelnotroAttributesGroupName, AttributesHelper.FeatureParameterDesignator);

            // Without a board bounding box the area is returned with its flags only and Placement
            // keeps its default value.
            if (boardExtrude.BoundingBox == null)
                return area;

            var boardTop = boardExtrude.BoundingBox.MaxPoint.Z;
            var boardBottom = boardExtrude.BoundingBox.MinPoint.Z;
            // The Z values are ordered so that top is at least bottom; the comparisons below
            // depend on this ordering whatever the sign of the body's extents.
            if (boardTop < boardBottom)
                MathUtilities.Swap(ref boardTop, ref boardBottom);

            var areaTop = feature.BoundingBox.MaxPoint.Z;
            var areaBottom = feature.BoundingBox.MinPoint.Z;
            if (areaTop < areaBottom)
                MathUtilities.Swap(ref areaTop, ref areaBottom);

            // AreClose with a tolerance of 20 treats faces within that distance as level with the
            // board faces. For example, with board faces at 0 and 1600, an area top of 1610 is
            // close to the board top, while 1700 is not close and lies above it.
            var topIsClose = MathUtilities.AreClose(areaTop, boardTop, 20);
            var bottomIsClose = MathUtilities.AreClose(areaBottom, boardBottom, 20);
            var isAboveBoard = !topIsClose && areaTop > boardTop;
            var isBelowBoard = !bottomIsClose && areaBottom < boardBottom;

            // An area that reaches past both board faces by more than the tolerance is placed on
            // both sides.
            if (isBelowBoard && isAboveBoard)
            {
                area.Placement = BoardComponentPlacement.Both;
            }
            else
            {
                bool isOnBottom;
                // When the area reaches past exactly one board face it is placed on that side:
                // below gives Bottom, above gives Top.
                if (isAboveBoard || isBelowBoard)
                    isOnBottom = isBelowBoard;
                else
                    isOnBottom = MathUtilities.AreClose(areaTop, areaTop, 20) ? bottomIsClose : topIsClose;

                area.Placement = isOnBottom ? BoardComponentPlacement.Bottom : BoardComponentPlacement.Top;
            }

            return area;
        }

        /// <summary>
        /// Returns null when the document has no board component, which callers can tell apart from
        /// an empty list meaning a board with no areas.
        /// </summary>
        internal static IEnumerable<BoardArea> CollectBoardAreas(FusionDesignDocument designDoc, bool includePotential = false, bool showErrors = false)
        {

            var boardComponent = DocumentService.FindBoardComponent(designDoc);

            if (boardComponent == null)
                return null;

            return GetAreas(boardComponent, includePotential, showErrors);
        }

        #region board holes processing
        /// <summary>
        /// Every hole feature becomes a round hole whose Size is the diameter on both axes, at the
        /// feature's location with zero rotation.
        /// </summary>
        private static BoardHole CreateHoleFromHoleFeature(HoleFeatureObject holeFeature)
        {
            var hole = new BoardHole
            {
                HoleType = HoleType.Round,
                Diameter = holeFeature.Diameter,
                Size = new BoardPoint(holeFeature.Diameter, holeFeature.Diameter)
            };
            hole.Location = holeFeature.Location;
            hole.Rotation = 0;

            // SetHoleByFeature runs after these defaults, so any values it assigns to the hole
            // take precedence over them.
            holeFeature.SetHoleByFeature(hole);

            return hole;
        }

        /// <summary>
        /// Returns the SHA-256 digest of the whole file as an uppercase hex string without
        /// separators, or an empty string when the file does not exist. The file is read fully into
        /// memory before hashing.
        /// </summary>
        private static string GetModelHash(string path)
        {
            if (!File.Exists(path))
            {
                return string.Empty;
            }

            using (var sha = SHA256.Create())
            {
                byte[] hashBytes = sha.ComputeHash(File.ReadAllBytes(path));
                // BitConverter produces pairs such as "0A-1B"; removing the dashes gives "0A1B".
                return BitConverter.ToString(hashBytes).Replace("-", string.Empty);
            }
        }

        #endregion

        #region Profile validation
        /// <summary>
        /// Turns the raw shapes of a sketch profile into one ordered chain. First it merges
        /// touching polylines, then PostprocessProfile orders all shapes end to end, and finally
        /// the loop is closed. addedClosedLine is set when a closing segment had to be appended.
        /// isFailed is set when some shapes could not be attached to the chain. The shapes passed
        /// in may be reversed or have their points changed in place.
        /// </summary>
        public static IList<GeometricShape> CreateValidProfile(IList<GeometricShape> rawShapes, out bool addedClosedLine, out bool isFailed)
        {
            addedClosedLine = false;
            // Polylines are merged among themselves first; arcs, circles and other shapes go
            // straight to the list that PostprocessProfile orders.
            var polylineShapes = rawShapes.Where(s => s.ShapeType == GeometricShapeType.Polyline).OfType<PolylineShape>().ToList();
            var allOtherShapes = rawShapes.Except(polylineShapes).ToList();

            var plinePoints = new List<BoardPoint>();
            var initialCount = polylineShapes.Count;

            // Each pass of this loop starts a new chain from the first remaining polyline and
            // grows it until no remaining polyline touches either end of it.
            while (polylineShapes.Any())
            {
                plinePoints.AddRange(polylineShapes.First().Points);
                polylineShapes.RemoveAt(0);
                if (plinePoints.Any())
                {
                    // initialCount bounds the joins, because each successful join removes one
                    // polyline and there can never be more joins than polylines.
                    for (int i = 0; i < initialCount; i++)
                    {
                        // A polyline touching the chain's last point is preferred. Only when none
                        // exists is the chain's first point tried, and then the chain is reversed
                        // so that its first point becomes its last and the same append below works
                        // for both cases.
                        var next = polylineShapes.Find(p => plinePoints.Last().IsCloseTo(p.GetStartPoint()) || plinePoints.Last().IsCloseTo(p.GetEndPoint()));
                        if (next == null)
                        {
                            next = polylineShapes.Find(p => plinePoints.First().IsCloseTo(p.GetEndPoint()) || plinePoints.First().IsCloseTo(p.GetStartPoint()));
                            if (next != null)
                            {
                                plinePoints.Reverse();
                            }
                        }
                        // No polyline touches either end, so this chain is finished. It is stored
                        // as one polyline and the outer loop starts the next chain from whatever
                        // polylines remain.
                        if (next == null)
                        {
                            var shape = new PolylineShape() { Points = plinePoints.ToArray() };

                            allOtherShapes.Add(shape);

                            plinePoints.Clear();
                            break;
                        }
                        // Appends whichever end of the joined polyline does not touch the chain.
                        // For example, a chain ending at (5,0) joined with a polyline from (5,0)
                        // to (5,5) gains (5,5).
                        plinePoints.Add(plinePoints.Last().IsCloseTo(next.GetStartPoint()) ? next.GetEndPoint() : next.GetStartPoint());
                        polylineShapes.Remove(next);
                    }
                }
            }

            // A chain that ended because the polylines ran out never reaches the break above, so
            // it is flushed here.
            if (plinePoints.Any())
            {
                var shape = new PolylineShape { Points = plinePoints.ToArray() };

                allOtherShapes.Add(shape);

                plinePoints.Clear();

            }

            // allOtherShapes is passed by reference and consumed by PostprocessProfile, so
            // anything still left in it afterwards could not be placed in the chain.
            var postProcessedProfile = PostprocessProfile(allOtherShapes);

            if (postProcessedProfile.Any())
            {
                // The ends already meet within tolerance; the branches below move one end point
                // onto the other so the loop closes exactly instead of leaving a tiny gap.
                if (postProcessedProfile.Last().GetEndPoint().IsCloseTo(postProcessedProfile.First().GetStartPoint()))
                {
                    if (postProcessedProfile.Last() is PolylineShape lastPolylin)
                    {
                        // The last polyline's final point is moved onto the start point of the
                        // first shape.
                        lastPolylin.Points[lastPolylin.Points.Length - 1] = postProcessedProfile.First().GetStartPoint();
                    }
                    else if (postProcessedProfile.First() is PolylineShape firstPolyline)
                    {
                        // The last shape is not a polyline, so the first polyline's opening point
                        // is moved onto the end of the last shape instead.
                        firstPolyline.Points[0] = postProcessedProfile.Last().GetEndPoint();
                    }
                    else if (postProcessedProfile.Last() is CircleShape)
                    {

                    }
                    else if (postProcessedProfile.Last() is ArcShape lastArc)
                    {
                        // For a closing arc, a new arc is built from the old arc's start to the
                        // first shape's start, keeping its radius and direction. The large-arc
                        // flag is recomputed from the new end points, so the replaced arc ends
                        // exactly where the profile begins.
                        var firstPoint = postProcessedProfile.First().GetStartPoint();
                        var lastPoint = lastArc.GetStartPoint();
                        var isLargeArc = ArcUtils.GetIsLargeArc(lastPoint, firstPoint, lastArc.Center, lastArc.Clockwise);
                        var doubleArc = new DoubleArc(lastPoint,
                            firstPoint, lastArc.Radius, isLargeArc,
                            lastArc.Clockwise);

                        var newArcShape = doubleArc.ToArcShape();
                        postProcessedProfile.RemoveAt(postProcessedProfile.Count - 1);
                        postProcessedProfile.Add(newArcShape);
                    }
                }
                else
                {
                    // The ends do not meet, so a straight two-point segment from the last end to
                    // the first start closes the profile; callers use addedClosedLine to warn
                    // about an open sketch.
                    addedClosedLine = true;
                    postProcessedProfile.Add(new PolylineShape { Points = new[] { postProcessedProfile.Last().GetEndPoint(), postProcessedProfile.First().GetStartPoint() } });
                }

            }

            // Set after PostprocessProfile has removed every shape it used, so true means at least
            // one shape was left outside the returned chain.
            isFailed = allOtherShapes.Any();

            return postProcessedProfile;
        }

        /// <summary>
        /// Greedily orders shapes into a single chain starting with the first one. At each step it
        /// attaches a shape that starts at the chain's end, or else one that ends there, reversing
        /// it. If neither exists, it tries to attach part of a polyline that passes through either
        /// end of the chain. Used shapes are removed from geometricShapes, and the loop stops at
        /// the first step where nothing can be attached.
        /// </summary>
        private static List<GeometricShape> PostprocessProfile(List<GeometricShape> geometricShapes)
        {
            var correctedShapes = new List<GeometricShape>();
            if (!geometricShapes.Any())
            {
                return correctedShapes;
            }

            // The first input shape fixes the starting point and direction of the chain.
            correctedShapes.Add(geometricShapes.First());
            geometricShapes.RemoveAt(0);

            while (geometricShapes.Count > 0)
            {
                var lastPt = correctedShapes.Last().GetEndPoint();
                // Shapes are matched with a tolerance of 20 between the chain's end point and the
                // candidate's start or end.
                var closestShape = geometricShapes.Find(s => MathUtilities.AreClose(lastPt, s.GetStartPoint(), 20));
                if (closestShape == null)
                {
                    closestShape = geometricShapes.Find(s => MathUtilities.AreClose(lastPt, s.GetEndPoint(), 20));
                    if (closestShape != null)
                    {
                        // The match found by its end point is reversed in place so that its start
                        // now meets the chain's end.
                        closestShape.Reverse();
                    }
                }

                if (closestShape != null)
                {
                    correctedShapes.Add(closestShape);
                    geometricShapes.Remove(closestShape);
                }
                else
                {
                    // No shape touches the chain's end, so polylines that pass through the chain's
                    // last or first point somewhere along their length are searched instead.
                    var firstPt = correctedShapes.First().GetStartPoint();
                    bool removedSomething = false;

                    //let's try to find a polyline shape that contains lastPt or firstPt inside
                    foreach (var shape in geometricShapes)
                    {
                        if (shape is PolylineShape polyLine)
                        {
                            bool ptStartFrom = false;
                            // The last point is tried first; ptStartFrom records that the match
                            // was found with the chain's first point, so the trimmed piece must go
                            // in front of the chain.
                            int n = FindIndex(polyLine, lastPt);
                            if (n < 0)
                            {
                                n = FindIndex(polyLine, firstPt);
                                ptStartFrom = true;
                            }

                            // A match at index 0 is not used here, since a polyline starting
                            // exactly at a chain end would normally have been joined by the
                            // end-point search above.
                            if (n > 0)
                            {
                                // The longer side of the polyline beyond the matched point is
                                // kept. For example, with 5 points and n = 1, 4 > 1, so points 1
                                // to 4 are kept; with n = 3, 2 > 3 fails, so points 0 to 3 are
                                // kept.
                                if (polyLine.Points.Length - n > n)
                                {
                                    // The kept piece starts at the matched point. It already runs
                                    // away from the chain's last point; when it hangs off the
                                    // first point it is reversed so it ends there instead.
                                    polyLine.Points = polyLine.Points.Skip(n).ToArray();
                                    if (ptStartFrom)
                                    {
                                        polyLine.Reverse();
                                    }
                                }
                                else
                                {
                                    // The kept piece ends at the matched point. That suits a piece
                                    // placed before the first point, and it is reversed when it
                                    // must start from the last point.
                                    polyLine.Points = polyLine.Points.Take(n + 1).ToArray();
                                    if (!ptStartFrom)
                                    {
                                        polyLine.Reverse();
                                    }
                                }

                                if (ptStartFrom)
                                {
                                    correctedShapes.Insert(0, polyLine);
                                }
                                else
                                {
                                    correctedShapes.Add(polyLine);
                                }
                                geometricShapes.Remove(polyLine);
                                removedSomething = true;
                                break;
                            }


                        }
                    }

                    // Neither ordinary matching nor polyline trimming attached anything, so
                    // further passes would find nothing; the unused shapes stay in geometricShapes
                    // for the caller to detect.
                    if (!removedSomething)
                    {
                        break;
                    }
                }
            }

            return correctedShapes;
        }


        /// <summary>
        /// Returns the index of the first point of the polyline that IsCloseTo the given point, or
        /// -1 when there is none.
        /// </summary>
        private static int FindIndex(PolylineShape pl, BoardPoint point)
        {
            int index = -1;
            for (int i = 0; i < pl.Points.Length; i++)
            {
                if (pl.Points[i].IsCloseTo(point))
                {
                    index = i;
                    break;
                }

                if (index > 0)
                    break;
            }

            return index;
        }
        #endregion

        /// <summary>
        /// Derives the Z range passed to the board geometry service from the board's layer stack
        /// and its first NewBody extrude. A missing layer counts as thickness 0 and a missing
        /// extrude as distance 0.
        /// </summary>
        private static BoardZRange GetComponentZRange(FusionComponent boardComponent)
        {
            var layers = DecalRecordsManager.ExtractLayersInfoFromBoard(boardComponent);
            var extrudes = boardComponent.GetExtrudeFeatures(FusionFeatureOperation.NewBody);
            var boardZMax = extrudes?.FirstOrDefault()?.ExtentDistance ?? default;
            var topSolderLayer = layers.FirstOrDefault(layer =>
                    layer.PlatformLayerID == BoardCopperLayer.BottomSolderLayerId)
                ?.Thickness;
            var bottomSolderLayer = layers.FirstOrDefault(layer =>
                    layer.PlatformLayerID == BoardCopperLayer.TopSolderLayerId)
                ?.Thickness;
            // zMin is the extrude distance minus one layer's thickness and zMax is the other
            // layer's thickness. For example, distance 1600 with thicknesses 20 and 30 gives a
            // range from 1580 to 30.
            var zMin = boardZMax - bottomSolderLayer.GetValueOrDefault();
            var zMax = topSolderLayer.GetValueOrDefault();

            return new BoardZRange(zMin, zMax);
        }

        /// <summary>
        /// Collects component types for the board's components and for the enclosure models.
        /// Returns null when the document has no board component. Both sources go through
        /// MakeComponentTypes with the same Z range, and the result lists the board components'
        /// types first, then the enclosure types.
        /// </summary>
        public IEnumerable<BoardComponentType> CollectBoardComponentsFromAssembly(FusionDesignDocument designDoc,
            bool showErrors)
        {
            var boardComponent = DocumentService.FindBoardComponent(designDoc);
            if (boardComponent == null)
                return null;

            var boardZRange = GetComponentZRange(boardComponent);
            var components = new List<BoardComponentType>();
			// Runs before the components are collected, so by then every component carries a type
			// attribute.
			SetAttributeAllComponents(designDoc);

            // A corrupted storage only produces a warning; collection continues with whatever the
            // storage could provide.
            var serializedComponents = new SerializedComponentsStorage(designDoc, errorService);
            if (serializedComponents.IsStorageCorrupted)
                errorService.LogWarning(Melnotro.Designer.Mechatronic.Plugin.Common.Properties.LocalizedStrings.Warning_unable_read_hidden_components);

            var notProcessedComponents = designDoc.CollectComponents(serializedComponents);

            var makeComponentTypes = MakeComponentTypes(designDoc, notProcessedComponents, boardZRange);
            components.AddRange(makeComponentTypes);

            var enclosures = new List<IFusionComponentProxy>();

            // Enclosure models without a resolved component are skipped; the others are wrapped in
            // simple proxies so they can go through the same type-building path as board
            // components.
            documentService.EnclosureModels
                .Where(e => e.Component != null)
                .ToList()
                .ForEach(x => enclosures.Add(new SimpleFusionComponentProxy((FusionComponent)x.Component)));

            var makeEnclosuresAsComponentTypes = MakeComponentTypes(designDoc, enclosures, boardZRange);
            components.AddRange(makeEnclosuresAsComponentTypes);

            return components;
        }

        /// <summary>
        /// Makes a display name for a referenced component. When the name has both a 'v' and a ':'
        /// after its start, the text from the last 'v' up to the last ':' is removed. Then ':'
        /// becomes '_' and other invalid file-name or path characters are dropped. For example,
        /// "Part v3:1" becomes "Part :1" and then "Part _1".
        /// </summary>
        private static string GetValidDisplayName(string illegal)
        {

            int idx = illegal.LastIndexOf(":", StringComparison.Ordinal);
            int vIdx = illegal.LastIndexOf("v", StringComparison.Ordinal);
            if (vIdx > 0 && idx > 0)
                illegal = illegal.Remove(vIdx, idx - vIdx);

            // This builds the same character set as GetValidName; when it includes ':', as on
            // Windows, colons are kept as '_' instead of being deleted by the loop below.
            var invalidChars = new string(Path.GetInvalidFileNameChars()) + new string(Path.GetInvalidPathChars());
            if (invalidChars.Contains(":"))
                illegal = illegal.Replace(':', '_');

            foreach (var c in invalidChars)
            {
                illegal = illegal.Replace(c.ToString(), "");
            }
            return illegal;
        }

        /// <summary>
        /// Returns the first path in the folder that does not exist yet: "name.stp", then
        /// "name1.stp", "name2.stp" and so on. A later file created at the same name between this
        /// check and the export is not detected here.
        /// </summary>
        private static string CorrectedPath(string importedComponentsFolderPath, string correctedName)
        {
            int i = 1;
            string path = importedComponentsFolderPath + "\\" + correctedName + ".stp";
            while (File.Exists(path))
            {
                path = importedComponentsFolderPath + $"\\{correctedName}" + $"{i}" + ".stp";
                ++i;
            }

            return path;
        }

        /// <summary>
        /// Makes a file-name-safe part name: ':' becomes '_' when colons are invalid, and every
        /// other invalid file-name or path character is removed. For example, "Bracket:1" becomes
        /// "Bracket_1" and "a/b" becomes "ab".
        /// </summary>
        private static string GetValidName(string illegal)
        {
            var invalidChars = new string(Path.GetInvalidFileNameChars()) + new string(Path.GetInvalidPathChars());
            if (invalidChars.Contains(":"))
                illegal = illegal.Replace(':', '_');

            foreach (var c in invalidChars)
            {
                illegal = illegal.Replace(c.ToString(), "");
            }
            return illegal;
        }

        /// <summary>
        /// Splits the components by their stored type id. Components without one are exported to a
        /// STEP file and each becomes its own type, named by its part name. Components with an id
        /// are grouped, and each group becomes one type built from its first member with every
        /// member appended as an instance. A failure to append an instance is logged and the type
        /// is still returned.
        /// </summary>
        private IEnumerable<BoardComponentType> MakeComponentTypes(FusionDesignDocument designDoc, List<IFusionComponentProxy> components, BoardZRange boardZRange)
        {
            var groups = new Dictionary<string, List<IFusionComponentProxy>>();
            var exportedComponents = new Dictionary<string, string>();
            var res = new List<Contracts.BoardComponentType>();
            foreach (var component in components)
            {
                var componentTypeId = AttributesHelper.GetAttributeValue(component, AttributesHelper.MelnotroComponentAttributesGroupName, AttributesHelper.ComponentTypeParameterId);
                // No type id means the component was never typed, so its geometry is exported as a
                // model file and its identity attributes are refreshed below.
                if (string.IsNullOrEmpty(componentTypeId))
                {
                    var component_ = component.Instance;
                    var partName = GetValidName(component_.Name);
                    var displayName = component_.IsReference ? GetValidDisplayName(component_.Name) : partName;
                    // Exported files go to a folder named after the design inside the system temp
                    // folder; the folder is created when needed, and the component is skipped if
                    // the folder still does not exist.
                    var tempDirectory = System.IO.Path.Combine(Path.GetTempPath(), designDoc.Name);
                    if (System.IO.Directory.CreateDirectory(tempDirectory).Exists)
                    {
                        // The "hash" is the component id joined with its revision id, not a digest
                        // of the file, so it changes whenever the component gets a new revision.
                        var hash = component_.Id + component_.RevisionId;
                        // The name, designator, hash and part-name attributes are rewritten only
                        // when the stored hash differs, so an unchanged revision keeps any
                        // designator edited since the last export.
                        if (hash != AttributesHelper.GetAttributeValue(component_, AttributesHelper.MelnotroComponentAttributesGroupName, AttributesHelper.ComponentTypeParameterFileHash))
                        {
                            AttributesHelper.SetAttribute(component_, AttributesHelper.MelnotroComponentAttributesGroupName, AttributesHelper.ComponentTypeParameterDisplayName, displayName);
                            AttributesHelper.SetAttribute(component_, AttributesHelper.MelnotroAttributesGroupName, AttributesHelper.ComponentParameterDesignator, displayName);
                            AttributesHelper.SetAttribute(component_, AttributesHelper.MelnotroComponentAttributesGroupName, AttributesHelper.ComponentTypeParameterFileHash, hash);
                            AttributesHelper.SetAttribute(component_, AttributesHelper.MelnotroComponentAttributesGroupName, AttributesHelper.ComponentTypeParameterPartName, partName);
                        }

                        string path;
                        // Components with the same id and revision share one exported file within
                        // this call, so repeated instances are exported only once.
                        if (exportedComponents.ContainsKey(hash))
                            path = exportedComponents[hash];
                        else
                        {
                            path = CorrectedPath(tempDirectory, partName);
                            // CreateFileComponent returns the path actually written; null means
                            // the export failed and the component is left out of the result.
                            path = designDoc.CreateFileComponent(component_, path);
                            if (path == null)
                                continue;
                            exportedComponents.Add(hash, path);
                        }

                        // BodyShape is the placeholder square from GetComponentShape; the actual
                        // geometry reaches the server through the exported file referenced by
                        // ModelData.
                        var componentType = new Contracts.BoardComponentType
                        {
                            Id = partName,
                            BodyShape = GetComponentShape(component),
                            Properties = GetComponentTypeProperties(component)
                        };
                        componentType.BodyShape.ModelData =
                            new Board3dBodyModelData
                            {
                                ModelDisplayName = displayName,
                                ModelPartName = partName,
                                ModelIdOnServer = null,
                                ModelFileHash = hash,
                                ModelFileExtension = ".stp",
                                ModelFilePath = path
                            };
                        try
                        {
                            // A component whose path equals the first path entry of an enclosure
                            // model is treated as an enclosure part, which changes its designator,
                            // id and transform in AppendComponentToType.
                            var enclosure =
                                documentService.EnclosureModels.FirstOrDefault(x =>
                                    x.PathToComponent.FirstOrDefault() == component_.GetPath());

                            AppendComponentToType(component, boardZRange, ref componentType, enclosure);
                        }
                        catch (Exception ex)
                        {
                            this.errorService.LogError($"Failed to add component occurence to {componentType.Id} " +
                                                       $"cause: {ex.Message}", null, LogEntry.LogType.System, LogEntry.Status.Unfinished, null);
                        }
                        res.Add(componentType);
                    }
                }
                else
                {
                    // Typed components are only collected here; their types are built after the
                    // loop, once every member of each id is known.
                    if (!groups.ContainsKey(componentTypeId))
                    {
                        groups[componentTypeId] = new List<IFusionComponentProxy>();
                    }

                    groups[componentTypeId].Add(component);
                }
            }

            foreach (var groupByTypeId in groups)
            {
                var first = groupByTypeId.Value.First();
                // The group's first component alone supplies the type's shape, properties, guids
                // and model data; the other members add only instances.
                var componentType = MakeComponentType(first);
                foreach (var component in groupByTypeId.Value)
                {
                    try
                    {
                        AppendComponentToType(component, boardZRange, ref componentType);
                    }
                    catch (Exception ex)
                    {
                        this.errorService.LogError($"Failed to add component occurance to {componentType.Id} " +
                                               $"cause: {ex.Message}", null, LogEntry.LogType.System, LogEntry.Status.Unfinished, null);
                    }
                }
                res.Add(componentType);
            }
            return res;
        }

        /// <summary>
        /// Builds a type from the attributes of one typed component: id, item and revision guids,
        /// properties, model data and, when component recognition is enabled, the company component
        /// id. ModelFilePath stays empty because no file is exported on this path.
        /// </summary>
        private Contracts.BoardComponentType MakeComponentType(IFusionComponentProxy compInstance)
        {
            var type = new Contracts.BoardComponentType
            {
                BodyShape = GetComponentShape(compInstance),
                Id = AttributesHelper.GetAttributeValue(compInstance, AttributesHelper.MelnotroComponentAttributesGroupName, AttributesHelper.ComponentTypeParameterId),
                Properties = GetComponentTypeProperties(compInstance),
                ItemGuid = AttributesHelper.GetAttributeValue(compInstance, AttributesHelper.MelnotroComponentAttributesGroupName, AttributesHelper.ComponentTypeParameterItemGuid),
                RevisionGuid = AttributesHelper.GetAttributeValue(compInstance, AttributesHelper.MelnotroComponentAttributesGroupName, AttributesHelper.ComponentTypeParameterRevisionGuid)
            };
            // The company id comes from the property whose name matches the configured name,
            // ignoring case; when no property matches, CompanyComponentId is left unset.
            if (serverSettingsCache.EnableComponentsRecognition)
            {
                var companyComponentIdProperty = type.Properties.FirstOrDefault(tuple => tuple.Item1.Equals(serverSettingsCache.ECompanyComponentId, StringComparison.OrdinalIgnoreCase));
                if (companyComponentIdProperty != null)
                {
                    type.CompanyComponentId = companyComponentIdProperty.Item2;
                }
            }

            // Controls whether ModelPartName is filled at the end; it becomes false only when the
            // part-name attribute is missing and the body is hidden.
            var additionThreeDbodyProperty = true;

            var partNameValue = AttributesHelper.GetAttributeValue(compInstance, AttributesHelper.MelnotroComponentAttributesGroupName, AttributesHelper.ComponentTypeParameterPartName);
            // The display name falls back from the part-name attribute to the type-id attribute
            // and then to type.Id.
            if (partNameValue == null)
            {
                // IsHidden is true when the proxy has no instance, see GetComponentShape.
                if (type.BodyShape.IsHidden)
                {
                    additionThreeDbodyProperty = false;
                }
                partNameValue = AttributesHelper.GetAttributeValue(compInstance, AttributesHelper.MelnotroComponentAttributesGroupName, AttributesHelper.ComponentTypeParameterId);
                if (partNameValue == null)
                {
                    partNameValue = type.Id;
                }
            }

            var fileHashValue = AttributesHelper.GetAttributeValue(compInstance, AttributesHelper.MelnotroComponentAttributesGroupName, AttributesHelper.ComponentTypeParameterFileHash);
            {
                type.BodyShape.ModelData =
                    new Board3dBodyModelData
                    {
                        ModelDisplayName = partNameValue,
                        ModelIdOnServer = AttributesHelper.GetAttributeValue(compInstance, AttributesHelper.MelnotroComponentAttributesGroupName, AttributesHelper.ComponentTypeParameterIdOnServer),
                        ModelFileHash = fileHashValue,
                        ModelFileExtension = AttributesHelper.GetAttributeValue(compInstance, AttributesHelper.MelnotroComponentAttributesGroupName, AttributesHelper.ComponentTypeParameterExtension),
                        ModelFilePath = string.Empty,
                    };
            }

            if (additionThreeDbodyProperty)
                type.BodyShape.ModelData.ModelPartName = partNameValue;

            return type;
        }

        /// <summary>
        /// Returns the color of the board's first NewBody extrude, converted by
        /// ColorUtils.GetColorAdFormat, or null when there is no board component or no such
        /// extrude.
        /// </summary>
        public uint? GetBoardColor(FusionDesignDocument designDoc)
        {
            var boardComponent = DocumentService.FindBoardComponent(designDoc);

            if (boardComponent == null)
                return null;

            var boardExtrude = boardComponent.GetExtrudeFeatures(FusionFeatureOperation.NewBody).FirstOrDefault();

            if (boardExtrude != null)
            {
                return (uint)ColorUtils.GetColorAdFormat(boardExtrude.GetColor());
            }

            return null;
        }

        /// <summary>
        /// Collects board holes from hole features and from extrude features returned by
        /// GetAllHoles. Any other feature type is ignored. Returns null when the document has no
        /// board component.
        /// </summary>
        public IEnumerable<BoardHole> CollectBoardHolesFromAssembly(FusionDesignDocument designDoc)
        {
            var res = new List<BoardHole>();
            var boardComponent = DocumentService.FindBoardComponent(designDoc);

            if (boardComponent == null)
                return null;
            
            // One generator serves all features of this call, and SetHole captures it together
            // with res.
            var designatorGenerator = new DesignatorGenerator();
            foreach (var feature in boardComponent.GetAllHoles())
            {
                if (feature is HoleFeatureObject holeFeature)
                {
                    var hole = CreateHoleFromHoleFeature(holeFeature);
                    SetHole(feature, hole);
                }
                else if (feature is ExtrudeFeatureObject extrudeFeature)
                {
                    // CreateHoleFromExtrudeFeature returns null when the profile cannot be read,
                    // and SetHole then skips that feature.
                    var hole = CreateHoleFromExtrudeFeature(extrudeFeature);
                    SetHole(feature, hole);
                }
            }

            return res;

            // Fills in the hole's designator, associated component, unique id, original designator
            // and plating flag from the feature's attributes, then adds it to res. A null hole
            // adds nothing.
            void SetHole(FusionFeatureObject fusionFeature, BoardHole hole)
            {
                if (hole != null)
                {
                    var designator = fusionFeature.GetAttributeValue(AttributesHelper.MelnotroAttributesGroupName,
                        AttributesHelper.FeatureParameterDesignator);
                    // A missing designator is generated from "Free-" and the feature name and
                    // written back as both the designator and the original designator, so later
                    // exports read the stored value instead of generating a new one.
                    if (string.IsNullOrEmpty(designator))
                    {
                        designator = designatorGenerator.GetDesignator("Free-" + fusionFeature.Name);
                        fusionFeature.SetAttribute(AttributesHelper.MelnotroAttributesGroupName,
                            AttributesHelper.FeatureParameterDesignator, designator);
                        fusionFeature.SetAttribute(AttributesHelper.MelnotroAttributesGroupName,
                            AttributesHelper.FeatureParameterHoleOriginalDesignator, designator);
                    }

                    hole.Designator = designator;
                    var associatedDesignator = fusionFeature.GetAttributeValue(
                        AttributesHelper.MelnotroAttributesGroupName,
                        AttributesHelper.FeatureParameterAssociatedDesignator);
                    if (!string.IsNullOrEmpty(associatedDesignator))
                        hole.AssociatedComponentDesignator = associatedDesignator;

                    hole.UniqueID = fusionFeature.GetAttributeValue(AttributesHelper.MelnotroAttributesGroupName,
                        AttributesHelper.FeatureParameterHoleUniqueId);
                    hole.OriginalDesignator = fusionFeature.GetAttributeValue(
                        AttributesHelper.MelnotroAttributesGroupName,
                        AttributesHelper.FeatureParameterHoleOriginalDesignator);

                    var isPlated = fusionFeature.GetAttributeValue(
                        AttributesHelper.MelnotroAttributesGroupName,
                        AttributesHelper.FeatureParameterIsPlated);
                    // Plating is true only for a whole number other than zero: "1" or "2" gives
                    // true, while "0", an empty value or "yes" gives false.
                    var isPlatedBool = !string.IsNullOrWhiteSpace(isPlated) && int.TryParse(isPlated, out var isPlatedAsInt)
                        && isPlatedAsInt != 0;
                    hole.IsPlated = isPlatedBool;

                    res.Add(hole);
                }
            }
        }

        /// <summary>
        /// Reads the outer profile of a hole-shaped extrude, corrects it with CreateValidProfile
        /// and builds the hole from the resulting shapes. The correction flags are not checked, and
        /// a profile that cannot be read is logged and gives null.
        /// </summary>
        private BoardHole CreateHoleFromExtrudeFeature(ExtrudeFeatureObject extrudeFeature)
        {
            IList<GeometricShape> profile = new List<GeometricShape>();
            var errorMeg = string.Empty;
            if (!extrudeFeature.GetProfile(ref profile, ref errorMeg, useOnlyOuterProfile: true, addCoordinatesMultiplier: false))
            {
                errorService.LogWarning(errorMeg, LogEntry.LogType.System);
                return null;
            }

            profile = CreateValidProfile(profile, out var isAdded, out var isFailed);
            return profile.ToArray().CreateHoleFromProfile();
        }

        private IEnumerable<BoardCutout> DivideIntoSeparateFeatures(FusionDesignDocument assembly, List<BoardCutout> cutouts)
        {
            return cutouts;
        } 

        /// <summary>
        /// Collects cut extrudes that are not hole features as through cutouts or cavities, then
        /// appends the design's route tool path cutouts. Returns null when the document has no
        /// board component. Profiles that cannot be read are logged and skipped.
        /// </summary>
        public IEnumerable<BoardCutout> CollectBoardCutoutsFromAssembly(FusionDesignDocument designDoc, bool showErrors = false)
        {
            var res = new List<BoardCutout>();

            var boardComponent = DocumentService.FindBoardComponent(designDoc);
            if (boardComponent == null)
                return null;

            var designatorGenerator = new DesignatorGenerator();

            var thickness = GetBoardThickness(boardComponent);
            // Features classified as holes are left out because CollectBoardHolesFromAssembly
            // already reports them.
            var features = boardComponent.GetExtrudeFeatures(FusionFeatureOperation.Cut).Where(f => f.GetFeatureType() != BoardFeatureType.Hole).OfType<ExtrudeFeatureObject>();
            foreach (var feature in features)
            {

                IList<GeometricShape> profileInput = new List<GeometricShape>();
                var errorText = string.Empty;
                if (!feature.GetProfile(ref profileInput, ref errorText, true, false))
                {
                    errorService.LogWarning(errorText, LogEntry.LogType.System);
                    continue;
                }
                bool isFailed, isLastShapeAdded;
                var correctedProfile = CreateValidProfile(profileInput, out isLastShapeAdded, out isFailed);
                if (isFailed)
                    MechatronicAddIn.ErrorHandlingService.LogWarning(string.Format(LocalizedStrings.MessageNotSupportedMultipleSketchesForCutout, feature.Name), LogEntry.LogType.System);

                // Both flags produce warnings, but the cutout is still exported with the shapes
                // CreateValidProfile returned.
                if (isLastShapeAdded && showErrors)
                    MechatronicAddIn.ErrorHandlingService.LogWarning(string.Format(LocalizedStrings.MessageSketchForCutoutIsNotClosed0, feature.Name), LogEntry.LogType.System);

                // A profile of exactly one shape, such as a single circle, is used directly; any
                // other count, including zero, is wrapped in a ComplexShape.
                var outputShape = correctedProfile.Count != 1 ? new ComplexShape { Shapes = correctedProfile.ToArray() } : correctedProfile.First();

                var cutout = GetCutout(feature, thickness, outputShape, designatorGenerator);
                if (showErrors && ComplexShape.HasSpline(cutout.Shape))
                {
                    LogWarning_SplinesAreNotSupportedForObject(string.Format(LocalizedStrings.Cutout0, cutout.Designator));
                }

                var associatedDesignator = feature.GetAttributeValue(
                    AttributesHelper.MelnotroAttributesGroupName,
                    AttributesHelper.FeatureParameterAssociatedDesignator);
                if (!string.IsNullOrEmpty(associatedDesignator))
                    cutout.AssociatedComponentDesignator = associatedDesignator;

                res.Add(cutout);
            }

            // Route tool path cutouts are added after the feature cutouts and do not pass through
            // the spline or designator handling above.
            res.AddRange(designDoc.GetRouteToolPathCutouts());
            return res;
        }

        /// <summary>
        /// Chooses the cutout kind from the cut depth: a cut at least as deep as the board goes
        /// through it, and a shallower cut becomes a cavity. The designator is taken or generated
        /// by GetDesignator in both cases. When GetBoardThickness returned 0, every cut with a
        /// non-negative extent counts as a through cutout.
        /// </summary>
        private BoardCutout GetCutout(ExtrudeFeatureObject extrude, int boardThickness,
            GeometricShape shape, DesignatorGenerator designatorGenerator)
        {
            BoardCutout cutout;
            if (extrude.ExtentDistance >= boardThickness)
            {
                cutout = new BoardCutout() { Shape = shape, Location = new BoardPoint() };
                cutout.Designator = GetDesignator(designatorGenerator, extrude);

            }
            else
            {
                // GetCavity builds the cavity from the sketch offset and the extent; the cutout's
                // Location is not set on this path.
                cutout = GetCavity(extrude, shape);
                cutout.Designator = GetDesignator(designatorGenerator, extrude);
            }
            cutout.OriginalDesignator = extrude.GetAttributeValue(AttributesHelper.MelnotroAttributesGroupName, AttributesHelper.FeatureParameterHoleOriginalDesignator);
            cutout.UniqueID = extrude.GetAttributeValue(AttributesHelper.MelnotroAttributesGroupName, AttributesHelper.FeatureParameterHoleUniqueId);
            return cutout;
        }

        /// <summary>
        /// Returns the feature's stored designator. If none is stored, it generates one from the
        /// feature name and writes it back as both the designator and the original designator, as
        /// SetHole does for holes but without the "Free-" prefix.
        /// </summary>
        private string GetDesignator(DesignatorGenerator designatorGenerator, ExtrudeFeatureObject feature)
        {
            var designator = feature.GetAttributeValue(AttributesHelper.MelnotroAttributesGroupName,
                AttributesHelper.FeatureParameterDesignator);

            if (string.IsNullOrEmpty(designator))
            {
                designator = designatorGenerator.GetDesignator(feature.Name);
                feature.SetAttribute(AttributesHelper.MelnotroAttributesGroupName, AttributesHelper.FeatureParameterDesignator, designator);
                feature.SetAttribute(AttributesHelper.MelnotroAttributesGroupName, AttributesHelper.FeatureParameterHoleOriginalDesignator, designator);
            }

            return designator;
        }


        /// <summary>
        /// The cavity spans from the sketch plane's distance to the XY plane to that distance plus
        /// the extrude extent. For example, a sketch at 200 with an extent of 500 gives a cavity
        /// from 200 to 700.
        /// </summary>
        private BoardCavity GetCavity(ExtrudeFeatureObject extrude, GeometricShape shape)
        {
            var featureDepth = extrude.ProfileSketch.GetDistanceFromXYPlane();
            return new BoardCavity(shape, featureDepth, featureDepth + extrude.ExtentDistance);
        }

        /// <summary>
        /// The board thickness is the extent of the first NewBody extrude, or 0 when the board has
        /// none.
        /// </summary>
        private int GetBoardThickness(FusionComponent boardComponent)
        {
            var extrudes = boardComponent.GetExtrudeFeatures(FusionFeatureOperation.NewBody);
            if (!extrudes.Any())
                return 0;

            return extrudes.First().ExtentDistance;
        }

        private HashSet<string> GetAllFeatureDesignators(FusionDesignDocument doc)
        {
            return new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Returns null when there is no board component; otherwise the layer list read by
        /// DecalRecordsManager.
        /// </summary>
        public List<BoardCopperLayer> GetCopperLayersFromAssembly(FusionDesignDocument designDoc)
        {
            var boardComponent = DocumentService.FindBoardComponent(designDoc);

            if (boardComponent == null)
                return null;

            return DecalRecordsManager.ExtractLayersInfoFromBoard(boardComponent);
        }

        /// <summary>
        /// Writes the thickness and outline of the board into boardData. It returns without changes
        /// when there is no board component or no NewBody extrude. A thickness of 0 is only warned
        /// about, while a profile that fails to read leaves BoardOutline unchanged after logging.
        /// </summary>
        public void GetBoardDataFromAssembly(FusionDesignDocument designDoc, ref BoardDesignData boardData, bool showErrors = false)
        {
            var boardComponent = DocumentService.FindBoardComponent(designDoc);

            if (boardComponent == null)
                return;

            var boardExtrude = boardComponent.GetExtrudeFeatures(FusionFeatureOperation.NewBody).FirstOrDefault(); 
            if (boardExtrude == null)
                return;

            boardData.BoardThickness = boardExtrude.ExtentDistance;
            if (boardData.BoardThickness == default)
            {
                errorService.LogWarning(LocalizedStrings.WarningFailedRetrieveBoardThickness);
            }

            IList<GeometricShape> profile = new List<GeometricShape>();
            var errorString = string.Empty;
            // Unlike areas and cutouts, the full profile is read here, so inner loops are included
            // before the correction step.
            var result = boardExtrude.GetProfile(ref profile, ref errorString, useOnlyOuterProfile: false, addCoordinatesMultiplier: false);

            if(profile.Count > 1)
            {
                // Board shape may contain different board features
                profile = profile.Where(r => r.ShapeType != GeometricShapeType.ThreeDArc).ToList();
            }

            // The result is checked only after the filter above, which changes nothing when the
            // read fails, so the early return still leaves the outline untouched.
            if (!result)
            {
                errorService.LogError(LocalizedStrings.ErrorBoardOutline, null, LogEntry.LogType.System, LogEntry.Status.Unfinished, null);
                errorService.Logger.Error(errorString);
                return;
            }
            bool isLastShapeAdded, isFailed;
            // isLastShapeAdded is not reported for the board; only shapes left outside the chain
            // produce a warning.
            var correctedProfile = CreateValidProfile(profile, out isLastShapeAdded, out isFailed);
            if (isFailed)
                MechatronicAddIn.ErrorHandlingService.LogWarning(string.Format(LocalizedStrings.MessageNotSupportedMultipleSketchesForBoard, boardExtrude.Name), LogEntry.LogType.System);
            var complexInput = new ComplexShape { Shapes = correctedProfile.ToArray() };
            boardData.BoardOutline = complexInput;

            if (showErrors && complexInput.HasSpline())
            {
                LogWarning_SplinesAreNotSupportedForObject(Melnotro.Designer.Mechatronic.FusionAddIn.Properties.LocalizedStrings.BoardOutline);
            }
        }

        /// <summary>
        /// Creates one placed instance of the component, sets its transform through the board
        /// geometry service and adds it to componentType.Components. Enclosure parts take their
        /// designator and id from the enclosure body and a transform relative to the board
        /// assembly. Other components use their own designator or name and their local
        /// transformation. Any step that cannot resolve its data returns without adding an
        /// instance.
        /// </summary>
        private void AppendComponentToType(IFusionComponentProxy component, BoardZRange boardZRange, ref Contracts.BoardComponentType componentType, EnclosureBody enclosureBody = null)
        {
            using (var scopeLogger = new ScopesLogger(errorService, false))
            {
                var isEnclosurePart = enclosureBody != null;
                string designator;
                string id;
                if (isEnclosurePart)
                {
                    designator = enclosureBody.GetDesignator();
                    id = enclosureBody.GetIdentifier();
                }
                else
                {
                    designator = component.Designator;
                    if (string.IsNullOrEmpty(designator))
                        designator = component.Name;
                    // The instance id is the type id, an underscore and the designator part
                    // extracted from the reference, so ids stay unique within a type only while
                    // those designators differ.
                    id = componentType.Id + "_" + BoardVariants.ExtractDesignatorFromReference(designator);
                }

                // An instance without a designator or id is dropped silently.
                if (string.IsNullOrEmpty(designator) || string.IsNullOrEmpty(id)) return;

                var isMcadUsesOwn3dBody = true;
                if (!isEnclosurePart)
                {
                    // The flag is true unless the component has a server model id stored in its
                    // attributes.
                    isMcadUsesOwn3dBody = string.IsNullOrEmpty(AttributesHelper.GetAttributeValue(component, AttributesHelper.MelnotroComponentAttributesGroupName, AttributesHelper.ComponentTypeParameterIdOnServer));
                }

                var componentInstance = new Contracts.BoardComponent
                {
                    Designator = designator,
                    Id = id,
                    ComponentType = componentType,
                    Component = component,
                    IsMcadUsesOwn3dBody = isMcadUsesOwn3dBody,
                    IsLocked = component.IsPinned,
                    HasConstraints = false,
                    PartOfEnclosure = isEnclosurePart
                };

                Contracts.Design.Board.BodyTransformation componentTransformation = null;
                if (isEnclosurePart)
                {
                    var enclosureComponentGlobalTransform = GetGlobalTransformForComponentByPath(enclosureBody.PathToComponent.FirstOrDefault());
                    if (enclosureComponentGlobalTransform == null)
                    {
                        errorService.Logger.Error("Couldn't resolve enclosure by path for part: " + designator);
                        return;
                    }
                    var boardAssemblyPath = documentService.ActiveProjectContext?.AssemblyInstancePath;
                    if (boardAssemblyPath == null)
                    {
                        errorService.Logger.Error("Couldn't resolve board assembly path");
                        return;
                    }
                    var boardTransfotm = GetGlobalTransformForComponentByPath(boardAssemblyPath.FirstOrDefault());
                    if (boardTransfotm == null)
                    {
                        errorService.Logger.Error("Couldn't resolve board assembly by path while exporting enclosure part with name: " + designator);
                        return;
                    }
                    // Multiplying the inverse of the board's global transform by the enclosure's
                    // global transform expresses the enclosure part in the board's coordinate
                    // frame.
                    componentTransformation = boardTransfotm.Inversed * enclosureComponentGlobalTransform;

                    scopeLogger.Debug($"Computing placement for enclosure part {designator} relative to board: scaleX = {componentTransformation.ScaleX}, scaleY = {componentTransformation.ScaleY}, scaleZ = {componentTransformation.ScaleZ}");
                }
                else
                {
                    // Board components use only their own transformation matrix, without walking
                    // up through parent components.
                    componentTransformation = GetBodyTransformation(component.Transformation);
                }

                // The geometry service converts the transform against the board's Z range and
                // applies it to the instance before the instance is added to the type.
                boardGeometryService.ConvertTransformAndApplyToComponent(componentInstance, boardZRange, componentTransformation);
                componentType.Components.Add(componentInstance);
            }

        }

        /// <summary>
        /// Finds the component at modelPath in the active document and multiplies the
        /// transformations of its ancestors, outermost first, followed by its own. Returns null
        /// when the path is empty, there is no active document or no component matches.
        /// </summary>
        private Contracts.Design.Board.BodyTransformation GetGlobalTransformForComponentByPath(string modelPath)
        {
            using (var scopeLogger = new ScopesLogger(errorService, false))
            {

                if (string.IsNullOrEmpty(modelPath))
                {
                    errorService.Logger.Error("Enclosure path is empty");
                    return null;
                }

                var rootComp = FusionApplication.Get().ActiveDocument;

                if (rootComp == null)
                    return null;
                scopeLogger.Trace("Computing global transform for part by path: " + modelPath);

                var outputComponentsPath = new List<FusionComponent>();
                var enclosure3DComponent = GetComponentByPath(modelPath, outputComponentsPath);
                if (enclosure3DComponent == null)
                {
                    errorService.Logger.Error("Couldn't find occurrence with path: " + modelPath);
                    return null;
                }

                // Starting from Empty, each multiplication adds one level, so the order of
                // outputComponentsPath determines how the parent transforms are combined.
                Contracts.Design.Board.BodyTransformation result = Contracts.Design.Board.BodyTransformation.Empty;
                foreach (var fusionComponent in outputComponentsPath)
                {
                    result *= GetBodyTransformation(fusionComponent.Transformation);
                }

                result *= GetBodyTransformation(enclosure3DComponent.Transformation);

                return result;
            }
        }

        /// <summary>
        /// Searches from each component the active document returns and stops at the first match.
        /// outputComponentsPath receives the ancestors of that match, outermost first.
        /// </summary>
        private static FusionComponent GetComponentByPath(string path, List<FusionComponent> outputComponentsPath)
        {
            var allDocumentComponents = FusionApplication.Get().ActiveDocument.GetComponents();
            foreach (var fusionComponent in allDocumentComponents)
            {
                var component = GetComponentByPath(fusionComponent, path, outputComponentsPath);
                if (component != null)
                {
                    return component;
                }
            }
            return null;
        }

        /// <summary>
        /// Depth-first search for the component whose path equals the given one. Parents are
        /// recorded only on success: the direct parent is added first, then each outer level is
        /// inserted at index 0. For example, root, then A, then target gives [root, A].
        /// </summary>
        private static FusionComponent GetComponentByPath(FusionComponent rootComponent, string enclosurePathToComponent, List<FusionComponent> outputComponentsPath)
        {
            if (rootComponent == null || !enclosurePathToComponent.Any())
            {
                return null;
            }

            // A root that matches itself is returned with no parents recorded.
            if (rootComponent.GetPath() == enclosurePathToComponent)
            {
                return rootComponent;
            }

            var subComponents = rootComponent.GetChildComponents();
            foreach (var subComponent in subComponents)
            {
                if (subComponent.GetPath() == enclosurePathToComponent)
                {
                    outputComponentsPath.Add(rootComponent);

                    return subComponent;
                }

                var nestedSubcomponent = GetComponentByPath(subComponent, enclosurePathToComponent, outputComponentsPath);
                if (nestedSubcomponent != null)
                {
                    outputComponentsPath.Insert(0, rootComponent);

                    return nestedSubcomponent;
                }
            }

            return null;
        }

        /// <summary>
        /// Copies the nine values that MathUtilities extracts from the matrix, in the order X1 to
        /// Z3, into a BodyTransformation.
        /// </summary>
        private Contracts.Design.Board.BodyTransformation GetBodyTransformation(DoubleMatrix transformation)
        {
            MathUtilities.GetValuesFromTransformationMatrix(transformation, out var mX1, out var mX2, out var mX3, out var mY1, out var mY2, out var mY3, out var mZ1, out var mZ2, out var mZ3);

            return new Contracts.Design.Board.BodyTransformation(mX1, mX2, mX3, mY1, mY2, mY3, mZ1, mZ2, mZ3);
        }

        /// <summary>
        /// Every component type gets the same placeholder square outline centered on the origin.
        /// Only the height comes from the component, and a proxy without an instance is marked
        /// hidden.
        /// </summary>
        private Contracts.ComponentBodyShape GetComponentShape(IFusionComponentProxy fusionComponentProxy)
        {
            var shape = new Contracts.ComponentBodyShape();
            var firstShape = new PolylineShape();
            firstShape.Points = new[] { new BoardPoint(-FallbackComponentShapeSize / 2, -FallbackComponentShapeSize / 2, 0),
                                        new BoardPoint(FallbackComponentShapeSize / 2, -FallbackComponentShapeSize / 2, 0),
                                        new BoardPoint(FallbackComponentShapeSize / 2, FallbackComponentShapeSize / 2, 0),
                                        new BoardPoint(-FallbackComponentShapeSize / 2, FallbackComponentShapeSize / 2, 0) };

            shape.Shape = firstShape;
            shape.Height = fusionComponentProxy.Height;

            // A hidden body later decides whether MakeComponentType fills ModelPartName.
            shape.IsHidden = fusionComponentProxy.Instance == null;
            return shape;
        }

        /// <summary>
        /// Returns the component's PCB component attributes as name and value pairs, or an empty
        /// array when the component has no such attribute collection.
        /// </summary>
        private Tuple<string, string>[] GetComponentTypeProperties(IFusionComponentProxy component)
        {
            var melnotroParameters = component.GetAttributesCollection();
            IDictionary<string, string> melnotroPcbComponentParameters = null;
            if (!melnotroParameters.Collections.TryGetValue(AttributesHelper.MelnotroPCBComponentAttributes, out melnotroPcbComponentParameters))
            {
                return new Tuple<string, string>[] { };
            }
            return melnotroPcbComponentParameters.Select(pair => new Tuple<string, string>(pair.Key, pair.Value)).ToArray();
        }
    }
}
