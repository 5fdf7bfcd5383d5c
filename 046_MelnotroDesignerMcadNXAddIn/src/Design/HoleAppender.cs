/*
 * Cuts holes into a board part for a batch of board holes. Circular holes with no counter become
 * one simple hole feature per distinct diameter, placed on sketch points at the board's top face.
 * Circular holes with a counterbore or countersink each get their own sketch on the top or bottom
 * face and their own hole feature. Every other hole is sketched from its shape and extruded as a
 * subtract from the board body. Finished features are then tagged with the hole's designator,
 * type, plating, associated component, unique id and original designator.
 */
using Melnotro.Designer.Mcad.NXAddIn.Enumerations;
using Melnotro.Designer.Mcad.NXAddIn.NXCollaboration;
using Melnotro.Designer.Mcad.NXAddIn.NXStorage;
using Melnotro.Designer.Mcad.NXAddIn.Properties;
using Melnotro.Designer.Mcad.NXAddIn.Tools;
using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mechatronic.Contracts;
using NXOpen;
using NXOpen.Features;
using NXOpen.GeometricUtilities;
using NXOpen.UF;
using NXOpenUI;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Reflection;

namespace Melnotro.Designer.Mcad.NXAddIn.Design
{
    /// <summary>
    /// MEF exports this class so it can be imported by type.
    /// </summary>
    [Export]
    public class HoleAppender
    {
        /// <summary>
        /// The four services are set once by the importing constructor and shared by every method.
        /// The transform and unit services map board coordinates to part points and part units.
        /// </summary>
        private readonly TransformService transformService;
        private readonly IMeasurementUnitsService measurementUnitsService;
        private readonly MelnotroToNXShapeConverter shapeConverter;
        private readonly IErrorHandlingService errorHandlingService;

        /// <summary>
        /// MEF resolves and supplies the four services when it builds this exporter.
        /// </summary>
        [ImportingConstructor]
        public HoleAppender(TransformService transformService,
            IMeasurementUnitsService measurementUnitsService,
            MelnotroToNXShapeConverter shapeConverter,
            IErrorHandlingService errorHandlingService)
        {
            this.transformService = transformService;
            this.measurementUnitsService = measurementUnitsService;
            this.shapeConverter = shapeConverter;
            this.errorHandlingService = errorHandlingService;
        }

        /// <summary>
        /// Entry point that splits holesToAdd by hole type and builds the circular and free holes.
        /// The split queries are deferred, so holesToAdd is enumerated once per query and must give
        /// the same items each time.
        /// </summary>
        public void ExecuteBoardObjectsAdding(IEnumerable<BoardHole> holesToAdd, Part boardPart, Feature boardFeature)
        {
            // A null board feature stops everything, and only a log line is written. boardPart
            // must still be non-null here because its Name is read for the message.
            if (boardFeature == null)
            {
                errorHandlingService.Logger.Error($"Board feature is null for part {boardPart.Name}.");
                return;
            }

            // An empty batch returns before any face lookups, so nothing is logged for it.
            if (!holesToAdd.Any())
                return;

            IEnumerable<BoardHole> boardCircularHoles = holesToAdd.Where(hole => hole.HoleType == Mechatronic.Contracts.HoleType.Circular);            
            // Circular holes are built first and do not depend on the face lookups below. A
            // missing top or bottom face therefore stops only the free holes.
            CreateBoardCircularHoles(boardCircularHoles, boardFeature, boardPart);
            
            IEnumerable<BoardHole> boardFreeHoles = holesToAdd.Where(hole => hole.HoleType != Mechatronic.Contracts.HoleType.Circular);
            // topZ is taken from the face recognized as Bottom. It is handed on as the last
            // argument, so inside CreateBoardFreeHole it arrives as bottom.
            double? topZ = FeatureExtension.GetFaceDirection(boardFeature, FeatureFaceType.Bottom)?.Item2.Origin.Z;
            if (topZ == null)
            {
                errorHandlingService.Logger.Error($"Unable to find bottom face of the board feature " +
                    $"{boardFeature.Name}");
                return;
            }

            // bottomZ is taken from the face recognized as Top and reaches CreateBoardFreeHole as
            // its top argument.
            double? bottomZ = FeatureExtension.GetFaceDirection(boardFeature, FeatureFaceType.Top)?.Item2.Origin.Z;
            if (bottomZ == null)
            {
                errorHandlingService.Logger.Error($"Unable to find top face of the board feature " +
                    $"{boardFeature.Name}");
                return;
            }
            // Each free hole is built inside its own try. An exception is logged with the hole's
            // designator and the loop moves on to the next hole, and the returned feature is not
            // used.
            foreach (BoardHole hole in boardFreeHoles)
            {
                try
                {
                    // Arguments are passed as (bottomZ, topZ) into parameters (top, bottom). The
                    // value that becomes the extrude's first limit is therefore the Z read from
                    // the Bottom face.
                    CreateBoardFreeHole(hole, boardFeature, bottomZ, topZ);
                }
                catch (Exception ex)
                {
                    errorHandlingService.LogError($"Unable to create {hole.Designator}.", ex);
                }
            }
        }

        /// <summary>
        /// Creates sketch on the same plane as board, then creates circle on the base on each hole and extrudes only one body from these profiles 
        /// </summary>
        private NXObject CreateBoardFreeHole(BoardHole hole, NXObject boardFeature, double? top, double? bottom)
        {
            // Requires boardFeature to be an Extrude owned by a Part. The as casts give null
            // otherwise, and the next line would then throw, which the caller's catch turns into a
            // log entry.
            Part boardPart = boardFeature.OwningPart as Part;
            Extrude boardFeatureExtrude = boardFeature as Extrude;
            // The board body is looked up by the same JournalIdentifier as the board's extrude
            // feature.
            Body boardBody = boardPart.Bodies.FindObject(boardFeatureExtrude.JournalIdentifier);

            // This temporary plane lies at Z = 0 with a +Z normal. The sketch uses part
            // coordinates directly, which is why the hole shape is added with a BoardPoint.Zero
            // offset.
            Plane plane = boardPart.Planes.CreatePlane(
                new Point3d(0, 0, 0),
                new Vector3d(0, 0, 1),
                SmartObject.UpdateOption.WithinModeling);

            SketchInPlaceBuilder sketchInPlaceBuilder = boardPart.Sketches.CreateSketchInPlaceBuilder2(null);
            sketchInPlaceBuilder.PlaneReference = plane;
            // The sketch is committed and activated before the builder and the temporary plane are
            // destroyed. Both are only needed as references during the commit.
            NXOpen.Sketch sketch = (NXOpen.Sketch)sketchInPlaceBuilder.Commit();
            sketch.Activate(NXOpen.Sketch.ViewReorient.False);
            sketchInPlaceBuilder.Destroy();
            plane.DestroyPlane();
            // The shape converter draws the hole's outline into the active sketch. The sketch must
            // be updated and deactivated before it can serve as an extrude profile.
            shapeConverter.AddHoleInSketch(hole, sketch, BoardPoint.Zero);
            sketch.Update();
            sketch.Deactivate(NXOpen.Sketch.ViewReorient.False, NXOpen.Sketch.UpdateLevel.SketchOnly);
            // Hiding the sketch feature leaves only the cut visible in the board.
            sketch.Feature.HideBody();

            // Subtracts a solid extrusion of the sketch from the single board body. The first
            // limit is the bottom-face Z and the second limit is null.
            Feature bodyFeature = FeatureUtils.CreateExtrude(sketch, new Tuple<double?, double?>(bottom, null),
                NXOpen.GeometricUtilities.BooleanOperation.BooleanType.Subtract, new Body[] { boardBody },
                FeatureOptions.BodyStyle.Solid, Sense.Forward, true);

            // A null extrude is logged with the localized message and the method returns null. No
            // attributes are written in that case.
            if (bodyFeature == null)
            {
                errorHandlingService.LogError(string.Format(
                    LocalizedStrings.MessageCantCreateHoleFeature, hole.Designator), null);
                return null;
            }

            // GetVerifiedFeatureName derives the feature name from the designator, and the raw
            // designator is also stored as a parameter.
            bodyFeature.SetName(boardPart.GetVerifiedFeatureName(hole.Designator));
            bodyFeature.SetParameter(ParamsStorage.FeatureParameterDesignator, hole.Designator);
            // Name and Holes are both Hole, so either branch tags the hole with the one Hole type the
            // push's hole reads take.
            string nxType = hole.ObjectType == BoardObjectType.DesignatorMark ?
                BoardFeatureType.Name.EnumToString() : BoardFeatureType.Holes.EnumToString();
            bodyFeature.SetParameter(ParamsStorage.FeatureParameterType, nxType);
            bodyFeature.SetIsPlated(hole.IsPlated);
            bodyFeature.SetParameter(ParamsStorage.FeatureParameterAssociatedDesignator, hole.AssociatedComponentDesignator);
            bodyFeature.SetParameter(ParamsStorage.FeatureParameterHoleUniqueId, hole.UniqueID);
            bodyFeature.SetParameter(ParamsStorage.FeatureParameterHoleOriginalDesignator, hole.OriginalDesignator);

            return bodyFeature;
        }

        /// <summary>
        /// Both steps filter the same hole sequence by CounterType, so each circular hole goes to
        /// exactly one of them. The board bodies are read once and shared by both.
        /// </summary>
        private void CreateBoardCircularHoles(IEnumerable<BoardHole> boardHoles, Feature boardFeature, Part boardPart)
        {
            Body[] boardBodies = boardFeature.GetBodies();
            CreateSimpleCircularHoles(boardHoles, boardPart, boardBodies, boardFeature);
            CreateCounterboresAndCountersinks(boardHoles, boardPart, boardBodies, boardFeature);
        }

        private void CreateSimpleCircularHoles(IEnumerable<BoardHole> boardHoles, Part boardPart, Body[] boardBodies,
            Feature boardFeature)
        {
            // ToList fixes the holes with no counter once. The same list feeds the diameter
            // grouping and the final attribute matching.
            List<BoardHole> holes = boardHoles.Where(h => h.CounterType == CounterType.none).ToList();
            // Grouping uses exact double equality. Diameters 1.0 and 1.0000001 form two groups,
            // and so they produce two sketches and two hole features.
            var holesByDiameter = holes.GroupBy(h => h.Diameter)
                                        .Select(g => new { Diameter = g.Key, Holes = g.ToList() });

            var holesWithEqualDiameter = from diameterGroup in holesByDiameter
                                         select diameterGroup;

            // With no counterless holes the method returns before any face lookup or feature
            // search.
            if (!holesWithEqualDiameter.Any())
                return;

            // All groups are sketched on the top face, and its direction is later reused as the
            // fallback projection vector.
            Tuple<Face, Direction> topFaceDirection = FaceRecognition.GetFaceDirection(boardFeature,
                FeatureFaceType.Top);
            if (topFaceDirection == null)
            {
                errorHandlingService.LogError("Unable to find top face of the board feature " + boardFeature.Name, null);
                return;
            }

            foreach (var hole in holesWithEqualDiameter)
            {
                // Each diameter group gets its own plane and sketch at the top-face Z with a +Z
                // normal.
                Plane plane = boardPart.Planes.CreatePlane(new Point3d(0, 0, topFaceDirection.Item2.Origin.Z),
                    new Vector3d(0, 0, 1), SmartObject.UpdateOption.WithinModeling);

                SketchInPlaceBuilder sketchInPlaceBuilder = boardPart.Sketches.CreateSketchInPlaceBuilder2(null);
                sketchInPlaceBuilder.PlaneReference = plane;
                var sketch = (NXOpen.Sketch)sketchInPlaceBuilder.Commit();
                sketch.Activate(NXOpen.Sketch.ViewReorient.False);
                sketchInPlaceBuilder.Destroy();
                plane.DestroyPlane();

                // Board diameters are in board coordinates and are converted to part units once per
                // group.
                double holeDiameter = measurementUnitsService.ConvertToNXUnits(hole.Diameter, BoardUnitType.Coords);
                // Each hole center becomes a sketch point. One hole feature then cuts every point
                // of the group through the feature-points rule.
                foreach (BoardHole currentHole in hole.Holes)
                {
                    Point3d holeCenter = transformService.ConvertBoardPointToPoint3d(currentHole.Location, sketch, BoardUnitType.Coords);
                    sketch.AddGeometry(boardPart.Points.CreatePoint(holeCenter));
                }

                sketch.Deactivate(NXOpen.Sketch.ViewReorient.False, NXOpen.Sketch.UpdateLevel.SketchOnly);

                // Bodies are tried in order and the loop breaks after the first one that yields a
                // feature. A group therefore cuts at most one body.
                foreach (Body boardBody in boardBodies)
                {
                    // The builder is set to subtract from this one body, to take only points as
                    // positions, and to cut through the body at the group's diameter.
                    HolePackageBuilder holePackageBuilder = boardPart.Features.CreateHolePackageBuilder(null);
                    holePackageBuilder.BooleanOperation.Type = NXOpen.GeometricUtilities.BooleanOperation.BooleanType.Subtract;
                    holePackageBuilder.BooleanOperation.SetTargetBodies(new Body[] { boardBody });
                    holePackageBuilder.StartExtensionEnabled = false;
                    holePackageBuilder.ProjectionDirection.ProjectVector = null;
                    holePackageBuilder.Tolerance = Precision.NXCoincidentTolerance;

                    holePackageBuilder.HolePosition.DistanceTolerance = Precision.NXCoincidentTolerance;
                    holePackageBuilder.HolePosition.ChainingTolerance = Precision.NXCoincidentTolerance;
                    // Only point entities are accepted as hole positions, which matches the points
                    // added to the sketch above.
                    holePackageBuilder.HolePosition.SetAllowedEntityTypes(Section.AllowTypes.OnlyPoints);
                    holePackageBuilder.HolePosition.AllowSelfIntersection(true);

                    // SetHoleType and SetCustomHoleSize go through reflection so that both setter
                    // names of the builder are handled.
                    SetHoleType(holePackageBuilder, TypesOfHole.Simple);
                    SetCustomHoleSize(holePackageBuilder);
                    holePackageBuilder.HoleDepthLimitOption = HolePackageBuilder.HoleDepthLimitOptions.ThroughBody;
                    holePackageBuilder.GeneralSimpleHoleDiameter.Value = holeDiameter;

                    NXOpen.Features.Feature[] features = new NXOpen.Features.Feature[] { sketch.Feature };
                    // The rule takes every point of the group's sketch feature, so one commit
                    // places all holes of that diameter.
                    FeaturePointsRule geometricRule = boardPart.ScRuleFactory.CreateRuleFeaturePoints(features);
                    holePackageBuilder.HolePosition.AddToSection(new SelectionIntentRule[] { geometricRule },
                        null, null, null, new Point3d(0, 0, 0), Section.Mode.Create, false);
                    holePackageBuilder.ProjectionDirection.ProjectDirectionMethod =
                        ProjectionOptions.DirectionType.AlongVector;
                    holePackageBuilder.ParentFeatureInternal = true;

                    Feature feature = null;
                    try
                    {
                        // A failed subtract commit only logs a warning, and the builder is then
                        // reused for the fallback below.
                        feature = holePackageBuilder.CommitFeature();
                    }
                    catch (Exception ex)
                    {
                        errorHandlingService.Logger.Warn(ex, $"Failed to commit hole feature in 'subtract' mode.");
                    }

                    if (feature == null)
                    {
                        try
                        {
                            // The fallback creates a body instead of subtracting. It projects
                            // along Z using the top-face direction, with a fixed depth of
                            // NXGeometricValue.
                            holePackageBuilder.BooleanOperation.Type = NXOpen.GeometricUtilities.BooleanOperation.BooleanType.Create;
                            holePackageBuilder.ProjectionDirection.ProjectVector = topFaceDirection.Item2;
                            holePackageBuilder.ProjectionDirection.ProjectDirectionMethod =
                                ProjectionOptions.DirectionType.AlongZAxis;
                            holePackageBuilder.HoleDepthLimitOption = HolePackageBuilder.HoleDepthLimitOptions.Value;
                            holePackageBuilder.GeneralSimpleHoleDepth.Value = Precision.NXGeometricValue;
                            feature = holePackageBuilder.CommitFeature();
                            feature?.Suppress(); // suppress so it does not fail when the original hole is missing 
                        }
                        catch (Exception ex)
                        {
                            errorHandlingService.Logger.Warn(ex, $"Failed to commit hole feature in 'create' mode.");
                        }
                    }

                    // The builder is destroyed on every attempt, before the break, so no builder
                    // is left alive per body.
                    holePackageBuilder.Destroy();

                    if (feature != null)
                        break;
                }
            }

            // Collects every simple hole feature in the part, not only those just made. Suppressed
            // fallback features and holes from earlier runs are included, and location matching
            // below decides which get attributes.
            IEnumerable<BodyFeature> holeFeatures = boardPart.Features.GetFeatures().Where(
                h => h.FeatureType.Equals(FeatureExtension.SimpleHoleFeatureType,
                    StringComparison.OrdinalIgnoreCase)).OfType<BodyFeature>();
            // Holes whose group produced no feature simply match nothing and stay untagged.
            SetAttributesBoardCircularHoles(holes, holeFeatures, boardPart);
        }

        private void CreateCounterboresAndCountersinks(IEnumerable<BoardHole> boardHoles, Part boardPart, Body[] boardBodies,
            Feature boardFeature)
        {
            // Each hole with a counter gets its own sketch, builder and feature, and all board
            // bodies are targets at once.
            List<BoardHole> holes = boardHoles.Where(x => x.CounterType != CounterType.none).ToList();
            if (!holes.Any())
                return;

            // Both faces are read once for the whole batch. Which one is used depends on each
            // hole's CounterType.
            Tuple<Face, Direction> topFace = FaceRecognition.GetFaceDirection(boardFeature, FeatureFaceType.Top);
            Tuple<Face, Direction> bottomFace = FaceRecognition.GetFaceDirection(boardFeature, FeatureFaceType.Bottom);
            foreach (BoardHole hole in holes)
            {
                // Example: CounterBored1 or CounterSunk1 sketches at the bottom-face Z with normal
                // (0, 0, -1). Any other counter type uses the top-face Z with normal (0, 0, 1).
                bool isFromBottom = hole.CounterType == CounterType.CounterBored1 ||
                                    hole.CounterType == CounterType.CounterSunk1;
                double faceZ = isFromBottom ? bottomFace.Item2.Origin.Z : topFace.Item2.Origin.Z;
                var origin = new Point3d(0, 0, faceZ);
                var normal = new Vector3d(0, 0, isFromBottom ? -1 : 1);

                Plane plane = boardPart.Planes.CreatePlane(origin, normal, SmartObject.UpdateOption.WithinModeling);
                SketchInPlaceBuilder sketchInPlaceBuilder = boardPart.Sketches.CreateSketchInPlaceBuilder2(null);
                sketchInPlaceBuilder.PlaneReference = plane;
                // The sketch origin is pinned at (0, 0, faceZ), so the converted hole center is
                // measured against that origin on the chosen face.
                Point originPoint = boardPart.Points.CreatePoint(origin);
                sketchInPlaceBuilder.SketchOrigin = originPoint;
                var sketch = (NXOpen.Sketch)sketchInPlaceBuilder.Commit();
                sketch.Activate(NXOpen.Sketch.ViewReorient.False);
                sketchInPlaceBuilder.Destroy();
                plane.DestroyPlane();

                Point3d holeCenter2d = transformService.ConvertBoardPointToPoint3d(hole.Location, sketch, BoardUnitType.Coords);
                Point point = boardPart.Points.CreatePoint(holeCenter2d);
                sketch.AddGeometry(point);

                sketch.Deactivate(NXOpen.Sketch.ViewReorient.False, NXOpen.Sketch.UpdateLevel.SketchOnly);
                double holeDiameter =
                                measurementUnitsService.ConvertToNXUnits(hole.Diameter, BoardUnitType.Coords);
                // This label is used only in log messages. The feature kind below is chosen by
                // HasCounterbore, not by CounterType.
                string holeType = hole.HasCounterbore ? "counterbore" : "countersink";

                HolePackageBuilder holePackageBuilder = boardPart.Features.CreateHolePackageBuilder(null);
                try
                {
                    holePackageBuilder.BooleanOperation.Type = NXOpen.GeometricUtilities.BooleanOperation.BooleanType.Subtract;
                    holePackageBuilder.BooleanOperation.SetTargetBodies(boardBodies);
                    holePackageBuilder.StartExtensionEnabled = false;
                    holePackageBuilder.ProjectionDirection.ProjectVector = null;
                    holePackageBuilder.Tolerance = Precision.NXCoincidentTolerance;

                    holePackageBuilder.HolePosition.DistanceTolerance = Precision.NXCoincidentTolerance;
                    holePackageBuilder.HolePosition.ChainingTolerance = Precision.NXCoincidentTolerance;
                    holePackageBuilder.HolePosition.SetAllowedEntityTypes(Section.AllowTypes.OnlyPoints);
                    holePackageBuilder.HolePosition.AllowSelfIntersection(true);

                    // Counter size and depth are converted from board coordinates to part units.
                    // CounterAngle is passed through unchanged.
                    double counterDiameter =
                        measurementUnitsService.ConvertToNXUnits(hole.CounterSize, BoardUnitType.Coords);
                    if (hole.HasCounterbore)
                    {
                        SetHoleType(holePackageBuilder, TypesOfHole.Counterbored);
                        var counterDepth = measurementUnitsService.ConvertToNXUnits(
                            hole.CounterDepth, BoardUnitType.Coords);
                        holePackageBuilder.CounterboreDepthLimitOption = HolePackageBuilder.CounterBoreDepthLimitOptions.Value;
                        holePackageBuilder.GeneralCounterboreDiameter.Value = counterDiameter;
                        holePackageBuilder.GeneralCounterboreDepth.Value = counterDepth;
                        holePackageBuilder.GeneralCounterboreHoleDiameter.Value = holeDiameter;
                    }
                    else // countersink
                    {
                        SetHoleType(holePackageBuilder, TypesOfHole.Countersink);
                        double counterAngle = hole.CounterAngle;
                        holePackageBuilder.GeneralCountersinkDiameter.Value = counterDiameter;
                        holePackageBuilder.GeneralCountersinkAngle.Value = counterAngle;
                        holePackageBuilder.GeneralCountersinkHoleDiameter.Value = holeDiameter;
                    }

                    // The hole size is set after the hole type, and the simple diameter is also
                    // filled with the hole diameter.
                    SetCustomHoleSize(holePackageBuilder);
                    holePackageBuilder.HoleDepthLimitOption = HolePackageBuilder.HoleDepthLimitOptions.ThroughBody;
                    holePackageBuilder.GeneralSimpleHoleDiameter.Value = holeDiameter;

                    NXOpen.Features.Feature[] features = new NXOpen.Features.Feature[] { sketch.Feature };
                    FeaturePointsRule geometricRule = boardPart.ScRuleFactory.CreateRuleFeaturePoints(features);
                    Point3d point3d = new Point3d(0, 0, 0);
                    holePackageBuilder.HolePosition.AddToSection(new SelectionIntentRule[] { geometricRule },
                        null, null, null, point3d, Section.Mode.Create, false);

                    holePackageBuilder.ProjectionDirection.ProjectDirectionMethod =
                        ProjectionOptions.DirectionType.AlongVector;
                    holePackageBuilder.ParentFeatureInternal = true;
                    // CommitFeature can throw NXException. The catch below logs it and moves to
                    // the next hole, while finally still destroys the builder.
                    var feature = holePackageBuilder.CommitFeature();

                    string holeFeatureType = hole.HasCounterbore ? FeatureExtension.CounterboreHoleFeatureType : FeatureExtension.CountersinkHoleFeatureType;
                    // The new feature is taken as the last unnamed feature of the matching hole
                    // type. Its location must also lie within ADLinearTolerance of the hole's
                    // board location.
                    var newFeature = boardPart.Features.GetFeatures().Where(f => string.IsNullOrEmpty(f.Name) && f.FeatureType.Equals(holeFeatureType, StringComparison.OrdinalIgnoreCase)).LastOrDefault();                    
                    // If the commit returned null, no candidate was found, or the candidate's
                    // location does not match, an error is logged and the hole is skipped. The
                    // continue still runs the finally block.
                    if (feature == null
                        || newFeature == null
                        || !transformService.ConvertPoint3dToBoardPoint(newFeature.Location, null, BoardUnitType.Coords).AreClose(hole.Location,
                            Precision.ADLinearTolerance))
                    {
                        errorHandlingService.LogError(
                            $"Failed to create of find {holeType} hole feature '{hole.Designator}'", null);
                        continue;
                    }
                    
                    (feature as BodyFeature).SetName(boardPart.GetVerifiedFeatureName(hole.Designator));

                    SetNameAndAttributesForBodyFeature(boardPart, newFeature as BodyFeature, hole);
                }
                catch (NXOpen.NXException nxex)
                {
                    errorHandlingService.LogError($"Cannot create {holeType} hole '{hole.Designator}': {nxex.Message}", nxex);
                    continue;
                }
                finally
                {
                    holePackageBuilder.Destroy();
                }
            }            
        }

        /// <summary>
        /// Tags each simple hole feature with the data of every board hole found at its location.
        /// </summary>
        private void SetAttributesBoardCircularHoles(IEnumerable<BoardHole> boardHoles,
            IEnumerable<BodyFeature> holeFeatures, Part boardPart)
        {
            // A default BoardPoint serves only as a shared constant join key.
            var emptyPoint = new BoardPoint();

            // Joining on a constant key pairs every hole feature with every board hole, so 3
            // features and 4 holes give 12 pairs. The Where then keeps only the pairs whose
            // feature location lies within ADLinearTolerance of the hole location, in board coordinates.
            var existed = holeFeatures.Join(boardHoles, _ => emptyPoint, _ => emptyPoint,
                (holeFeature, boardHole) => new { Feature = holeFeature, BoardHole = boardHole }).
                    Where(hole => transformService.ConvertPoint3dToBoardPoint(hole.Feature.Location, null, BoardUnitType.Coords)
                .AreClose(hole.BoardHole.Location, Precision.ADLinearTolerance));


            // A pair whose feature lies near two holes is visited twice, so the last matching
            // hole's name and attributes remain on that feature.
            foreach (var hole in existed)
            {                
                SetNameAndAttributesForBodyFeature(boardPart, hole.Feature, hole.BoardHole);
            }
        }

        /// <summary>
        /// Nx version 10.0.0 and 11.0.0 change HolePackageBuilder.SizeOfHole type from double to HolePackageBuilder.HoleSize.
        /// </summary>
        private void SetCustomHoleSize(HolePackageBuilder holePackageBuilder)
        {
            // Looks up the public setter by name and passes a boxed int 0. The first name found is
            // used. If neither exists, an error is logged and the builder keeps its current size.
            MethodInfo method = typeof(HolePackageBuilder).GetMethod("set_HoleSize");
            if (method != null)
            {
                method.Invoke(holePackageBuilder, new object[] { 0 });
                return;
            }

            method = typeof(HolePackageBuilder).GetMethod("set_SizeOfHole");
            if (method != null)
            {
                method.Invoke(holePackageBuilder, new object[] { 0 });
                return;
            }

            errorHandlingService.Logger.Error("Cannot find set_HoleSize() or set_SizeOfHole() function");
        }

        /// <summary>
        /// Nx version 10.0.0 and 11.0.0 change HolePackageBuilder.TypeOfHole type from double to HolePackageBuilder.HoleType.
        /// </summary>
        private void SetHoleType(HolePackageBuilder holePackageBuilder, TypesOfHole type)
        {
            // The enum is passed as its int value: Simple is 0, Counterbored is 1 and Countersink
            // is 2. Reordering TypesOfHole changes the value sent.
            MethodInfo method = typeof(HolePackageBuilder).GetMethod("set_HoleType");
            if (method != null)
            {
                method.Invoke(holePackageBuilder, new object[] { (int)type });
                return;
            }

            method = typeof(HolePackageBuilder).GetMethod("set_TypeOfHole");
            if (method != null)
            {
                method.Invoke(holePackageBuilder, new object[] { (int)type });
                return;
            }

            errorHandlingService.Logger.Error("Cannot find set_HoleType() or set_TypeOfHole() function");
        }

        private void SetNameAndAttributesForBodyFeature(Part part, BodyFeature bodyFeature, BoardHole hole)
        {
            // A null feature is ignored, which covers the cast of newFeature in the counter path.
            if(bodyFeature == null) return;
            bodyFeature.SetName(part.GetVerifiedFeatureName(hole.Designator));
            bodyFeature.SetParameter(ParamsStorage.FeatureParameterDesignator, hole.Designator);
            // Every hole tagged here gets the DesignatorMark type string, whatever the hole's own
            // ObjectType is.
            bodyFeature.SetParameter(ParamsStorage.FeatureParameterType,
                BoardObjectType.DesignatorMark.EnumToString());
            bodyFeature.SetIsPlated(hole.IsPlated);
            bodyFeature.SetParameter(ParamsStorage.FeatureParameterAssociatedDesignator, hole.AssociatedComponentDesignator);
            bodyFeature.SetParameter(ParamsStorage.FeatureParameterHoleUniqueId, hole.UniqueID);
            bodyFeature.SetParameter(ParamsStorage.FeatureParameterHoleOriginalDesignator, hole.OriginalDesignator);          
        }

        /// <summary>
        /// The declaration order fixes the int values that SetHoleType sends through reflection, so
        /// the order must be kept.
        /// </summary>
        private enum TypesOfHole
        {
            Simple,
            Counterbored,
            Countersink,
            Tapered,
            ThreadedHole,
            HoleSeries
        }
    }
}
