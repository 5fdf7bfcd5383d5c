/*
 * Creates, reads back and edits hole features in a Creo model from board hole data. CreateHole
 * sends round holes to an element-tree hole feature, either straight or with a counterbore or
 * countersink, and sends every other shape to a sketched profile that a material-removing extrude
 * cuts through the part. When the board has no single outline part, or reports several regions,
 * each region whose contour contains a sampled point of the hole gets its own feature on its
 * region part, using the region height as thickness. Each created feature is tagged with string
 * properties from the BoardHole. ExtractParameters reads an existing hole tree back into
 * Parameters, and the Update methods edit that tree and redefine the feature.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design;
using CreoApp.CreoHost;
using static CreoApp.CreoHost.MechatronicAddin;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting
{
    /// <summary>
    /// Also hosts the extension method that tags features. The private enums mirror the integer
    /// codes written to and read from hole element trees, so building and reading use the same
    /// values.
    /// </summary>
    internal static class HoleFactory
    {
        /// <summary>
        /// Flat snapshot filled by ExtractParameters. Lengths are the raw doubles stored in the
        /// tree, so they are in model units and are not converted back through AdToCreo.
        /// </summary>
        public class Parameters
        {
            public string Name { get; set; }
            public double Diameter { get; set; }

            /// <summary>
            /// Raw integer from PRO_E_HOLE_DEPTH_FROM_TYPE. Holes built here store
            /// PRO_HLE_STRGHT_THRU_ALL_DEPTH at both ends.
            /// </summary>
            public int DepthFromType { get; set; }
            public double DepthFromValue { get; set; }

            public int DepthToType { get; set; }
            public double DepthToValue { get; set; }

            /// <summary>
            /// Primary placement reference (PRO_E_HLE_PRIM_REF). For holes built here it is the
            /// front or back board surface.
            /// </summary>
            public ReferenceDescriptor PlacementSurface { get; set; }

            /// <summary>
            /// Paired with ReferenceDistance1. Holes built here store the hole's converted
            /// Location.X as that distance.
            /// </summary>
            public ReferenceDescriptor PlacementReference1 { get; set; }
            public double ReferenceDistance1 { get; set; }

            /// <summary>
            /// Paired with ReferenceDistance2, which holds the converted Location.Y for holes built
            /// here.
            /// </summary>
            public ReferenceDescriptor PlacementReference2 { get; set; }
            public double ReferenceDistance2 { get; set; }

            /// <summary>
            /// The two counter flags are set only for custom holes. Both true at once makes the
            /// hole unsupported.
            /// </summary>
            public bool IsCountersink { get; set; }
            public bool IsCounterbore { get; set; }

            /// <summary>
            /// Read from PRO_E_HLE_CBOREDEPTH, and only when the hole has a counterbore.
            /// </summary>
            public double CounterDepth { get; set; }

            /// <summary>
            /// Shared by counterbore diameter and countersink diameter. If both flags are set, the
            /// countersink value is read last and wins.
            /// </summary>
            public double CounterSize { get; set; }

            /// <summary>
            /// Angle in degrees, read as stored with no unit conversion.
            /// </summary>
            public double CounterAngle { get; set; }
            /// <summary>
            /// Set by ExtractParameters for custom holes it cannot map back to a plain counterbore
            /// or countersink.
            /// </summary>
            public bool IsUnsupportedType { get; set; }
        }
                    
        // Section
        // PRO_E_HLE_COM
        // PRO_E_HLE_TYPE_NEW
        // PRO_E_STD_HOLE_TYPE
        enum ProHleType
        {
            /// <summary>
            /// STRAIGHT is written as the feature form of plain holes and SKETCHED as the form of
            /// counter holes. ExtractParameters treats a custom hole whose form is not SKETCHED as
            /// unsupported.
            /// </summary>
            PRO_HLE_TYPE_STRAIGHT = 1,
            PRO_HLE_TYPE_SKETCHED = 2
        };

        // PRO_E_HLE_TYPE_NEW
        enum ProHleNewType
        {
            /// <summary>
            /// Only STRAIGHT and CUSTOM are written here. When reading, STRAIGHT is what selects
            /// PRO_E_DIAMETER over PRO_E_HLE_HOLEDIAM.
            /// </summary>
            PRO_HLE_NEW_TYPE_SKETCH = 6,
            PRO_HLE_CUSTOM_TYPE = 7,
            PRO_HLE_NEW_TYPE_STRAIGHT = 16,
            PRO_HLE_NEW_TYPE_STANDARD = 24
        };

        // PRO_E_HLE_STD_HLE_SHAPE
        // In drill module, when you choose clearance/tapped/dia hole and type counterbore, it gives -1; but if type counterbore/countersink and choose simple drill type rather clearance/tapped/dia
        // for PRO_E_HLE_STD_HLE_SHAPE it gives 2 and for PRO_E_HLE_ADD_CBORE it gives 27 and for PRO_E_HLE_ADD_CSINK it gives 28
        enum ProHleAddCboreFlag
        {
            /// <summary>
            /// Flag enums use -1 for "absent" and a positive code for "present". ExtractParameters
            /// compares against the present code only.
            /// </summary>
            PRO_HLE_NO_CBORE = -1,
            PRO_HLE_ADD_CBORE = 27
        };

        // PRO_E_HLE_STD_HLE_DEPTH
        // PRO_E_HLE_DEPTH
        enum ProHleStdDepType
        {
            // Blind or Sketch
            PRO_HLE_STD_VAR_DEPTH = 29,
            // Through Next
            PRO_HLE_STD_THRU_NEXT_DEPTH = 30,
            // Through All
            PRO_HLE_STD_THRU_ALL_DEPTH = 31,
            // Through Until
            PRO_HLE_STD_THRU_UNTIL_DEPTH = 40,
            // To Selected
            PRO_HLE_STD_TO_SEL_DEPTH = 41
        };

        // PRO_E_HLE_STRGHT_DEPTH_TYPE
        // PRO_E_HOLE_DEPTH_DIM_TYPE
        public enum ProHoleStraightDepType
        {
            // Blind or Sketch
            PRO_HLE_STRGHT_BLIND_DEPTH = 1,
            // Through Next
            PRO_HLE_STRGHT_THRU_NEXT_DEPTH = 2,
            // Through All
            PRO_HLE_STRGHT_THRU_ALL_DEPTH = 3,
            // Through Until
            PRO_HLE_STRGHT_THRU_UNTIL_DEPTH = 4,
            PRO_HLE_STRGHT_UPTO_REF_DEPTH = 5,
            PRO_HLE_STRGHT_NONE_DEPTH = 6,
            PRO_HLE_STRGHT_SYM_DEPTH = 7
        };

        // PRO_E_HLE_CRDIR_FLIP
        // PRO_E_HOLE_CR_DIR
        enum ProHoleCrDir
        {
            /// <summary>
            /// Only PRO_HLE_CR_IN_SIDE_ONE from this enum is written, for every counter hole.
            /// </summary>
            PRO_HLE_CR_IN_SIDE_ONE = -1, /* side one of the direction reference */
            PRO_HLE_CR_IN_SIDE_TWO = 34  /* side two of the direction reference */
        };

        enum ProHleCrDir
        {
            PRO_HLE_CR_IN_SIDE_ONE = -1,
            PRO_HLE_CR_IN_SIDE_TWO = 34
        };

        // PRO_E_HOLE_DEPTH_DIM_TYPE
        // PRO_E_HLE_DEP_DIM_SCHEME
        enum ProHleDepDimScheme
        {
            /// <summary>
            /// Counter holes are written with the shoulder scheme.
            /// </summary>
            PRO_HLE_DEP_SHOULDER_DIM_SCHEME = -1, /* Drill hole shoulder depth */
            PRO_HLE_DEP_TIP_DIM_SCHEME = 18,      /* Drill point tip depth */
        };

        // PRO_E_HLE_ADD_THREAD
        // PRO_E_HLE_ADD_CSINK
        enum ProHleAddCsinkFlag
        {
            /// <summary>
            /// Written as PRO_HLE_ADD_CSINK only for countersinks, and compared against on read.
            /// </summary>
            PRO_HLE_NO_CSINK = -1,
            PRO_HLE_ADD_CSINK = 28
        };

        // PRO_E_HLE_ADD_EXIT_CSINK
        enum ProHleAddExitCsinkFlag
        {
            /// <summary>
            /// Counterbores write PRO_HLE_NO_EXIT_CSINK.
            /// </summary>
            PRO_HLE_NO_EXIT_CSINK = -1,   /* A countersink isn't present at the hole exit*/
            PRO_HLE_ADD_EXIT_CSINK = 38   /* A countersink is requested at the hole exit */
        };

        // PRO_E_HLE_ADD_THREAD
        enum ProHleAddThrdFlag   /*Indicates whether a cosmetic thread has been created at this hole*/
        {
            /// <summary>
            /// Counter holes are written without a thread. A custom hole read back with
            /// PRO_HLE_ADD_THREAD is flagged unsupported.
            /// </summary>
            PRO_HLE_NO_THREAD = -1,
            PRO_HLE_ADD_THREAD = 26
        };

        // PRO_E_HLE_PL_TYPE
        enum ProHolePlType
        {
            /// <summary>
            /// Only PRO_HLE_PL_TYPE_LIN is used: the hole is located by two distances from two
            /// references.
            /// </summary>
            PRO_HLE_PL_TYPE_LIN = 1,
            PRO_HLE_PL_TYPE_RAD = 2,
            PRO_HLE_PL_TYPE_RAD_DIA_DIM = 3,
            PRO_HLE_PL_TYPE_ON_PNT = 4,
            PRO_HLE_PL_TYPE_COAX = 5,
            PRO_HLE_PL_TYPE_RAD_LIN_DIM = 6
        };

        // PRO_E_HLE_TOP_CLRNCE
        enum ProHleTopClrncFlag
        {
            /// <summary>
            /// Counter holes use PRO_HOLE_GEN_CLRNCE.
            /// </summary>
            PRO_HOLE_GEN_CLRNCE = -1,     /* Top clearance is at AD default */
            PRO_HOLE_EXPLICIT_CLRNCE = 43
        };

        /// <summary>
        /// Round holes get an element-tree hole. Rectangular, slot and any other types go to the
        /// sketched extrude path. The front, back and datum references are used only by the round
        /// single-board path. In the multi-region paths, features are created per region and null
        /// is returned, so a caller gets a feature back only from the single-part paths.
        /// </summary>
        public static ProFeature CreateHole(BoardHole boardHole, 
            ReferenceDescriptor frontSurfaceReference, 
            ReferenceDescriptor backSurfaceReference, 
            ReferenceDescriptor datumXEdgeReference,
            ReferenceDescriptor datumYEdgeReference,
            BoardContext boardContext,
            BoardAssembly assemblyExplorer,
            Dictionary<BoardRegion, ComplexShape> regionsAndContours)
        {
            if (boardHole.HoleType == HoleType.Round)
            {
                return CreateCircularHole(boardHole, frontSurfaceReference, backSurfaceReference, datumXEdgeReference, datumYEdgeReference, boardContext, assemblyExplorer, regionsAndContours);
            }
            else
            {
                return CreateSketchedHole(boardHole, boardContext, assemblyExplorer, regionsAndContours);
            }
        }

        /// <summary>
        /// Returns true only if BoardData is non-null and reports several regions, and both the
        /// assembly and the contour map are given. A null BoardData makes the comparison "null ==
        /// true", which is false.
        /// </summary>
        public static bool IsMultiRegion(BoardContext boardContext, BoardAssembly assemblyExplorer, Dictionary<BoardRegion, ComplexShape> regionsAndContours)
        {
            return boardContext.BoardData?.IsMultiRegion() == true
                   && assemblyExplorer != null
                   && regionsAndContours != null;
        }

        /// <summary>
        /// One parameter object is built for all regions and then mutated. SketcherId and
        /// DepthToValue are overwritten for each region before its extrude, so each extrude is
        /// created with that region's values. Both depth types are "ALL" and RemoveMaterial is set,
        /// so the profile is cut through the part.
        /// </summary>
        private static ProFeature CreateSketchedHole(BoardHole boardHole, BoardContext boardContext,  BoardAssembly assemblyExplorer, Dictionary<BoardRegion, ComplexShape> regionsAndContours)
        {
            var extrudeParameters = new ExtrudeFactory.Parameters
            {
                Name = Naming.MakePadName(boardHole.Designator),
                DepthFromType = ExtrudeFactory.ProDepthFromType.PRO_EXT_DEPTH_FROM_ALL,
                DepthFromValue = 0,
                DepthToType = ExtrudeFactory.ProDepthToType.PRO_EXT_DEPTH_TO_ALL,
                RemoveMaterial = true
            };

            // The outline part is checked first, so a board that has one is cut there even when
            // region data is also available.
            if (boardContext.BoardOutlinePart != null)
            {
                // Bound to the outline part, so board lengths and positions are converted into
                // that part's units.
                var transformService = new GeometryTransformService(boardContext.BoardOutlinePart);

                var sketchCurves = MakeHoleSketch(boardHole, transformService);

                // Null only for a HoleType that MakeHoleSketch does not handle. In that case
                // neither a sketch nor an extrude is created.
                if (sketchCurves == null)
                    return null;

                // The sketch must exist before the extrude, because the extrude refers to it
                // through its ModelItemId.
                var sketch = SketchedCurveFactory.CreateSketchedCurveAutoDimension(
                    boardContext.BoardOutlinePart, 
                    sketchCurves, 
                    SketchedCurveFactory.DefaultProperties(Naming.GetHoleSketchName(boardHole.Designator)));

                extrudeParameters.SketcherId = sketch.ModelItemId;
                // The extrude depth is the board thickness converted through AdToCreo.
                extrudeParameters.DepthToValue = transformService.AdToCreo(boardContext.BoardData.BoardThickness);

                var extrude = ExtrudeFactory.CreateExtrude(boardContext.BoardOutlinePart, extrudeParameters, false);

                extrude.MarkFeatureWithCollaborationAttributes(boardHole);

                return extrude;
            }
            else if (IsMultiRegion(boardContext, assemblyExplorer, regionsAndContours))
            {
                // Sampled once, in board coordinates, and reused for every region's containment
                // test.
                var allBoundingPoints = GetHoleBoundingPoints(boardHole).ToArray();

                foreach (var region in boardContext.BoardData.BoardRegions.Values)
                {
                    // Matches the region by name rather than by key. If no name matches,
                    // FirstOrDefault yields a default pair whose Value is null, so the region is
                    // skipped.
                    ComplexShape contour = regionsAndContours.FirstOrDefault(r => r.Key.Name == region.Name).Value;
                    bool isHoleInContourRegion = contour != null && TopologyHelper.IsAnyPointInComplexShape(contour, allBoundingPoints);
                    if (isHoleInContourRegion)
                    {
                        // A region is skipped silently unless its part is found and
                        // GetRegionPlanars has an entry under its name. The out values are
                        // discarded.
                        var component = assemblyExplorer.FindRegionPart(boardContext, region, out _, out _, out _);
                        if (component != null && assemblyExplorer.GetRegionPlanars().ContainsKey(region.Name))
                        {
                            // Each region part gets its own transform, because the conversion is
                            // bound to the model it was built for.
                            var transformService = new GeometryTransformService(component);

                            var sketchCurves = MakeHoleSketch(boardHole, transformService);

                            if (sketchCurves != null)
                            {
                                var sketch = SketchedCurveFactory.CreateSketchedCurveAutoDimension(
                                    component,
                                    sketchCurves,
                                    SketchedCurveFactory.DefaultProperties(Naming.GetHoleSketchName(boardHole.Designator)));

                                extrudeParameters.SketcherId = sketch.ModelItemId;
                                // Uses the region's own height instead of the board thickness, so
                                // each region is cut through its own depth.
                                extrudeParameters.DepthToValue = transformService.AdToCreo(region.Height);

                                var extrude = ExtrudeFactory.CreateExtrude(component, extrudeParameters, false);

                                // Every matching region gets its own extrude tagged with the same
                                // designator, so one board hole can map to several features.
                                extrude.MarkFeatureWithCollaborationAttributes(boardHole);
                            }
                        }
                    }
                }
            }

            // Reached after the region loop, and also when there is neither an outline part nor
            // multi-region data.
            return null;
        }

        /// <summary>
        /// Builds the profile curves at the hole location with z = 0. Round uses only Diameter.
        /// Rectangular and slot pass Size and Rotation to their pad helpers, which also receive the
        /// transform for unit conversion.
        /// </summary>
        public static List<CurveSegment> MakeHoleSketch(BoardHole boardHole, GeometryTransformService transformService)
        {
            var location = new BoardPoint(boardHole.Location.X, boardHole.Location.Y, 0);

            switch (boardHole.HoleType)
            {
                case HoleType.Round:
                    return CirclePad.CreateCircleSketch(location, boardHole.Diameter, transformService);

                case HoleType.Rectangular:
                    return RectanglePad.CreateRectangleSketch(location, boardHole.Size, boardHole.Rotation, transformService);

                case HoleType.Slot:
                    return SlotPad.CreateSlotSketch(location, boardHole.Size, boardHole.Rotation, transformService);
            }

            // Any other HoleType gives null. Callers treat null as "nothing to cut".
            return null;
        }

        /// <summary>
        /// Samples points around the hole in board coordinates. Callers only ask whether any of
        /// them lies inside a region contour, so the points need to reach the hole's extent, not
        /// trace its outline. A HoleType outside the three cases gives an empty list.
        /// </summary>
        public static List<BoardPoint> GetHoleBoundingPoints(BoardHole boardHole)
        {
            var boundingPoints = new List<BoardPoint>();

            var location = new BoardPoint(boardHole.Location.X, boardHole.Location.Y, 0);
            var rotation = boardHole.Rotation;

            var locationX = location.X;
            var locationY = location.Y;
            var origin = new BoardPoint(locationX, locationY, 0);

            switch (boardHole.HoleType)
            {
                // Starts from the square circumscribing the circle. Its corners lie outside the
                // circle: for diameter 10 at (0,0), the corners are (±5, ±5), about 7.07 from the
                // centre.
                case HoleType.Round:
                    {
                        var radius = boardHole.Diameter / 2;
                        var boundingRectangle = new[]
                        {
                            new BoardPoint(locationX - radius, locationY - radius, 0),
                            new BoardPoint(locationX + radius, locationY - radius, 0),
                            new BoardPoint(locationX + radius, locationY + radius, 0),
                            new BoardPoint(locationX - radius, locationY + radius, 0)
                        };

                        boundingPoints.AddRange(boundingRectangle);

                        // The loop runs for i = 1 and 2. It calls RotatePoints with 90 / 3 = 30
                        // degrees each time and appends the array after every call, so the list
                        // ends with 12 entries covering the 0, 30 and 60 degree steps.
                        const int rotationSteps = 3;
                        for (var i = 1; i < rotationSteps; i++)
                        {
                            MathUtilities.RotatePoints(boundingRectangle, origin, 90.0 / rotationSteps);
                            boundingPoints.AddRange(boundingRectangle);
                        }
                        break;
                    }
                // The four corners of the full rectangle, rotated about the hole centre by the
                // hole rotation. For size 4 x 2 at (10,10), the unrotated corners are (8,9),
                // (12,9), (12,11) and (8,11).
                case HoleType.Rectangular:
                    {
                        var holeHalfWidth = boardHole.Size.X / 2;
                        var holeHalfHeight = boardHole.Size.Y / 2;
                        var boundingRectangle = new[]
                        {
                            new BoardPoint(locationX - holeHalfWidth, locationY - holeHalfHeight, 0),
                            new BoardPoint(locationX + holeHalfWidth, locationY - holeHalfHeight, 0),
                            new BoardPoint(locationX + holeHalfWidth, locationY + holeHalfHeight, 0),
                            new BoardPoint(locationX - holeHalfWidth, locationY + holeHalfHeight, 0)
                        };

                        MathUtilities.RotatePoints(boundingRectangle, origin, rotation);
                        boundingPoints.AddRange(boundingRectangle);
                        break;
                    }
                // Half-height is truncated to an integer, and half-width is reduced by it, so the
                // points sit at the ends of the straight section. Size 10 x 4 gives half-height 2
                // and half-width 5 - 2 = 3, so the points are x ± 3, y ± 2. Size 5 x 3 gives
                // (int)1.5 = 1 and (int)2.5 - 1 = 1.
                case HoleType.Slot:
                    {
                        var slotHalfHeight = (int)(boardHole.Size.Y / 2);
                        var slotHalfWidth = (int)(boardHole.Size.X / 2) - slotHalfHeight;
                        var boundingRectangle = new[]
                        {
                            new BoardPoint(locationX - slotHalfWidth, locationY - slotHalfHeight, 0),
                            new BoardPoint(locationX + slotHalfWidth, locationY - slotHalfHeight, 0),
                            new BoardPoint(locationX - slotHalfWidth, locationY + slotHalfHeight, 0),
                            new BoardPoint(locationX + slotHalfWidth, locationY + slotHalfHeight, 0)
                        };

                        MathUtilities.RotatePoints(boundingRectangle, origin, rotation);
                        boundingPoints.AddRange(boundingRectangle);

                        break;
                    }
            }

            return boundingPoints;
        }

        /// <summary>
        /// Single-region boards place one hole on the outline part, using the caller's surfaces and
        /// datum edges and the board thickness. Otherwise, each region whose contour contains a
        /// sampled point gets its own hole on its region part, placed from that part's own planes.
        /// Those region features are discarded and null is returned.
        /// </summary>
        private static ProFeature CreateCircularHole(BoardHole boardHole, 
            ReferenceDescriptor frontSurfaceReference, 
            ReferenceDescriptor backSurfaceReference, 
            ReferenceDescriptor datumXEdgeReference, 
            ReferenceDescriptor  datumYEdgeReference, 
            BoardContext boardContext,
            BoardAssembly assemblyExplorer,
            Dictionary<BoardRegion, ComplexShape> regionsAndContours)
        {
            // Comparing with false means a null BoardData does not take this branch.
            if (boardContext.BoardData?.IsMultiRegion() == false)
            {
                return CreateCircularHoleFeature(boardHole,
                    boardContext.BoardOutlinePart,
                    frontSurfaceReference,
                    backSurfaceReference,
                    datumXEdgeReference,
                    datumYEdgeReference,
                    boardContext.BoardData.BoardThickness);
            }

            // Sampled once and reused for every region.
            var holeBoundingPoints = GetHoleBoundingPoints(boardHole).ToArray();

            foreach (var region in boardContext.BoardData.BoardRegions.Values)
            {
                var component = assemblyExplorer.FindRegionPart(boardContext, region, out var ac, out var pc, out var cs);
                if (component != null
                    && assemblyExplorer.GetRegionPlanars().ContainsKey(region.Name))
                {
                    // Matched by region name. If nothing matches, the default pair has a null
                    // Value and the region is skipped.
                    var regionContour = regionsAndContours.FirstOrDefault(x => x.Key.Name.Equals(region.Name));
                    bool isHoleInContourRegion = regionContour.Value != null && TopologyHelper.IsAnyPointInComplexShape(regionContour.Value, holeBoundingPoints);
                        
                    if (isHoleInContourRegion)
                    {
                        // Get both the front/back sides from the region component and then pass them when creating the hole feature.
                        // The surface order will make a difference when the hole side (i.e. counterboare) faces away from the
                        // first surface. The hole will not create since the board's dimention might not be sufficient.
                        var createFeature = assemblyExplorer.GetRegionPlanars()[region.Name];
                        var inspector = new AssemblyInspector(component);
                        // Cut-via features are excluded before the datum planes are searched for.
                        var features = inspector.GetFeatures().Where(f => !f.IsCutViaFeature());
                        // The datum named "RIGHT" becomes the first dimension reference, so
                        // Location.X is measured from it. "TOP" becomes the second, so Location.Y
                        // is measured from it.
                        var regionTopPlane = features.FirstOrDefault(f => f.FeatureType == (int)ProFeatureType.PRO_FEAT_DATUM && f.ModelItemName == "RIGHT");
                        var regionBottomPlane = features.FirstOrDefault(f => f.FeatureType == (int)ProFeatureType.PRO_FEAT_DATUM && f.ModelItemName == "TOP");
                        // Takes the first surface of each datum feature as its selectable
                        // geometry.
                        var regionTopPlaneSurface = regionTopPlane.GetGeometryItems(ProType.PRO_SURFACE).First();
                        var regionBottomPlaneSurface = regionBottomPlane.GetGeometryItems(ProType.PRO_SURFACE).First();
                        var localFrontSurfaceReference = new ReferenceDescriptor(new ProSelection(regionTopPlaneSurface));
                        var localBackSurfaceReference = new ReferenceDescriptor(new ProSelection(regionBottomPlaneSurface));

                        // A hole is created only when the region's planar feature has surface
                        // geometry to pick front and back from.
                        if (createFeature.GetGeometryItems(ProType.PRO_SURFACE).Any())
                        {
                            var transformService = new GeometryTransformService(component);

                            // Front and back faces are picked from the planar feature using the
                            // part's NormalEpsilon tolerance. They become the placement surfaces,
                            // one of which is chosen by counter side or default.
                            var localFrontSurface = new ReferenceDescriptor(ExtrudeFactory.SelectFrontSurface(createFeature, transformService.NormalEpsilon, null));
                            var localBackSurface = new ReferenceDescriptor(ExtrudeFactory.SelectBackSurface(createFeature, transformService.NormalEpsilon, null));

                            // The created feature is not kept. The region's height serves as the
                            // thickness.
                            CreateCircularHoleFeature(boardHole,
                                component,
                                localFrontSurface,
                                localBackSurface,
                                localFrontSurfaceReference,
                                localBackSurfaceReference,
                                region.Height);
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// With no counter, a straight hole is placed on the back surface. With a counterbore or
        /// countersink, the surface is picked by IsOnTop. A CounterType other than None with
        /// neither flag set creates nothing and returns null.
        /// </summary>
        private static ProFeature CreateCircularHoleFeature(BoardHole boardHole, ProModel model, ReferenceDescriptor frontSurfaceReference, ReferenceDescriptor backSurfaceReference, ReferenceDescriptor datumXEdgeReference, ReferenceDescriptor datumYEdgeReference, double thickness)
        {
            if (boardHole.CounterType == CounterType.None)
            {
                return CreateStraightHoleFeature(boardHole, model, backSurfaceReference, datumXEdgeReference, datumYEdgeReference, thickness);
            }
            else if (boardHole.HasCounterbore || boardHole.HasCountersink)
            {
                // Counters opening on the top side are placed on the front surface, the others on
                // the back surface. The placement surface decides which side the counterbore or
                // countersink opens on.
                var surface = boardHole.IsOnTop
                    ? frontSurfaceReference
                    : backSurfaceReference;

                // An angle outside 60 to 180 degrees only logs a warning, and the feature is still
                // built with that angle. For example, 45 degrees is logged and then written as is.
                if (boardHole.HasCountersink && (boardHole.CounterAngle < 60d || boardHole.CounterAngle > 180d))
                {
                    CreoApp.CreoHost.MechatronicAddin.ErrorHandlingService.LogWarning($"Countersink hole '{boardHole.Designator}' has angle {boardHole.CounterAngle} degrees, it is out of range from 60 to 180 degrees");
                }

                // HasCounterbore is passed as the counterbore switch, so when both flags are set
                // the counterbore is built and the countersink ignored.
                return CreateCounterboreContersinkHoleFeature(boardHole, boardHole.HasCounterbore, model, surface, datumXEdgeReference, datumYEdgeReference, thickness);
            }

            return null;
        }

        /// <summary>
        /// Builds a complete hole element tree and creates the feature from it. The level argument
        /// of each Append call places the element under the preceding compound one level up, so the
        /// order and levels of these calls define the tree. Lengths pass through AdToCreo for this
        /// model.
        /// </summary>
        private static ProFeature CreateStraightHoleFeature(BoardHole boardHole, ProModel model, ReferenceDescriptor surfaceReference, ReferenceDescriptor datumXEdgeReference, ReferenceDescriptor datumYEdgeReference, double thickness)
        {
            var transformService = new GeometryTransformService(model);

            var treeFactory = new ProFeatureTreeFactory();
            treeFactory.AppendCompound(0, ProElementId.PRO_E_FEATURE_TREE);
            treeFactory.AppendInteger(1, ProElementId.PRO_E_FEATURE_TYPE, (int)ProFeatureType.PRO_FEAT_HOLE);
            // STRAIGHT form with the STRAIGHT new type is the pair that ExtractParameters reads as
            // a straight hole, taking its diameter from PRO_E_DIAMETER.
            treeFactory.AppendInteger(1, ProElementId.PRO_E_FEATURE_FORM, (int)ProHleType.PRO_HLE_TYPE_STRAIGHT);
            treeFactory.AppendWideString(1, ProElementId.PRO_E_STD_FEATURE_NAME, Naming.MakePadName(boardHole.Designator));

            treeFactory.AppendCompound(1, ProElementId.PRO_E_HLE_COM);
            treeFactory.AppendInteger(2, ProElementId.PRO_E_HLE_TYPE_NEW, (int)ProHleNewType.PRO_HLE_NEW_TYPE_STRAIGHT);
            treeFactory.AppendDouble(2, ProElementId.PRO_E_DIAMETER, transformService.AdToCreo(boardHole.Diameter));
            treeFactory.AppendCompound(2, ProElementId.PRO_E_HOLE_STD_DEPTH);

            treeFactory.AppendCompound(3, ProElementId.PRO_E_HOLE_DEPTH_TO);
            // Both ends are through-all. The to-side carries the converted thickness and the
            // from-side zero.
            treeFactory.AppendInteger(4, ProElementId.PRO_E_HOLE_DEPTH_TO_TYPE, (int)ProHoleStraightDepType.PRO_HLE_STRGHT_THRU_ALL_DEPTH);
            treeFactory.AppendDouble(4, ProElementId.PRO_E_EXT_DEPTH_TO_VALUE, transformService.AdToCreo(thickness));
            treeFactory.AppendCompound(4, ProElementId.PRO_E_EXT_DEPTH_TO_REF);

            treeFactory.AppendCompound(3, ProElementId.PRO_E_HOLE_DEPTH_FROM);
            treeFactory.AppendInteger(4, ProElementId.PRO_E_HOLE_DEPTH_FROM_TYPE, (int)ProHoleStraightDepType.PRO_HLE_STRGHT_THRU_ALL_DEPTH);
            treeFactory.AppendDouble(4, ProElementId.PRO_E_EXT_DEPTH_FROM_VALUE, 0);
            treeFactory.AppendCompound(4, ProElementId.PRO_E_EXT_DEPTH_FROM_REF);

            treeFactory.AppendCompound(1, ProElementId.PRO_E_HLE_PLACEMENT);
            // Linear placement: the primary surface, then two references, each with a distance
            // taken from the hole's X and Y location.
            treeFactory.AppendSelection(2, ProElementId.PRO_E_HLE_PRIM_REF, surfaceReference);
            treeFactory.AppendInteger(2, ProElementId.PRO_E_HLE_PL_TYPE, (int)ProHolePlType.PRO_HLE_PL_TYPE_LIN);
            treeFactory.AppendSelection(2, ProElementId.PRO_E_HLE_DIM_REF1, datumXEdgeReference);
            treeFactory.AppendDouble(2, ProElementId.PRO_E_HLE_DIM_DIST1, transformService.AdToCreo(boardHole.Location.X));
            treeFactory.AppendSelection(2, ProElementId.PRO_E_HLE_DIM_REF2, datumYEdgeReference);
            treeFactory.AppendDouble(2, ProElementId.PRO_E_HLE_DIM_DIST2, transformService.AdToCreo(boardHole.Location.Y));

            var featureTreeRoot = treeFactory.Root();
            // The tree root is handed to ProFeature with INCOMPLETE_FEAT as the create option.
            var feature = new ProFeature(model, featureTreeRoot, ProFeature.CreateOptions.INCOMPLETE_FEAT);

            feature.MarkFeatureWithCollaborationAttributes(boardHole);

            return feature;
        }

        /// <summary>
        /// Same layout as the straight tree, with a SKETCHED form and the CUSTOM new type.
        /// ExtractParameters reads that combination back as a supported counterbore or countersink.
        /// The hole diameter goes into PRO_E_HLE_HOLEDIAM while PRO_E_DIAMETER is written as 0,
        /// which matches where ExtractParameters reads non-straight diameters.
        /// </summary>
        private static ProFeature CreateCounterboreContersinkHoleFeature(BoardHole boardHole, bool isCounterbore, ProModel model, ReferenceDescriptor surfaceReference, ReferenceDescriptor datumXEdgeReference, ReferenceDescriptor datumYEdgeReference, double thickness)
        {
            var transformService = new GeometryTransformService(model);

            var treeFactory = new ProFeatureTreeFactory();
            treeFactory.AppendCompound(0, ProElementId.PRO_E_FEATURE_TREE);
            treeFactory.AppendInteger(1, ProElementId.PRO_E_FEATURE_TYPE, (int)ProFeatureType.PRO_FEAT_HOLE);
            treeFactory.AppendInteger(1, ProElementId.PRO_E_FEATURE_FORM, (int)ProHleType.PRO_HLE_TYPE_SKETCHED);
            treeFactory.AppendWideString(1, ProElementId.PRO_E_STD_FEATURE_NAME, Naming.MakePadName(boardHole.Designator));

            treeFactory.AppendCompound(1, ProElementId.PRO_E_HLE_COM);
            treeFactory.AppendInteger(2, ProElementId.PRO_E_HLE_TYPE_NEW, (int)ProHleNewType.PRO_HLE_CUSTOM_TYPE);
            treeFactory.AppendInteger(2, ProElementId.PRO_E_HLE_ADD_THREAD, (int)ProHleAddThrdFlag.PRO_HLE_NO_THREAD);
            treeFactory.AppendDouble(2, ProElementId.PRO_E_DIAMETER, 0);
            treeFactory.AppendDouble(2, ProElementId.PRO_E_HLE_HOLEDIAM, transformService.AdToCreo(boardHole.Diameter));
            // Through-all with the shoulder depth scheme. The drill depth is the converted
            // thickness.
            treeFactory.AppendInteger(2, ProElementId.PRO_E_HLE_DEPTH, (int)ProHleStdDepType.PRO_HLE_STD_THRU_ALL_DEPTH);
            treeFactory.AppendInteger(2, ProElementId.PRO_E_HLE_DEPTH_DIM_TYPE, (int)ProHleDepDimScheme.PRO_HLE_DEP_SHOULDER_DIM_SCHEME);
            treeFactory.AppendDouble(2, ProElementId.PRO_E_HLE_DRILLDEPTH, transformService.AdToCreo(thickness));
            // Counterbore depth and diameter are converted lengths. The flags set the counterbore
            // and clear the countersink, so a read-back yields IsCounterbore true and
            // IsCountersink false.
            if (isCounterbore)
            {
                treeFactory.AppendDouble(2, ProElementId.PRO_E_HLE_CBOREDEPTH, transformService.AdToCreo(boardHole.CounterDepth)); // Counterbore depth
                treeFactory.AppendDouble(2, ProElementId.PRO_E_HLE_CBOREDIAM, transformService.AdToCreo(boardHole.CounterSize)); // Counterbore dia
                treeFactory.AppendInteger(2, ProElementId.PRO_E_HLE_ADD_EXIT_CSINK, (int)ProHleAddExitCsinkFlag.PRO_HLE_NO_EXIT_CSINK);
                treeFactory.AppendInteger(2, ProElementId.PRO_E_HLE_ADD_CBORE, (int)ProHleAddCboreFlag.PRO_HLE_ADD_CBORE);
                treeFactory.AppendInteger(2, ProElementId.PRO_E_HLE_ADD_CSINK, (int)ProHleAddCsinkFlag.PRO_HLE_NO_CSINK);
            }
            else
            {
                // The countersink angle is in degrees and is written unconverted, while its
                // diameter is a converted length.
                treeFactory.AppendDouble(2, ProElementId.PRO_E_HLE_CSINKANGLE, boardHole.CounterAngle); // Countersink angle
                treeFactory.AppendDouble(2, ProElementId.PRO_E_HLE_CSINKDIAM, transformService.AdToCreo(boardHole.CounterSize)); // Countersink dia
                treeFactory.AppendInteger(2, ProElementId.PRO_E_HLE_ADD_EXIT_CSINK, 0);
                treeFactory.AppendDouble(2, ProElementId.PRO_E_HLE_EXIT_CSINKDIAM, 0);
                treeFactory.AppendDouble(2, ProElementId.PRO_E_HLE_EXIT_CSINKANGLE, 0);
                treeFactory.AppendInteger(2, ProElementId.PRO_E_HLE_ADD_CBORE, (int)ProHleAddCboreFlag.PRO_HLE_NO_CBORE);
                treeFactory.AppendInteger(2, ProElementId.PRO_E_HLE_ADD_CSINK, (int)ProHleAddCsinkFlag.PRO_HLE_ADD_CSINK);
            }
            // Creation direction and top clearance are written the same way for both counter
            // kinds.
            treeFactory.AppendInteger(2, ProElementId.PRO_E_HLE_CRDIR_FLIP, (int)ProHoleCrDir.PRO_HLE_CR_IN_SIDE_ONE);
            treeFactory.AppendInteger(2, ProElementId.PRO_E_HLE_TOP_CLEARANCE, (int)ProHleTopClrncFlag.PRO_HOLE_GEN_CLRNCE);

            treeFactory.AppendCompound(2, ProElementId.PRO_E_HOLE_STD_DEPTH);
            treeFactory.AppendCompound(3, ProElementId.PRO_E_HOLE_DEPTH_TO);
            treeFactory.AppendInteger(4, ProElementId.PRO_E_HOLE_DEPTH_TO_TYPE, (int)ProHoleStraightDepType.PRO_HLE_STRGHT_THRU_ALL_DEPTH);
            // Unlike the straight tree, the depth-to value here is 0. The drill depth above
            // carries the thickness instead.
            treeFactory.AppendDouble(4, ProElementId.PRO_E_EXT_DEPTH_TO_VALUE, 0d);
            treeFactory.AppendCompound(4, ProElementId.PRO_E_EXT_DEPTH_TO_REF);

            treeFactory.AppendCompound(3, ProElementId.PRO_E_HOLE_DEPTH_FROM);
            treeFactory.AppendInteger(4, ProElementId.PRO_E_HOLE_DEPTH_FROM_TYPE, (int)ProHoleStraightDepType.PRO_HLE_STRGHT_THRU_ALL_DEPTH);
            treeFactory.AppendDouble(4, ProElementId.PRO_E_EXT_DEPTH_FROM_VALUE, 0d);
            treeFactory.AppendCompound(4, ProElementId.PRO_E_EXT_DEPTH_FROM_REF);

            // Placement is identical to the straight hole: the surface picked by IsOnTop, then
            // distances X and Y from the two references.
            treeFactory.AppendCompound(1, ProElementId.PRO_E_HLE_PLACEMENT);
            treeFactory.AppendSelection(2, ProElementId.PRO_E_HLE_PRIM_REF, surfaceReference);
            treeFactory.AppendInteger(2, ProElementId.PRO_E_HLE_PL_TYPE, (int)ProHolePlType.PRO_HLE_PL_TYPE_LIN);
            treeFactory.AppendSelection(2, ProElementId.PRO_E_HLE_DIM_REF1, datumXEdgeReference);
            treeFactory.AppendDouble(2, ProElementId.PRO_E_HLE_DIM_DIST1, transformService.AdToCreo(boardHole.Location.X));
            treeFactory.AppendSelection(2, ProElementId.PRO_E_HLE_DIM_REF2, datumYEdgeReference);
            treeFactory.AppendDouble(2, ProElementId.PRO_E_HLE_DIM_DIST2, transformService.AdToCreo(boardHole.Location.Y));

            var featureTreeRoot = treeFactory.Root();
            var feature = new ProFeature(model, featureTreeRoot, ProFeature.CreateOptions.INCOMPLETE_FEAT);

            feature.MarkFeatureWithCollaborationAttributes(boardHole);

            return feature;
        }

        /// <summary>
        /// Writes designator, original designator, unique id and plated state onto every feature
        /// this class creates, with plated stored as the text "true" or "false". The associated
        /// component is written only when non-null. The rectangular flag is written only for
        /// rectangular holes, so other types carry no such property at all.
        /// </summary>
        public static void MarkFeatureWithCollaborationAttributes(this ProFeature feature, BoardHole boardHole)
        {
            DocumentProperties.SetStringProperty(feature, "MelnotroMCAD_Hole", boardHole.Designator);
            DocumentProperties.SetStringProperty(feature, "MelnotroMCAD_HoleOrig", boardHole.OriginalDesignator);
            DocumentProperties.SetStringProperty(feature, "MelnotroMCAD_HoleUID", boardHole.UniqueID);
            DocumentProperties.SetStringProperty(feature, "MelnotroMCAD_Plated", boardHole.IsPlated ? "true" : "false");

            if (boardHole.AssociatedComponentDesignator != null)
            {
                DocumentProperties.SetStringProperty(feature, "MelnotroMCAD_AssociatedComponent", boardHole.AssociatedComponentDesignator);
            }

            if (boardHole.HoleType == HoleType.Rectangular)
            {
                DocumentProperties.SetStringProperty(feature, "MelnotroMCAD_IsRectangular", "true");
            }
        }

        /// <summary>
        /// Returns null for any feature that is not a hole. Otherwise reads name, diameter, both
        /// depth ends and placement from the element tree. The diameter element depends on the new
        /// type: PRO_E_DIAMETER for straight holes, and PRO_E_HLE_HOLEDIAM for every other type.
        /// </summary>
        public static Parameters ExtractParameters(ProFeature holeFeature)
        {
            if (holeFeature.FeatureType != (int)ProFeatureType.PRO_FEAT_HOLE)
            {
                return null;
            }

            var treeRoot = holeFeature.ElemtreeExtract();

            var holeSection = treeRoot.GetChildById(ProElementId.PRO_E_HLE_COM);
            var depSection = holeSection.GetChildById(ProElementId.PRO_E_HOLE_STD_DEPTH);
            var placementSection = treeRoot.GetChildById(ProElementId.PRO_E_HLE_PLACEMENT);

            var newHole = holeSection.GetChildById(ProElementId.PRO_E_HLE_TYPE_NEW)
                .IntegerValue;

            bool isStraightHole = newHole == (int)ProHleNewType.PRO_HLE_NEW_TYPE_STRAIGHT;
            bool isCustomHole = newHole == (int)ProHleNewType.PRO_HLE_CUSTOM_TYPE;

            var diameter = holeSection.GetChildById(isStraightHole ? ProElementId.PRO_E_DIAMETER : ProElementId.PRO_E_HLE_HOLEDIAM)
                .DoubleValue;

            // Missing placement elements give null through the null-conditional, and that null is
            // passed on to ReferenceDescriptor.Create.
            var dimRef1 = placementSection.GetChildById(ProElementId.PRO_E_HLE_DIM_REF1)?.ReferenceValue;
            var dimRef2 = placementSection.GetChildById(ProElementId.PRO_E_HLE_DIM_REF2)?.ReferenceValue;
            var primRef = placementSection.GetChildById(ProElementId.PRO_E_HLE_PRIM_REF)?.ReferenceValue;

            // The counter fields start false or zero, so every non-custom hole returns with no
            // counter data and is not marked unsupported.
            var parameters = new Parameters
            {
                Name = treeRoot.GetChildById(ProElementId.PRO_E_STD_FEATURE_NAME).WideStringValue,
                Diameter = diameter,

                DepthFromType = depSection.GetChildById(ProElementId.PRO_E_HOLE_DEPTH_FROM, ProElementId.PRO_E_HOLE_DEPTH_FROM_TYPE).IntegerValue,
                DepthFromValue = depSection.GetChildById(ProElementId.PRO_E_HOLE_DEPTH_FROM, ProElementId.PRO_E_EXT_DEPTH_FROM_VALUE).DoubleValue,

                DepthToType = depSection.GetChildById(ProElementId.PRO_E_HOLE_DEPTH_TO, ProElementId.PRO_E_HOLE_DEPTH_TO_TYPE).IntegerValue,
                DepthToValue = depSection.GetChildById(ProElementId.PRO_E_HOLE_DEPTH_TO, ProElementId.PRO_E_EXT_DEPTH_TO_VALUE).DoubleValue,

                PlacementSurface = ReferenceDescriptor.Create(primRef),
                PlacementReference1 = ReferenceDescriptor.Create(dimRef1),
                PlacementReference2 = ReferenceDescriptor.Create(dimRef2),

                ReferenceDistance1 = placementSection.GetChildById(ProElementId.PRO_E_HLE_DIM_DIST1).DoubleValue,
                ReferenceDistance2 = placementSection.GetChildById(ProElementId.PRO_E_HLE_DIM_DIST2).DoubleValue,

                IsCounterbore = false,
                IsCountersink = false,
                CounterDepth = 0,
                CounterSize = 0,
                CounterAngle = 0,
                IsUnsupportedType = false
            };

            // Only CUSTOM holes are checked for counters and for unsupported combinations.
            if (isCustomHole)
            {
                // A missing flag element yields null, which never equals the present code, so the
                // flag reads as false.
                parameters.IsCounterbore = (holeSection.GetChildById(ProElementId.PRO_E_HLE_ADD_CBORE)?.IntegerValue == (int)ProHleAddCboreFlag.PRO_HLE_ADD_CBORE);
                parameters.IsCountersink = (holeSection.GetChildById(ProElementId.PRO_E_HLE_ADD_CSINK)?.IntegerValue == (int)ProHleAddCsinkFlag.PRO_HLE_ADD_CSINK);

                var threadAdded = treeRoot.GetChildById(ProElementId.PRO_E_HLE_COM, ProElementId.PRO_E_HLE_ADD_THREAD);

                // Unsupported when both counters are present, when the form is not SKETCHED, or
                // when a thread was added. For example, a custom hole whose form is STRAIGHT is
                // flagged even if it has a single counterbore.
                if ((parameters.IsCounterbore && parameters.IsCountersink) ||
                   (treeRoot.GetChildById(ProElementId.PRO_E_FEATURE_FORM).IntegerValue != (int)ProHleType.PRO_HLE_TYPE_SKETCHED) ||
                   (threadAdded?.IntegerValue == (int)ProHleAddThrdFlag.PRO_HLE_ADD_THREAD))
                {
                    parameters.IsUnsupportedType = true;
                }

                if (parameters.IsCounterbore)
                {
                    // A missing element falls back to 0.
                    parameters.CounterDepth = holeSection.GetChildById(ProElementId.PRO_E_HLE_CBOREDEPTH)?.DoubleValue ?? 0;
                    parameters.CounterSize = holeSection.GetChildById(ProElementId.PRO_E_HLE_CBOREDIAM)?.DoubleValue ?? 0;
                }

                if (parameters.IsCountersink)
                {
                    parameters.CounterAngle = holeSection.GetChildById(ProElementId.PRO_E_HLE_CSINKANGLE)?.DoubleValue ?? 0;
                    // Written after the counterbore block, so if both flags are set this diameter
                    // replaces the counterbore one.
                    parameters.CounterSize = holeSection.GetChildById(ProElementId.PRO_E_HLE_CSINKDIAM)?.DoubleValue ?? 0;                    
                }
              }

            return parameters;
        }

        /// <summary>
        /// Extracts the tree, swaps the two dimension references and distances, then redefines the
        /// feature with the edited tree. The distances are written as given, with no AdToCreo step,
        /// so they must already be in model units.
        /// </summary>
        public static void UpdateHolePlacementReferences(ProFeature feature, ProReference newRef1, ProReference newRef2, double dimDist1, double dimdist2)
        {
            var treeRoot = feature.ElemtreeExtract();

            UpdateReferenceToDimentions(treeRoot, newRef1, newRef2, dimDist1, dimdist2);
            feature.Redefine(treeRoot, ProFeature.CreateOptions.NO_OPTS);
        }

        /// <summary>
        /// Changes the tree only when the placement compound and all four child elements exist.
        /// Otherwise it leaves the tree as it was and does nothing, so a partial update never
        /// happens.
        /// </summary>
        private static void UpdateReferenceToDimentions(ProElement treeRoot, ProReference newRef1, ProReference newRef2, double dimDist1, double dimdist2)
        {
            var placementSection = treeRoot.GetChildById(ProElementId.PRO_E_HLE_PLACEMENT);
            if (placementSection != null)
            {
                var reference1Element = placementSection.GetChildById(ProElementId.PRO_E_HLE_DIM_REF1);
                var reference2Element = placementSection.GetChildById(ProElementId.PRO_E_HLE_DIM_REF2);
                var distance1Element = placementSection.GetChildById(ProElementId.PRO_E_HLE_DIM_DIST1);
                var distance2Element = placementSection.GetChildById(ProElementId.PRO_E_HLE_DIM_DIST2);

                if (reference1Element != null && reference2Element != null && distance1Element != null && distance2Element != null)
                {
                    reference1Element.ReferenceValue = newRef1;
                    reference2Element.ReferenceValue = newRef2;
                    distance1Element.DoubleValue = dimDist1;
                    distance2Element.DoubleValue = dimdist2;
                }
            }
        }

        /// <summary>
        /// Edits only counter values, not counter kind, hole type or placement. Holes without a
        /// counter return before the tree is extracted. Counterbore takes priority when both flags
        /// are set. Lengths are converted for the model, and the angle is written in degrees.
        /// </summary>
        public static void UpdateHoleProperties(ProModel model, ProFeature feature, BoardHole boardHole)
        {
            if (boardHole.CounterType == CounterType.None)
            {
                return;
            }

            var transformService = new GeometryTransformService(model);

            var treeRoot = feature.ElemtreeExtract();
            var holeSection = treeRoot.GetChildById(ProElementId.PRO_E_HLE_COM);

            if (boardHole.HasCounterbore)
            {
                holeSection.GetChildById(ProElementId.PRO_E_HLE_CBOREDEPTH).DoubleValue = transformService.AdToCreo(boardHole.CounterDepth);
                holeSection.GetChildById(ProElementId.PRO_E_HLE_CBOREDIAM).DoubleValue = transformService.AdToCreo(boardHole.CounterSize);
            }
            else if(boardHole.HasCountersink)
            {
                holeSection.GetChildById(ProElementId.PRO_E_HLE_CSINKANGLE).DoubleValue = boardHole.CounterAngle;
                holeSection.GetChildById(ProElementId.PRO_E_HLE_CSINKDIAM).DoubleValue = transformService.AdToCreo(boardHole.CounterSize);
            }

            // The edited tree takes effect only through this Redefine call.
            feature.Redefine(treeRoot, ProFeature.CreateOptions.NO_OPTS);
        }

        /// <summary>
        /// Follows the primary placement reference to its model item. Returns it only when it is a
        /// surface, and any missing step yields null.
        /// </summary>
        public static ProModelitem GetHoleSurfaceModelItem(ProFeature feature)
        {
            var placementReference = feature.ElemtreeExtract()
                                     .GetChildById(ProElementId.PRO_E_HLE_PLACEMENT, ProElementId.PRO_E_HLE_PRIM_REF)
                                     ?.ReferenceValue?.ToSelection();

            var modelItem = placementReference?.ModelItem;

            return modelItem?.ModelItemType == ProType.PRO_SURFACE ? modelItem : null;
        }
    }
}
