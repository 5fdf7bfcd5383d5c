/*
 * Reads a Creo board model, either a single board outline part or a multiregion rigid-flex
 * assembly, and turns it into an IDesignData with outline, thickness, layers, holes, cutouts,
 * board areas, bends, fillets, chamfers and component types. Export drives the work: it copies the
 * resolved outline part into the shared BoardContext, builds the outline, collects and
 * cross-checks features per region, and then fills a CreoBoardDesignData. Most collectors branch
 * on BoardAssembly.IsMultiregion. Their static variants remove items repeated across region parts
 * by designator and compare the shapes of the copies. Cutout collection also edits the model:
 * multi-loop cutout features are split into new Creo features, and the features they replace are
 * deleted. The exporter owns its BoardAssembly and releases it in Dispose.
 */
namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.Linq;
    using Contracts;
    using Contracts.Composition;
    using Contracts.Design.Sketches;
    using Contracts.Settings.Caching;
    using Contracts.Sketches;
    using Contracts.Utilities;
    using CreoApp.CreoHost;
    using Hosting;
    using static Hosting.CreoApi.ProFeatureParameters;
    using Hosting.CreoDesign;
    using Interfaces;
    using Mechatronic.Design;
    using NLog;
    using Melnotro.Designer.Mechatronic.Plugin.Server;
    using Plugin.Properties;
    using Settings;

    /// <summary>
    /// Built around one BoardContext. The constructor resolves services from the composition
    /// container and wraps the context in a BoardAssembly, which Export and the instance collectors
    /// read. Dispose releases that assembly.
    /// </summary>
    internal class BoardAssemblyExporter : IDisposable
    {
        private readonly IComponentCompositionService compositionService = null;
        /// <summary>
        /// Supplies EnableComponentsRecognition to Export and is handed on to
        /// ComponentTypesDictionary and to the repository's CCID validation.
        /// </summary>
        private readonly ServerSettingsLazyCache serverSettingsCache;
        private readonly IErrorHandlingService errorHandlingService;
        private readonly ICreoHostingService creoHostingService;
        private readonly IDocumentService documentService;
        private readonly IBoardGeometryService boardGeometryService = null;
        private readonly IRepositoryService repositoryService = null;
        private readonly IPluginServerConnectionService pluginServerConnectionService = null;
        private readonly PartsLibrary partsLibrary = null;
        /// <summary>
        /// Serialized component storage read by ComponentTypesDictionary. The constructor attaches
        /// it to the root assembly for multiregion boards and to the outline part otherwise, and
        /// Export warns when it reports corruption.
        /// </summary>
        private readonly SerializedCreoComponentStorage storage = null;
        /// <summary>
        /// Provides the minimum component height setting, which Export converts from millimetres to
        /// board coordinates.
        /// </summary>
        private readonly CreoSettingsService settingsService = null;
        private readonly IMeasurementUnitsService measurementUnitsService = null;
        private readonly IDesignShapeService designShapeService = null;
        /// <summary>
        /// Shared with the caller. Export overwrites its BoardOutlinePart and BoardOutlineComponent
        /// with the ones found by boardAssembly, and several helpers read the outline part from
        /// here rather than from boardAssembly.
        /// </summary>
        private BoardContext boardContext = null;
        /// <summary>
        /// Created in the constructor from boardContext, owned by this exporter and disposed in
        /// Dispose.
        /// </summary>
        private BoardAssembly boardAssembly = null;
        private const bool IsOnTopDefaultValue = true;

        #region Public Methods

        /// <summary>
        /// Reads the fold index stored as a parameter on a bending feature. A feature without that
        /// parameter yields 0, so unmarked bends share fold index 0 when GetBendingLines groups
        /// them.
        /// </summary>
        internal static int GetFoldIndex(ProFeature bendingFeature)
        {
            ProParameter foldIndexParameter = ProParameter.GetModelItemParameter(bendingFeature, DocumentProperties.BendFoldIndex);
            if (foldIndexParameter == null)
            {
                return 0;
            }
            return foldIndexParameter.ParameterValue.IntegerValue;
        }

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Services passed in directly are stored as given. The rest are resolved from
        /// compositionService, so it must be non-null and able to resolve each of them before the
        /// BoardAssembly is built from boardContext.
        /// </summary>
        public BoardAssemblyExporter(BoardContext boardContext,
                             IComponentCompositionService compositionService,
                             ServerSettingsLazyCache serverSettingsCache,
                             ICreoHostingService creoHostingService,
                             IDocumentService documentService)
        {
            this.creoHostingService = creoHostingService;
            this.documentService = documentService;

            this.compositionService = compositionService;
            this.serverSettingsCache = serverSettingsCache;

            this.errorHandlingService = compositionService.Resolve<IErrorHandlingService>();
            this.partsLibrary = compositionService.Resolve<PartsLibrary>();
            this.boardGeometryService = compositionService.Resolve<IBoardGeometryService>();
            this.pluginServerConnectionService = compositionService.Resolve<IPluginServerConnectionService>();
            this.repositoryService = compositionService.Resolve<IRepositoryService>();
            this.settingsService = compositionService.Resolve<CreoSettingsService>();
            this.measurementUnitsService = compositionService.Resolve<IMeasurementUnitsService>();
            this.designShapeService = compositionService.Resolve<IDesignShapeService>();

            this.boardContext = boardContext;
            this.boardAssembly = new BoardAssembly(boardContext);

            // Which model backs the component storage depends on the board kind: a multiregion
            // board keeps it on the root assembly, a single board on its outline part.
            if (this.boardAssembly.IsMultiregion)
            {
                this.storage = new SerializedCreoComponentStorage(this.boardAssembly.RootAssembly, this.errorHandlingService);
            }
            else
            {
                this.storage = new SerializedCreoComponentStorage(this.boardAssembly.BoardOutlinePart, this.errorHandlingService);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Builds the outer contour of a multiregion board from its region sketches. RegionHelper
        /// reads one sketch per region, the sketches are merged into one contour while the lines
        /// shared between regions come back as split lines, and the contour is then simplified.
        /// regionSketches and boardRegions are returned for the synchronization checks, bend lookup
        /// and the exported design data.
        /// </summary>
        private ComplexShape GetMultiRegionBoardOutline(
                    BoardAssembly board, out List<SplitLine> splitLines, out Dictionary<string, BoardRegion> boardRegions,
                    out Dictionary<BoardRegion, ComplexShape> regionSketches, bool showErrors)
        {
            // The same expand size, 100, is passed to both contour extraction and simplification,
            // so changing it here changes both steps together.
            int boardRegionExpandSize = 100;

            regionSketches = RegionHelper.GetRegions(this.boardContext, board, this.errorHandlingService, showErrors);

            List<GeometricShape> contour = TopologyHelper.GetContourAndExtractSplitLines(regionSketches, boardRegionExpandSize, out splitLines);

            // Keyed by region name, and ToDictionary throws if two regions share a name.
            // GetBendingLines later looks regions up by flex part key, so region names and part
            // keys must match there.
            boardRegions = regionSketches.ToDictionary(pair => pair.Key.Name, pair => pair.Key);

            IEnumerable<GeometricShape> preparedContour = TopologyHelper.SimplifyContour(contour, boardRegionExpandSize);

            return new ComplexShape { Shapes = preparedContour.ToArray() };
        }

        /// <summary>
        /// Converts an inner-layer bend radius to the middle layer of a flex region by moving it
        /// half the flex thickness further out while keeping its sign. For example, inner 500 with
        /// thickness 100 gives 550, inner -500 gives -550, and 0 stays 0.
        /// </summary>
        internal static int GetMiddleLayerRadiusByInnerLayerRadius(int innerLayerRadius, int flexThickness) 
        {
            // Integer division, so an odd thickness loses half a unit: a thickness of 101 gives an
            // offset of 50.
            int middleLayerOffset = flexThickness / 2;
            if (innerLayerRadius == 0)
            {
                return 0;
            }
            else if (innerLayerRadius > 0)
            {
                return innerLayerRadius + middleLayerOffset;
            }
            else
            {
                return innerLayerRadius - middleLayerOffset;
            }            
        }

        /// <summary>
        /// Collects bend lines from the bending features of every flex region part, converts them
        /// to board coordinates and merges bends that appear in more than one flex part into one
        /// line carrying all affected regions. Returns null rather than an empty list when no bend
        /// is found.
        /// </summary>
        private List<BendingLine> GetBendingLines(Dictionary<string, BoardRegion> boardRegions)
        {
            // The using block disposes the ScopesLogger on every exit path, including the early
            // null return below.
            using (new ScopesLogger(MechatronicAddin.ErrorHandlingService, false))
            {
                List<BendingLine> bendingLines = new List<BendingLine>();

                foreach (KeyValuePair<string, ProPart> namePartPair in this.boardAssembly.RegionFlexParts)
                {
                    AssemblyInspector assemblyInspector = new AssemblyInspector(namePartPair.Value);
                    // Suppressed bends are collected along with active ones. Bending features with
                    // any other status are ignored.
                    IEnumerable<ProFeature> bendingFeatures = assemblyInspector.GetFeatures().Where(x => x.FeatureType == (int)ProFeatureType.BendingGraphicalFeature &&
                        (x.FeatureStatus == ProFeature.Status.ACTIVE || x.FeatureStatus == ProFeature.Status.SUPPRESSED));

                    // One transformer per flex part, so endpoint and radius conversions use that
                    // part's coordinate frame.
                    GeometryTransformService transformer = new GeometryTransformService(namePartPair.Value);

                    foreach (ProFeature bendingFeature in bendingFeatures)
                    {
                        BendFactory.Parameters bendingParams = BendFactory.ExtractParameters(bendingFeature);
                        ICurve curve = bendingParams.Curve?.ToCurve();

                        // A bend without a straight-line curve is logged and skipped, and the
                        // remaining bends are still collected.
                        if (curve == null || curve.Data?.LineData == null)
                        {
                            errorHandlingService.LogError($"Cannot find curve for bend '{bendingParams.Name}'");
                            continue;
                        }

                        var tmp = curve.Data.LineData;

                        Point3D end1 = tmp.End1;
                        Point3D end2 = tmp.End2;
                        // Endpoints are projected onto the board plane: X and Y are converted from
                        // Creo to board coordinates and Z is set to 0.
                        BoardPoint end1BoardPoint = new BoardPoint(transformer.CreoToAd(end1.X), transformer.CreoToAd(end1.Y), 0);
                        BoardPoint end2BoardPoint = new BoardPoint(transformer.CreoToAd(end2.X), transformer.CreoToAd(end2.Y), 0);

                        int regionRadius = transformer.CreoToAd(bendingParams.Radius);
                        // When the assembly is marked with the RF1 rigid-flex version, the stored
                        // radius is treated as the inner-layer radius and converted to the
                        // middle-layer radius. The region's thickness is the absolute difference
                        // of its layer Z top and bottom. boardRegions must contain the flex part's
                        // key or the indexer throws KeyNotFoundException.
                        if (DocumentProperties.GetModelStringProperty(boardContext.Assembly, DocumentProperties.RigidFlexVersion)
                            .Equals(DocumentProperties.RigidFlexVersion_RF1))
                        {
                            BoardRegion currentRegion = boardRegions[namePartPair.Key];
                            regionRadius = GetMiddleLayerRadiusByInnerLayerRadius(regionRadius, Math.Abs(currentRegion.RegionLayerZTop - currentRegion.RegionLayerZBottom));
                        }

                        BendingLine bendingLine= new BendingLine(end1BoardPoint, end2BoardPoint)
                        {
                            Angle = bendingParams.Angle,
                            Radius = regionRadius,
                            FoldIndex = GetFoldIndex(bendingFeature)
                        };

                        // Each line starts with only its own region. Regions from matching bends
                        // in other flex parts are merged in during the pass below.
                        bendingLine.AddRegion(namePartPair.Key);

                        bendingLines.Add(bendingLine);
                    }
                }

                // No bends yields null, and Export passes that null straight into
                // BoardBendingLines.
                if (bendingLines.Any() == false)
                {
                    return null;
                }

                var uniqueBendings = new List<BendingLine>();

                // Takes the first remaining bend and gathers every remaining bend with the same
                // fold index, a radius within 10, an angle within 0.01 and equal geometry. All of
                // them are removed, and only the first is kept, carrying the union of their
                // regions. For example, bends in regions A and B with fold 1, radii 1000 and 1006
                // and the same line become one bend affecting A and B.
                while (bendingLines.Any())
                {
                    BendingLine bendingLine = bendingLines.First(); 
                    var similarBends = bendingLines.Where(
                       b => b.FoldIndex == bendingLine.FoldIndex &&
                            Math.Abs(b.Radius - bendingLine.Radius) < 10 &&
                            Math.Abs(b.Angle - bendingLine.Angle) < 0.01 &&
                            ShapeComparisonUtility.Equal(b, bendingLine) 
                   ).ToList();

                    // If the comparison finds no match at all, the loop stops here. Bends still in
                    // the list are then left out of the result, and only the unique bends gathered
                    // so far are returned.
                    if (similarBends.Any() == false)
                    {
                        //Theoretically impossible
                        this.errorHandlingService.Logger.Warn("Cannot find any similar bend in list of bends but it must be there");
                        break;
                    }

                    // Removing every match, bendingLine included, is what shrinks the list and
                    // lets the while loop end.
                    similarBends.ForEach(b => bendingLines.Remove(b));
                        
                    // bendingLine is itself in similarBends, so its own regions are already
                    // present and the Contains check skips them.
                    if (similarBends.Count() > 1)
                    {
                        foreach (var bend in similarBends)
                        {
                            foreach (var region in bend.AffectedRegions)
                            {
                                if (bendingLine.AffectedRegions.Contains(region) == false)
                                {
                                    bendingLine.AffectedRegions.Add(region);
                                }
                            }
                        }
                    }

                    uniqueBendings.Add(bendingLine);
                }
                
                return uniqueBendings;
             }
        }


        /// <summary>
        /// Uses this exporter's assembly, leaves out potential keepouts and asks for geometry, so
        /// each area carries a Shape for the cross-region comparison.
        /// </summary>
        private IEnumerable<BoardArea> CollectBoardAreasRF(bool showErrors = false)
        {
            return CollectBoardAreasRF(this.boardAssembly, this.designShapeService, showErrors, false, true);
        }

        /// <summary>
        /// Collects board areas from every rigid region part. An area met again in another part,
        /// with the same UniqueID and Designator, is not added twice: the first copy is kept, and
        /// if a later copy's shape differs, the area is recorded once as invalid. Invalid areas
        /// stay in the result and are only reported, as warnings, when showErrors is set.
        /// </summary>
        public static IEnumerable<BoardArea> CollectBoardAreasRF(BoardAssembly board, IDesignShapeService designShapeService, bool showErrors = false, bool includePotentialKeppouts = false, bool includeGeometry = false)
        {
            List<BoardArea> allBoardAreas = new List<BoardArea>();
            List<BoardArea> invalidBoardAreas = new List<BoardArea>();
            foreach (KeyValuePair<string, ProPart> namePartPair in board.RegionRigidParts)
            {
                var boardAreasPerPart = GetBoardAreas(namePartPair.Value, showErrors, includePotentialKeppouts, includeGeometry);

                foreach (var boardArea in boardAreasPerPart.Keys)
                {
                    BoardArea existBoardArea = allBoardAreas.FirstOrDefault(x => x.UniqueID == boardArea.UniqueID && x.Designator == boardArea.Designator);
                    if (existBoardArea == null)
                    {
                        allBoardAreas.Add(boardArea);
                    }
                    else
                    {
                        if (!ShapeComparisonUtility.Equal(existBoardArea.Shape, boardArea.Shape, designShapeService) && !invalidBoardAreas.Any(x => x.UniqueID == existBoardArea.UniqueID && x.Designator == existBoardArea.Designator))
                        {
                            invalidBoardAreas.Add(existBoardArea);
                        }
                    }
                }
            }

            if (showErrors)
            {
                // The warning names the area by Designator, falling back to UniqueID when the
                // designator is empty.
                invalidBoardAreas.ToList().ForEach(d => MechatronicAddin.ErrorHandlingService.LogWarning(string.Format(LocalizedStrings.MessageBoardAreaSketchShouldBeUpdatedInAllRegions0, string.IsNullOrEmpty(d.Designator) ? d.UniqueID : d.Designator)));
            }

            return allBoardAreas;
        }

        private IEnumerable<BoardHole> CollectHolesForRF()
        {
            // Uses this exporter's context and assembly.
            return CollectHolesForRF(boardContext, boardAssembly);
        }

        /// <summary>
        /// Collect all holes in region components and it is possible to get duplicate designators
        /// because flex features are duplicated between unfolded and folded region components.
        /// Duplicates are removed in this method by unique designator.
        /// </summary>
        internal static IEnumerable<BoardHole> CollectHolesForRF(BoardContext boardContext, BoardAssembly board)
        {
            // Keyed by designator, so the first part in GetRegionParts order that yields a hole
            // with a given designator wins.
            Dictionary<string, BoardHole> boardHoles = new Dictionary<string, BoardHole>();

            //Collect all holes in region components and it is possible to get duplicate designators
            //because flex features are duplicated between unfolded and folded region components. 
            //Duplicates are removed in this method by unique designator.
            foreach (KeyValuePair<string, ProPart> namePartPair in board.GetRegionParts())
            {
                foreach (var holeFeature in GetHoles(namePartPair.Value))
                {
                    if (boardHoles.ContainsKey(holeFeature.Designator))
                    {
                        //Check only identity - not possible for a model with duplicated designators to be valid hole for receiving application
                        continue;
                    }

                    // A hole that cannot be built is logged and skipped without reserving its
                    // designator, so a later region part with the same designator can still supply
                    // it.
                    BoardHole hole = MakeHoleFromFeature(boardContext, namePartPair.Value, holeFeature);
                    if (hole == null)
                    {
                        MechatronicAddin.ErrorHandlingService.LogError("Cannot get hole by feature '" + holeFeature.Designator + "'");
                        continue;
                    }

                    boardHoles.Add(hole.Designator, hole);
                }
            }

            return boardHoles.Values;
        }

        private IEnumerable<BoardCutout> CollectCutoutsForRF(bool showErrors = false)
        {
            return CollectCutoutsForRF(boardContext, boardAssembly, boardGeometryService, designShapeService, showErrors);
        }

        /// <summary>
        /// Collects cutouts from every region part. A cut feature with several closed loops is
        /// split into separately named cutouts, and a new Creo feature is created for each piece.
        /// The original features replaced by their pieces are then removed from the model. Cutouts
        /// sharing a designator across regions are kept once; shape mismatches are reported when
        /// showErrors is set. Returns the unique cutouts keyed by designator.
        /// </summary>
        public static IEnumerable<BoardCutout> CollectCutoutsForRF(BoardContext boardContext, BoardAssembly boardAssembly, IBoardGeometryService boardGeometryService,
           IDesignShapeService designShapeService, bool showErrors = false)
        {
            Dictionary<string, BoardCutout> boardCutouts = new Dictionary<string, BoardCutout>();
            // The first hole feature seen per designator across all region parts. Only these
            // features are candidates for removal at the end; later features with a repeated
            // designator are not entered.
            Dictionary<string, BoardAssembly.HoleFeature> holeFeaturesDictionary = new Dictionary<string, BoardAssembly.HoleFeature>();
            // Names created by splitting multi-loop features. Cutouts with these names get new
            // Creo features after the loop.
            HashSet<string> newCutoutDesignators = new HashSet<string>();

            // CutoutName values of features that yielded neither cutouts nor split names. They are
            // subtracted from the removal set so these features stay in the model.
            HashSet<string> exsitingDesignationCutouts = new HashSet<string>();

            // Every cutout designator in use. It is also passed to MakeCutouts so that split names
            // avoid collisions, and it grows as splits are made.
            HashSet<string> allCutoutsDesignators = new HashSet<string>();

            // Designators whose shape differs between regions. They are only reported, and only
            // when showErrors is set.
            HashSet<string> invalidCutoutDesigantors = new HashSet<string>();

            foreach (KeyValuePair<string, ProPart> namePartPair in boardAssembly.GetRegionParts())
            {
                IEnumerable<BoardAssembly.HoleFeature> cutoutFeatures = GetCutouts(namePartPair.Value);

                foreach (BoardAssembly.HoleFeature feature in cutoutFeatures)
                {
                    // All of this part's designators are registered before any cutout is made, so
                    // splitting can avoid the names of later features in the same part.
                    if (!holeFeaturesDictionary.ContainsKey(feature.Designator))
                    {
                        holeFeaturesDictionary.Add(feature.Designator, feature);
                        allCutoutsDesignators.Add(feature.Designator);
                    }
                }

                foreach (BoardAssembly.HoleFeature feature in cutoutFeatures)
                {
                    IEnumerable<BoardCutout> boardCutoutsFromFeature = MakeCutouts(namePartPair.Value, feature.Feature,
                        out List<string> separatedMultipleCutouts, allCutoutsDesignators, showErrors);

                    foreach (BoardCutout boardCutout in boardCutoutsFromFeature)
                    {
                        // Same designator already collected from another region: the first shape
                        // is kept, and a mismatch is only recorded. The comparison goes through
                        // designShapeService.
                        if (boardCutouts.TryGetValue(boardCutout.Designator, out BoardCutout existedBoardCutout))
                        {
                            if (!ShapeComparisonUtility.Equal(existedBoardCutout.Shape, boardCutout.Shape, designShapeService))
                            {
                                invalidCutoutDesigantors.Add(boardCutout.Designator);
                            }
                        }
                        else
                        {
                            boardCutouts.Add(boardCutout.Designator, boardCutout);
                        }
                    }

                    newCutoutDesignators.UnionWith(separatedMultipleCutouts);
                    allCutoutsDesignators.UnionWith(separatedMultipleCutouts);

                    // A feature that produced nothing, for example a non-closed or non-removing
                    // cut, is protected from the removal step by its CutoutName.
                    if ((boardCutoutsFromFeature.Any() == false) && (separatedMultipleCutouts.Any() == false))
                    {
                        exsitingDesignationCutouts.Add(DocumentProperties.GetStringProperty(feature.Feature, DocumentProperties.CutoutName));
                    }
                }
            }

            if (showErrors)
            {
                invalidCutoutDesigantors.ToList().ForEach(d => MechatronicAddin.ErrorHandlingService.LogWarning(string.Format(LocalizedStrings.MessageCutoutSketchShouldBeUpdatedInAllRegions0, d)));
            }

            //If boardParts have cutouts with same designator, boardparts have same sketch. So, this for loop can do valid change.
            foreach (BoardCutout cutout in boardCutouts.Where(d => newCutoutDesignators.Contains(d.Value.Designator)).Select(p => p.Value))
            {
                // Creates the Creo features for a split cutout. Only the first feature that
                // extrudes correctly is registered in boardAssembly.HoleFeatures under the new
                // designator; if none does, nothing is registered.
                List<ProFeature> cutoutFeatures = cutout.CreateCutoutFeature(boardContext, boardGeometryService, out bool shapeFixed, out List<string> errorMessages, boardAssembly);
                if (cutoutFeatures != null)
                {
                    // Micro-segment fixes are reported, and creation error messages logged, only
                    // when both showErrors and shapeFixed are set.
                    if (showErrors && shapeFixed)
                    {
                        MechatronicAddin.ErrorHandlingService.LogWarning(string.Format(LocalizedStrings.MessageMicroSegmentsFixed, cutout.Designator));
                        errorMessages.ForEach(e => MechatronicAddin.ErrorHandlingService.LogError(e));
                    }

                    IEnumerable<ProFeature> correctFeatures = cutoutFeatures.Where(f => f.IsExtrudeCorrect());
                    if (correctFeatures.Any())
                    {
                        boardAssembly.HoleFeatures.Add(cutout.Designator, new BoardAssembly.HoleFeature(correctFeatures.First()));
                    }
                }
            }

            //If there are no cutout boardparts out of board sketch, no new features are created. But for cutout features with same name, just 1 feature become valid, the other will remain.
            // So, just remove them.
            HashSet<string> featuresDesignatorsToRemove = new HashSet<string>(allCutoutsDesignators.Except(boardCutouts.Select(c => c.Value.Designator)));
            // The removal set is every known designator minus those that produced cutouts under
            // their own name, minus the protected ones. For example, a feature CUT_2 with two
            // loops produces CUT_2_1 and CUT_2_2 but no cutout named CUT_2, so CUT_2 is removed.
            featuresDesignatorsToRemove.ExceptWith(exsitingDesignationCutouts);
            foreach (KeyValuePair<string, BoardAssembly.HoleFeature> feature in holeFeaturesDictionary.Where(d => featuresDesignatorsToRemove.Contains(d.Value.Designator)))
            {
                // The feature is unregistered from boardAssembly by its CutoutName and deleted
                // from the model. Then its sketch feature, when one is found, is deleted too.
                boardAssembly.RemoveFeature(DocumentProperties.GetStringProperty(feature.Value.Feature, DocumentProperties.CutoutName));
                feature.Value.Feature.Remove();
                ProFeature sketcher = ExtrudeFactory.GetSketcherFeature(feature.Value.Feature);
                if (sketcher != null) sketcher.Remove();
            }

            return boardCutouts.Values;
        }

        /// <summary>
        /// Only the part is needed. The unfolded and folded components and the folded flex assembly
        /// that FindRegionPart also returns are discarded.
        /// </summary>
        private ProPart FindRegionPart(BoardRegion region)
        {
            ProAssemblyComponent partUnfolded, partFolded;
            ProAssembly flexAssemblyFolded;
            return boardAssembly.FindRegionPart(boardContext, region, out partUnfolded, out partFolded, out flexAssemblyFolded);
        }

        /// <summary>
        /// Determines if a hole has been renamed/removed and so needs update
        /// It is necessary because NAME_ID will not change when admin renames a hole
        /// </summary>
        private void ValidateHolesSynchronization(IEnumerable<BoardHole> holes, Dictionary<BoardRegion, ComplexShape> regionSketches)
        {
            string projectName = boardContext.Configuration.Project.Name;

            // Marks a hole NeedUpdate when, for some planar region, the hole's position and the
            // part's features disagree. Either the hole lies on the region but no same-named
            // feature there matches its placement and shape, or it lies off the region yet a
            // same-named feature exists there. regionSketches must be non-null, which Export
            // guarantees only for multiregion boards.
            foreach (BoardHole hole in holes)
            {
                // Holes already flagged need no further region checks.
                if (hole.NeedUpdate)
                {
                    continue;
                }

                // A hole counts as on a region when any of its bounding points falls inside the
                // region sketch, so a hole straddling a boundary counts as on both regions.
                BoardPoint[] pointsToCheck = HoleFactory.GetHoleBoundingPoints(hole).ToArray();

                foreach (KeyValuePair<BoardRegion, ComplexShape> setPair in regionSketches)
                {
                    BoardRegion region = setPair.Key;
                    // Regions without a part are skipped, so they can neither confirm nor flag a
                    // hole.
                    ProPart part = FindRegionPart(region);
                    if (part == null)
                    {
                        continue;
                    }
                        //Skip folded flex part assembly instance
                    if (region.IsFlex && (!boardAssembly.RegionFlexPlanars.ContainsKey(region.Name)))
                    {
                        continue;
                    }
                        //Skip unfolded flex part
                    else if ((!region.IsFlex) && (!boardAssembly.RegionRigidPlanars.ContainsKey(region.Name)))
                    {
                        continue;
                    }
                    // Region sketches and hole points are compared in board coordinates, the same
                    // frame used to build the sketches.
                    bool holeOnRegion = TopologyHelper.IsAnyPointInComplexShape(setPair.Value, pointsToCheck);

                    // Designators are compared ignoring case here, unlike the exact-match
                    // dictionary used when collecting holes.
                    IEnumerable<BoardAssembly.HoleFeature> foundHoles = GetHoles(part).Where(x => string.Equals(x.Designator, hole.Designator, StringComparison.InvariantCultureIgnoreCase));
                    bool holeExists = false;
                    foreach (BoardAssembly.HoleFeature holeFeature in foundHoles)
                    {
                        BoardHole existingHole = MakeHoleFromFeature(boardContext, part, holeFeature);

                        if (ChangeDetectionHelper.AreHolesPlacementEqual(hole, existingHole) && ChangeDetectionHelper.AreHolesShapeEqual(hole, existingHole))
                        {
                            holeExists = true;
                            break;
                        }
                    }

                    if ((holeOnRegion && !holeExists) || (!holeOnRegion && foundHoles.Any()))
                    {
                        hole.NeedUpdate = true;
                        // One disagreement is enough to flag the hole, so the remaining regions
                        // are not checked.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Marks a cutout NeedUpdate on the same rule as holes. If the cutout lies on a planar
        /// region but no cutout feature there with the same CutoutName has a matching closed-loop
        /// shape, it is flagged. It is also flagged if it lies off the region while a same-named
        /// cutout feature exists there. It relies on regionSketches being non-null.
        /// </summary>
        private void ValidateCutoutsSynchronization(IEnumerable<BoardCutout> cutouts, Dictionary<BoardRegion, ComplexShape> regionSketches, bool showErrors = false)
        {
            foreach (BoardCutout cutout in cutouts)
            {
                if (cutout.NeedUpdate)
                {
                    continue;
                }

                GeometricShape cutoutShape = cutout.Shape;

                // The cutout's shape points, taken through boardGeometryService, are used to
                // decide whether the cutout touches a region.
                BoardPoint[] pointsToCheck = TopologyHelper.GetShapePoints(cutoutShape, boardGeometryService);

                foreach (KeyValuePair<BoardRegion, ComplexShape> setPair in regionSketches)
                {
                    BoardRegion region = setPair.Key;
                    ProPart part = FindRegionPart(region);
                    if (part == null)
                    {
                        continue;
                    }
                    //Skip folded flex part assembly instance
                    if (region.IsFlex && (!boardAssembly.RegionFlexPlanars.ContainsKey(region.Name)))
                    {
                        continue;
                    }
                    //Skip unfolded flex part
                    else if ((!region.IsFlex) && (!boardAssembly.RegionRigidPlanars.ContainsKey(region.Name)))
                    {
                        continue;
                    }

                    // The transform belongs to the region part, so shapes rebuilt from its
                    // features are converted in that part's frame.
                    GeometryTransformService transformService = new GeometryTransformService(part);

                    bool cutoutOnRegion = TopologyHelper.IsShapeOnRegion(setPair.Value, cutoutShape, pointsToCheck);

                    AssemblyInspector inspector = new AssemblyInspector(part);

                    // Cutout features in this part are matched by their CutoutName property
                    // exactly and case-sensitively. The result is evaluated lazily, so Any below
                    // queries again.
                    IEnumerable<ProFeature> foundCutoutFeatures = inspector.GetFeatures().Where(f => BoardAssembly.IsCutoutType(f))
                        .ToList()
                        .Where(f => DocumentProperties.GetStringProperty(f, DocumentProperties.CutoutName) == cutout.Designator);

                    bool cutoutExists = false;
                    foreach (ProFeature cutoutFeature in foundCutoutFeatures)
                    {
                        ProSection section = GetSection(cutoutFeature);
                        // Only closed-loop sections are compared. Other sections neither match nor
                        // stop the search.
                        if (section.Shape == ProSection.ShapeType.ONE_CLOSED_LOOP || section.Shape == ProSection.ShapeType.MULTI_CLOSED_LOOPS)
                        {
                            IEnumerable<GeometricShape> existingShapeList = GetHoleFeatureShapesOnly(section, cutoutFeature, transformService);
                            // A closed section that yields no shapes is reported with
                            // CutoutIgnored when showErrors is set and counts as not matching.
                            if (!existingShapeList.Any())
                            {
                                if (showErrors)
                                {
                                    errorHandlingService.LogWarning(string.Format(LocalizedStrings.CutoutIgnored, cutoutFeature.ModelItemName));
                                }
                            }
                            else if (existingShapeList.Any(c => ShapeComparisonUtility.Equal(cutoutShape, c, (IDesignShapeService)null, 100)))
                            {
                                // Shapes are compared with a tolerance of 100 and no design shape
                                // service. They are built by GetHoleFeatureShapesOnly the same way
                                // GetCutouts builds cutout shapes, so both sit in the same frame.
                                cutoutExists = true;
                                break;
                            }
                        }
                    }

                    if ((cutoutOnRegion && !cutoutExists) || (!cutoutOnRegion && foundCutoutFeatures.Any()))
                    {
                        cutout.NeedUpdate = true;
                        // The first disagreeing region flags the cutout and stops its region scan.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Maps the counterbore and countersink flags to a side-specific CounterType. With neither
        /// flag set it is None without looking up the side. If both flags were still set,
        /// counterbore takes precedence.
        /// </summary>
        private static CounterType GetHoleCounterType(BoardContext boardContext, ProPart part, ProFeature holeFeature,
            HoleFactory.Parameters holeParams, GeometryTransformService transformService)
        {
            if ((!holeParams.IsCounterbore) && (!holeParams.IsCountersink))
            {
                return CounterType.None;
            }

            // IsHoleOnTop returns a plain bool, so the nullable is never null here and only a
            // false result selects a bottom variant.
            bool? boardOnTop = IsHoleOnTop(boardContext, part, holeFeature, transformService);
            if (holeParams.IsCounterbore )
            {
                return boardOnTop == false ? CounterType.CounterboreBottom : CounterType.CounterboreTop;
            }
            else //holeParams.IsCountersink
            {
                return boardOnTop == false ? CounterType.CountersinkBottom : CounterType.CountersinkTop;
            }
        }

        /// <summary>
        /// Returns true if hole is obtained from board top side, false if bottom
        /// </summary>
        private static bool IsHoleOnTop(BoardContext boardContext, ProPart part, ProFeature holeFeature, GeometryTransformService transformService)
        {
            // A fresh BoardAssembly is built from the context on each call. It tells whether the
            // board is multiregion and gives access to the outline extrude or the region planars.
            BoardAssembly board = new BoardAssembly(boardContext);

            bool? isOnTop;

            ProModelitem holeSurfaceReference = HoleFactory.GetHoleSurfaceModelItem(holeFeature);
            // Every path that cannot decide falls back to true, meaning the top side, after a
            // warning.
            if (holeSurfaceReference == null)
            {
                // We have no surface reference sometimes for some hybrid versions of Creo 9.0.8.0 - it's unclear how but it happens.
                // As this feature is not mandatory - it'll just not transfer the antipad, we just log the message and go on
                MechatronicAddin.ErrorHandlingService.LogWarning("Cannot find referenced surface for hole " + holeFeature.ModelItemName + ", "
                    + "so the hole is transferred without proper top/bottom location. The solution is to modify hole and select proper top or bottom plane.");

                return true;
            }


            if (board.IsMultiregion == false) //Single board
            {
                // A single board decides the side by comparing the hole's surface with the outline
                // extrude's front and back surfaces.
                isOnTop = IsHoleOnTop(board.BoardOutlineExtrude, holeFeature, transformService);

                // The extrude's surfaces did not match, so the referenced surface's name decides:
                // TOP_SURFACE is top, BOTTOM_SURFACE is bottom, and any other name defaults to top
                // with a warning.
                if (isOnTop == null)
                {
                    switch (holeSurfaceReference.ModelItemName)
                    {
                        case "TOP_SURFACE":
                            return true;
                        case "BOTTOM_SURFACE":
                            return false;
                        default:
                            MechatronicAddin.ErrorHandlingService.LogWarning("Cannot determine top/bottom location for hole " + holeFeature.ModelItemName + ", "
                                + "so the hole is transferred without proper top/bottom location. The solution is to modify hole and select proper top or bottom plane..");

                            return true;
                    }
                }

                return isOnTop.Value;
            }
            else //Multiregion
            {
                // The region key is found by matching ModelId. When no part matches,
                // FirstOrDefault yields a default pair whose null key is caught by IsNullOrEmpty.
                var partAndKey = board.GetRegionParts().FirstOrDefault(p => p.Value.ModelId == part.ModelId);
                if (string.IsNullOrEmpty(partAndKey.Key) || !board.GetRegionPlanars().TryGetValue(partAndKey.Key, out var planar))
                {
                    MechatronicAddin.ErrorHandlingService.LogWarning("Cannot find planar for part '" + part.DisplayName +
                        "' - cannot determine top/bottom location for hole " + holeFeature.ModelItemName +
                        ", so the hole is transferred without proper top/bottom location.");
                    return true;
                }

                // Multiregion boards only consult the region's planar feature, with no name-based
                // fallback, so an undecided hole defaults to top.
                isOnTop = IsHoleOnTop(planar, holeFeature, transformService);

                if (isOnTop == null)
                {
                    MechatronicAddin.ErrorHandlingService.LogWarning("Cannot determine top/bottom location for hole " + holeFeature.ModelItemName + ", "
                        + "so the hole is transferred without proper top/bottom location. The solution is to modify hole and select proper top or bottom plane. Do not place hole on flex region.");
                    return true;
                }

                return isOnTop.Value;
            }
        }

        /// <summary>
        /// Compares the hole's referenced placement surface with the extrude's back surface, giving
        /// false for bottom, and then its front surface, giving true for top, by model item id.
        /// Returns null when neither matches or the reference is missing. A missing back or front
        /// surface is logged, but the other comparison still runs.
        /// </summary>
        private static bool? IsHoleOnTop(ProFeature extrude, ProFeature holeFeature, GeometryTransformService transformService)
        {
            ProModelitem holeSurfaceReference = HoleFactory.GetHoleSurfaceModelItem(holeFeature);
            if (holeSurfaceReference == null)
            {
                MechatronicAddin.ErrorHandlingService.LogWarning("Cannot find referenced surface for hole " + holeFeature.ModelItemName);
                return null;
            }

            int holeSurfaceRefId = holeSurfaceReference.ModelItemId;

            //The hole is on bottom side.    
            ProGeometryItem backSurface = ExtrudeFactory.GetBackSurface(extrude, transformService.NormalEpsilon);
            if (backSurface == null)
            {
                MechatronicAddin.ErrorHandlingService.LogWarning("Cannot find bottom surface for board extrude '" + extrude.ModelItemName + "'");
            }
            if ((backSurface != null) && (backSurface.ModelItemId == holeSurfaceRefId))
            {
                return false;
            }

            //The hole is on top side.    
            ProGeometryItem frontSurface = ExtrudeFactory.GetFrontSurface(extrude, transformService.NormalEpsilon);
            if (frontSurface == null)
            {
                MechatronicAddin.ErrorHandlingService.LogWarning("Cannot find top surface for extrude '" + extrude.ModelItemName);
            }
            if ((frontSurface != null) && (frontSurface.ModelItemId == holeSurfaceRefId))
            {
                return true;
            }

            return null;
        }

        /// <summary>
        /// Offset of the ECAD origin from the MCAD origin, read from two named datum planes in the
        /// top assembly and converted with the outline part's transform. Without an outline part it
        /// is (0, 0).
        /// </summary>
        private BoardPoint GetOffsetMcadToEcadBoardOrigin()
        {
            if (this.boardContext.BoardOutlinePart == null)
            {
                return new BoardPoint(0, 0);
            }

            double xOffsetCreoValue = DatumPlaneFeatures.GetDatumPlaneOffset(boardContext.Assembly, DesignConstants.EcadOriginRefPlaneNameX, errorHandlingService);
            double yOffsetCreoValue = DatumPlaneFeatures.GetDatumPlaneOffset(boardContext.Assembly, DesignConstants.EcadOriginRefPlaneNameY, errorHandlingService);

            GeometryTransformService transformer = new GeometryTransformService(boardContext.BoardOutlinePart);

            // Z is fixed at 0, so only the planar offset is exported.
            return new BoardPoint(transformer.CreoToAd(xOffsetCreoValue), transformer.CreoToAd(yOffsetCreoValue), 0);
        }

        /// <summary>
        /// Runs the whole export. It resolves the outline part, builds the outline and thickness,
        /// prepares component types, collects holes, cutouts, board areas and bends, cross-checks
        /// holes and cutouts against the region sketches on multiregion boards, and assembles the
        /// design data. Returns null only for a single board without an outline part. Cutout
        /// collection can create and delete Creo features, so Export changes the model as a side
        /// effect.
        /// </summary>
        public IDesignData Export(bool showErrors, UiProgressData progressData = null)
        {
            // Unregenerated features only produce a warning, and export continues with the model
            // as it is.
            if (this.boardAssembly.HasUnregeneratedFeatures)
            {
                errorHandlingService.LogWarning("There are unregenerated features, please fix them");
            }
            // Must come before the collectors. GetBoardThickness, single-board board areas and
            // cutouts, GetFilletsAndChamfers, the board color and the origin offset all read the
            // outline part from boardContext.
            boardContext.BoardOutlinePart = this.boardAssembly.BoardOutlinePart;
            boardContext.BoardOutlineComponent = boardAssembly.BoardOutlineComponent;


            // Defaults used by the single-board path, which leaves them empty; empty collections
            // become null in the design data. boardThickness stays 0 for multiregion boards
            // because only GetBoardOutline sets it.
            List<SplitLine> splitLines = new List<SplitLine>();
            Dictionary<string, BoardRegion> boardRegions = new Dictionary<string, BoardRegion>();
            int boardThickness = 0;
            Dictionary<BoardRegion, ComplexShape> regionSketches = null;
            // GetBoardOutline returns null for a missing or unsupported outline, and that null is
            // carried into BoardOutline.
            ComplexShape contour = boardAssembly.IsMultiregion ?
                GetMultiRegionBoardOutline(this.boardAssembly, out splitLines, out boardRegions, out regionSketches, showErrors)
                : GetBoardOutline(this.boardAssembly, out boardThickness, showErrors);

            if (showErrors && storage != null && storage.IsStorageCorrupted)
            {
                errorHandlingService.LogWarning(Mechatronic.Plugin.Common.Properties.LocalizedStrings.Warning_unable_read_hidden_components);
            }

            // The dictionary gathers component types and variants from the assembly, using the
            // storage chosen in the constructor.
            ComponentTypesDictionary componentTypesDictionary =
                new ComponentTypesDictionary(boardContext, this.boardAssembly, this.compositionService, this.serverSettingsCache, this.storage);

            // Exports missing 3D models and reports, through the out list, the component types
            // whose models were missing.
            componentTypesDictionary.ExportMissing3dModels(boardContext.Assembly, boardContext, this.partsLibrary, out List<BoardComponentType> missingComponentTypes);

            // Runs only when types are missing and component recognition is enabled. The
            // repository validates their CCIDs, and the missing types it does not return as
            // transport-dependent are reported as having no custom coordinate system, listed by
            // model display name.
            if (missingComponentTypes.Any() && serverSettingsCache.EnableComponentsRecognition)
            {
                //Not failed ComponentTypes will get valide CCIDs
                this.repositoryService.ValidateComponentTypeCCIDs(
                    this.pluginServerConnectionService.Connection, missingComponentTypes, this.serverSettingsCache, out List<BoardComponentType> transportDependentComponentTypes);
                IEnumerable<BoardComponentType> missingCSYSComponentTypes = missingComponentTypes.Except(transportDependentComponentTypes);

                if (missingCSYSComponentTypes.Any())
                {
                    IEnumerable<string> missingCSYSComponentModelsDisplayName = missingCSYSComponentTypes.Select(type => type.BodyShape.ModelData.ModelDisplayName);
                    this.errorHandlingService.LogWarning(
                       string.Format(LocalizedStrings.CustomCsysNotFoundInModels__0_, string.Join(", ", missingCSYSComponentModelsDisplayName)));
                }
            }

            // Holes the assembly could not obtain are only reported; they are not part of the
            // collected holes.
            this.boardAssembly.GetInvalidHoles().ToList().ForEach(x => errorHandlingService.LogWarning(string.Format(LocalizedStrings.MessageCantObtainHole, x.Designator)));

            // Cutout collection can add and delete Creo features, and it runs before the
            // validation below, which inspects the updated parts.
            IEnumerable<BoardHole> holes = this.CollectHoles();
            IEnumerable<BoardCutout> cutouts = this.CollectCutouts(this.boardAssembly, showErrors);

            if (this.boardAssembly.IsMultiregion)
            {
                //validate cutouts first for they are may affect holes validation modify.
                ValidateCutoutsSynchronization(cutouts, regionSketches, showErrors);
                ValidateHolesSynchronization(holes, regionSketches);
            }
            else if (boardContext.BoardOutlinePart == null)
            {
                // A single board without an outline part stops the export with null, but only
                // after holes and cutouts have already been collected.
                errorHandlingService.LogError("Board part is missing");
                return null;
            }

            // Bends exist only for multiregion boards; single boards pass null.
            List<BendingLine> bends = this.boardAssembly.IsMultiregion ? GetBendingLines(boardRegions) : null;
            IEnumerable<BoardArea> boardAreas = this.CollectBoardAreas(showErrors);
            var allComponentTypes = componentTypesDictionary.ComponentTypes;

            //we have to get an instances list here because of deferred execution https://stackoverflow.com/a/12128157
            var unableToUploadComponentTypes = allComponentTypes.Where(BoardComponentTypeUtils.IsMcadComponentTypeModelUnableToUpload).ToList();
            if (showErrors)
            {
                foreach (var componentType in unableToUploadComponentTypes)
                {
                    errorHandlingService.LogWarning(string.Format(Mechatronic.Plugin.Common.Properties.LocalizedStrings.Part__0_not_sent_to_ecad_because_no_physical_geometry,
                        componentType.BodyShape.ModelData.ModelDisplayName));
                }
            }

            // Types without physical geometry are dropped. The list was built eagerly above, so
            // Except works on a fixed set.
            var componentTypesForExport = allComponentTypes.Except(unableToUploadComponentTypes).ToList();

            // BoardLayers holds one dielectric layer as thick as the board, which is 0 for
            // multiregion boards. BoardRegions and BoardSplitLines become null when empty. Vias is
            // an empty array when any via is present and null otherwise.
            // MinimalHeightComponentsShown converts the millimetre setting to board coordinates.
            CreoBoardDesignData boardData =
                new CreoBoardDesignData(boardContext, componentTypesForExport, holes, cutouts, boardAreas, errorHandlingService)
                {
                    BoardOutline = contour,
                    BoardThickness = boardThickness,
                    BoardLayers = new List<BoardLayer>
                    {
                        new BoardLayer { LayerType = BoardLayerType.Dielectric, Thickness = boardThickness }
                    },
                    CopperLayers = GetCopperLayers(),
                    BoardColor = GetBoardPartColor(this.boardContext),
                    BoardRegions = boardRegions.Any() ? boardRegions : null,
                    BoardSplitLines = splitLines.Any() ? splitLines : null,
                    BoardBendingLines = bends,
                    Vias = this.boardAssembly.RootAssembly.IsAnyViaPresent(this.boardAssembly.BoardOutlinePart)
                        ? new BoardVia[] { } //Prevent ECAD from recognizing vias as copper areas
                        : null,
                    CopperLayersOffsets = this.GetCopperLayersOffsets(boardContext),
                    BoardOffsetMcadToEcadOrigin = GetOffsetMcadToEcadBoardOrigin(),
                    IsRF20Design = boardAssembly.IsMultiregion,
                    PointTransformSets = GetFilletsAndChamfers(boardContext, boardAssembly),
                    MinimalHeightComponentsShown = this.measurementUnitsService.UnitToCoord(BoardUnitType.MM, (double)this.settingsService.IgnoreComponentsSmallerThanHeight),
                };

            var variants = componentTypesDictionary.ComponentVariants;
            // Variants are attached only when at least one exists; otherwise boardData.Variants
            // keeps its default.
            if (variants.Any())
            {
                boardData.Variants = new BoardVariants
                {
                    Variants = variants
                };
            }

            return boardData;
        }

        /// <summary>
        /// Builds one PointTransformSet per region part for multiregion boards, named after the
        /// region key. A single board gets one set for the outline part with an empty region name.
        /// The branch test reads this exporter's boardAssembly, while the parts come from the board
        /// argument.
        /// </summary>
        private List<PointTransformSet> GetFilletsAndChamfers(BoardContext boardContext, BoardAssembly board)
        {
            List<PointTransformSet> pointtransformSetList = new List<PointTransformSet>();
            if (boardAssembly.IsMultiregion)
            {
                foreach (KeyValuePair<string, ProPart> namePartPair in board.GetRegionParts())
                {
                    // A region without a part is logged and skipped rather than failing the
                    // export.
                    if (namePartPair.Value == null)
                    {
                        errorHandlingService.Logger.Warn("Region model is null: " + namePartPair.Key);
                        continue;
                    }
                    pointtransformSetList.Add(GetPointTransformSet(boardContext, namePartPair.Value, namePartPair.Key));
                }
            }
            else
            {
                pointtransformSetList.Add(GetPointTransformSet(boardContext, boardContext.BoardOutlinePart, string.Empty));
            }
            return pointtransformSetList;
        }

        /// <summary>
        /// Builds up a PointTransformSet which is used to specify fillets and chamfers in the mcad board file
        /// </summary>
        private PointTransformSet GetPointTransformSet(BoardContext boardContext, ProPart modelPart, string regionName)
        {
            List<PointBasedTransform> transforms = new List<PointBasedTransform>();

            // Inspector and transform both belong to modelPart, so features and coordinates come
            // from the same part.
            AssemblyInspector inspector = new AssemblyInspector(modelPart);
            GeometryTransformService transformService = new GeometryTransformService(modelPart);

            IEnumerable<ProFeature> boardFeatures = inspector.GetFeatures();
            // Cut-via features are excluded when looking for the board body and its sketch, but
            // fillets and chamfers below are searched among all features.
            IEnumerable<ProFeature> filteredBoardFeatures = boardFeatures.Where(f => !f.IsCutViaFeature());
            // The first extrusion protrusion is taken as the board body. Without one, the first
            // feature of type SketchedPro_PART_PRO_FEAT_SWEEP and the first sketched contour are
            // used instead, and either may be null.
            ProFeature boardExtrude = filteredBoardFeatures.FirstOrDefault(f => f.FeatureType == (int)ProFeatureType.ExtrusionProtrusion);

            ProFeature sketcher;

            if (boardExtrude == null)
            {
                boardExtrude = filteredBoardFeatures.FirstOrDefault(f => f.FeatureType == (int)ProFeatureType.SketchedPro_PART_PRO_FEAT_SWEEP);
                sketcher = filteredBoardFeatures.FirstOrDefault(f => f.FeatureType == (int)ProFeatureType.SketchedContour);
            }
            else
            {
                sketcher = ExtrudeFactory.GetSketcherFeature(boardExtrude);
            }

            IEnumerable<ProFeature> filletsBoardFeatures = boardFeatures.Where(f => f.FeatureType == (int)ProFeatureType.FilletRound);
            IEnumerable<ProFeature> chamfersBoardFeatures = boardFeatures.Where(f => f.FeatureType == (int)ProFeatureType.FilletCornerChamfer);

            // Fillets are added before chamfers, so within a set the transforms keep that order.
            transforms.AddRange(GetFilletsPointTransformSet(boardContext, modelPart, filletsBoardFeatures, transformService));
            transforms.AddRange(GetChamfersPointTransformSet(boardContext, modelPart, chamfersBoardFeatures, transformService));

            // The SketchChangesApplicator is built around the same extrude, sketch and transform
            // service that produced the transforms.
            return new PointTransformSet
            {
                RegionName = regionName,
                SketchFeature = sketcher,
                Transforms = transforms,
                SketchPart = boardContext.BoardOutlinePart,
                SketchChangesApplicator = new SketchChangesApplicator(boardExtrude, sketcher, transformService, errorHandlingService, this.creoHostingService)
            };
        }

        /// <summary>
        /// Builds up a List of FilletTransforms based on the existing fillet features in the design
        /// </summary>
        private IEnumerable<PointBasedTransform> GetFilletsPointTransformSet(
            BoardContext boardContext, ProPart modelPart, IEnumerable<ProFeature> filletsBoardFeatures, GeometryTransformService transformService)
        {
            // Each fillet parameter becomes one FiletTransform at the board-plane point of its
            // edge. The edge must be normal to the board: its two ends may differ in X and in Y by
            // at most NormalEpsilon. For example, ends (10, 20, 0) and (10, 20, 1.6) pass and give
            // the point (CreoToAd(10), CreoToAd(20)), with the radius converted the same way.
            List<PointBasedTransform> transforms = new List<PointBasedTransform>();

            foreach (ProFeature feature in filletsBoardFeatures)
            {
                foreach (FilletParameters param in feature.ExtractFilletParameters())
                {
                    Point3D end1 = param.Curve.GeometryData.CurveData.LineData.End1;
                    Point3D end2 = param.Curve.GeometryData.CurveData.LineData.End2;

                    if ((Math.Abs(end1.X - end2.X) > transformService.NormalEpsilon) ||
                        (Math.Abs(end1.Y - end2.Y) > transformService.NormalEpsilon))
                    {
                        errorHandlingService.Logger.Warn("Fillet is skipped. Support edge not normal to board. " + param.Name);
                        // break rather than continue: a non-normal edge ends the processing of
                        // this feature's remaining fillet parameters, while the next feature is
                        // still processed.
                        break;
                    }

                    transforms.Add(new FiletTransform
                    {
                        Name = param.Name,
                        OriginalFeature = feature,
                        Radius = transformService.CreoToAd(param.Radius),
                        Point = new BoardPoint(
                            transformService.CreoToAd(end1.X),
                            transformService.CreoToAd(end1.Y)
                        )
                    });
                }


            }

            return transforms;
        }

        /// <summary>
        /// Builds up a List of ChamferTransforms based on the existing chamfer features in the design
        /// </summary>
        private IEnumerable<PointBasedTransform> GetChamfersPointTransformSet(
            BoardContext boardContext, ProPart modelPart, IEnumerable<ProFeature> chamfersBoardFeatures, GeometryTransformService transformService)
        {
            // Same procedure as for fillets, producing ChamferTransforms that carry the converted
            // chamfer distance instead of a radius.
            List<PointBasedTransform> transforms = new List<PointBasedTransform>();

            foreach (ProFeature feature in chamfersBoardFeatures)
            {
                foreach (ChamferParameters param in feature.ExtractChamferParameters())
                {
                    Point3D end1 = param.Curve.GeometryData.CurveData.LineData.End1;
                    Point3D end2 = param.Curve.GeometryData.CurveData.LineData.End2;

                    if ((Math.Abs(end1.X - end2.X) > transformService.NormalEpsilon) ||
                        (Math.Abs(end1.Y - end2.Y) > transformService.NormalEpsilon))
                    {
                        errorHandlingService.Logger.Warn("Chamfer is skipped. Support edge not normal to board. " + param.Name);
                        // As with fillets, break ends this feature's remaining chamfer parameters,
                        // while the other chamfer features are still read.
                        break;
                    }

                    transforms.Add(new ChamferTransform
                    {
                        Name = param.Name,
                        OriginalFeature = feature,
                        Distance = transformService.CreoToAd(param.Distance),
                        Point = new BoardPoint(
                            transformService.CreoToAd(end1.X),
                            transformService.CreoToAd(end1.Y)
                        )
                    });
                }


            }

            return transforms;
        }

        private List<BoardCopperLayer> GetCopperLayers()
        {
            // For RF copper layers are collected from root assembly, flex part and rigid parts (not from top assembly for RF)
            if (this.boardAssembly.IsMultiregion)
            {
                // A separate BoardAssembly is built here to reach the rigid region assemblies and
                // flex assembly components.
                BoardAssembly board = new BoardAssembly(boardContext);
                List<BoardCopperLayer> copperLayers = new List<BoardCopperLayer>();
                foreach (ProAssembly assemblyPart in board.RegionRigidAssemblies.Values)
                {
                    foreach (BoardCopperLayer layer in assemblyPart.GetCopperLayers(false))
                    {
                        // Layers are unique by platform layer id plus name. The first one seen
                        // wins, and rigid assemblies are read before flex components.
                        if (!copperLayers.HasLayerWithIdAndName(layer.PlatformLayerID, layer.Name))
                        {
                            copperLayers.Add(layer);
                        }
                    }
                }

                foreach (KeyValuePair<string, ProAssemblyComponent> flexAssemblyComponent in board.GetFlexAssemblyComponents())
                {
                    // Flex components provide their layers through BoardDecalLayeringFactory
                    // rather than GetCopperLayers.
                    IEnumerable<BoardCopperLayer> layers = BoardDecalLayeringFactory.RetriveAllCopperLayersFromBoardComponent(flexAssemblyComponent.Value);
                    
                    foreach (BoardCopperLayer layer in layers)
                    {
                        if (!copperLayers.HasLayerWithIdAndName(layer.PlatformLayerID, layer.Name))
                        {
                            copperLayers.Add(layer);
                        }
                    }
                }

                return copperLayers;
            }
            // For non RF design copper layers can be taken from top assembly or directly from root board
            else
            {
                // Single boards read layers from the top assembly, and EnableCopperCollaboration
                // is passed through to GetCopperLayers.
                return boardContext.Assembly.GetCopperLayers(boardContext.Configuration.EnableCopperCollaboration);
            }
        }

        /// <summary>
        /// Conditional("DEBUG") removes calls to this method from builds without the DEBUG symbol.
        /// It writes each welding-component feature's element tree to one fixed file, overwriting
        /// it per feature, and then queries each component's type and constraints, discarding the
        /// results.
        /// </summary>
        [Conditional("DEBUG")]
        private void DebugTestComponentFeatures(ProAssembly assembly)
        {
            AssemblyInspector assemblyInspector = new AssemblyInspector(assembly);
            IEnumerable<ProFeature> componentFeatures = assemblyInspector.GetFeatures().Where(f => f.FeatureType == (int)ProFeatureType.WeldingComponent);
            List<ProFeature> componentFeaturesInstance = componentFeatures.ToList();
            foreach (ProFeature feature in componentFeaturesInstance)
            {
                var extractedFeature = feature.ElemtreeExtract();
                extractedFeature.WriteXML("d:\\work\\000 Test\\feature.xml");
            }

            List<ProAssemblyComponent> components = componentFeaturesInstance.Select(f => ProAssemblyComponent.FromFeature(f)).ToList();
            foreach (ProAssemblyComponent component in components)
            {
                component.GetComponentType(assembly);
                component.GetConstraints(null);
            }
        }

        /// <summary>
        /// Also removed from builds without DEBUG. It only reads element-tree children and array
        /// sizes and discards every result, so it changes nothing in the model or the export.
        /// </summary>
        [Conditional("DEBUG")]
        public void DebugExploreComponentFeature(ProFeature feature)
        {
            ProElement elementTree = feature.ElemtreeExtract();
            elementTree.GetChildById(ProElementId.PRO_E_FEATURE_TYPE);
            elementTree.GetChildById(ProElementId.PRO_E_COMPONENT_MODEL);
            elementTree.GetChildById(ProElementId.PRO_E_COMPONENT_MISC_ATTR);
            elementTree.GetChildById(ProElementId.PRO_E_COMPONENT_INIT_POS);
            elementTree.GetChildById(ProElementId.PRO_E_COMP_PLACE_INTERFACE);
            elementTree.GetChildById(ProElementId.PRO_E_COMP_PLACE_INTERFACE, ProElementId.PRO_E_COMP_PLACE_INTERFACE_TYPE);
            elementTree.GetChildById(ProElementId.PRO_E_COMPONENT_SETS);

            bool isSetListArray = elementTree.ChildIsArray(ProElempathItems.PathItemType.ID, (int)ProElementId.PRO_E_COMP_SET_LIST);
            int sizeOfSetList = elementTree.ChildArrayCount(ProElempathItems.PathItemType.ID, (int)ProElementId.PRO_E_COMP_SET_LIST);

            elementTree.GetChildById(ProElementId.PRO_E_COMPONENT_CONSTRAINTS);

            bool isConstructsArray = elementTree.ChildIsArray(ProElempathItems.PathItemType.ID, (int)ProElementId.PRO_E_COMP_CONSTRAINT);
            int sizeOfConstraints = elementTree.ChildArrayCount(ProElempathItems.PathItemType.ID, (int)ProElementId.PRO_E_COMP_CONSTRAINT);

            elementTree.GetChildById(ProElementId.PRO_E_COMPONENT_MOVEMENTS);
            bool isMovementArray = elementTree.ChildIsArray(ProElempathItems.PathItemType.ID, (int)ProElementId.PRO_E_COMP_MOVEMENT_DATA);
            int sizeOfMovement = elementTree.ChildArrayCount(ProElempathItems.PathItemType.ID, (int)ProElementId.PRO_E_COMP_MOVEMENT_DATA);
        }

        private IEnumerable<BoardArea> CollectBoardAreas(bool showErrors = false)
        {
            // Dispatches on board kind. Both paths ask for geometry so that areas carry shapes.
            if (!boardAssembly.IsMultiregion)
            {
                return CollectBoardAreasForSingleBoard(showErrors);
            }
            return this.CollectBoardAreasRF(showErrors);
        }

        private IEnumerable<BoardArea> CollectBoardAreasForSingleBoard(bool showErrors = false)
        {
            // Single boards read only the outline part and skip potential keepouts; Keys drops the
            // feature mapping.
            return GetBoardAreas(boardContext.BoardOutlinePart, showErrors, false, true).Keys;
        }

        /// <summary>
        /// Builds a BoardArea for each surface sweep feature that marks copper restriction, or for
        /// every such feature when includePotentialKeppouts is set. Each area gets its placement
        /// side and comment rule. With includeGeometry, the area also gets a shape built from its
        /// single closed sketch loop. Returns each area mapped to its Creo feature, and reports
        /// duplicate names and multi-contour areas only when showErrors is set.
        /// </summary>
        public static Dictionary<BoardArea, ProFeature> GetBoardAreas(ProPart part, bool showErrors = false, bool includePotentialKeppouts = false, bool includeGeometry = false)
        {
            bool showNotContourWarning = false;
            Dictionary<BoardArea, ProFeature> boardAreas = new Dictionary<BoardArea, ProFeature>();

            AssemblyInspector inspector = new AssemblyInspector(part);
            GeometryTransformService transformService = new GeometryTransformService(part);
            // Curves are gathered with the geometry epsilon as the bottom Z rather than 0.
            double layerZAxisBottom = transformService.GeometryEpsilon;

            List<string> boardAreaNames = new List<string>();
            List<string> boardAreaNamesDuplications = new List<string>();
            // Board areas are the features of type SketchedPro_PART_PRO_FEAT_SWEEP. Without a
            // RestrictsCopper parameter they are taken only when includePotentialKeppouts is set.
            foreach (ProFeature extrude in inspector.GetFeatures().Where(f => f.FeatureType == (int)ProFeatureType.SketchedPro_PART_PRO_FEAT_SWEEP))
            {
                ProParameter param = ProParameter.GetModelItemParameter(extrude, DocumentProperties.RestrictsCopper);
                if (param == null && !includePotentialKeppouts)
                {
                    continue;
                }

                ExtrudeFactory.Parameters extrudeParams = ExtrudeFactory.ExtractParameters(extrude);
                // Only surface extrusions count; solid ones and ones whose parameters cannot be
                // read are skipped.
                if ((extrudeParams == null) || (!extrudeParams.Surface))
                {
                    continue;
                }

                BoardArea boardArea = new BoardArea { Designator = extrudeParams.Name };
                // Properties stored on the feature, Comment included, are copied onto the area
                // before the overrides below.
                extrude.GetProperties(boardArea);

                ProFeature sketcher = ExtrudeFactory.GetSketcherFeature(extrude);
                // The section comes from a separate sketch feature when there is one, and from the
                // extrude's internal sketch otherwise.
                SectionData sectionData = new SectionData(sketcher != null ? SketchedCurveFactory.GetSection(sketcher) : ExtrudeFactory.GetInternalSketcherSection(extrude));

                //In RF boards all board area must be on top layer. However, symmetric is possible.
                if (extrudeParams.DepthToType == ExtrudeFactory.ProDepthToType.PRO_EXT_DEPTH_SYMMETRIC)
                {
                    boardArea.Placement = BoardComponentPlacement.Bidirectional;
                }
                else
                {
                    // == binds tighter than ^, so this is IsFacingUp XOR (direction is side two).
                    // Facing up with side one gives true, which is Bottom; facing up with side two
                    // gives false, which is Top; facing down with side two gives true, which is
                    // Bottom.
                    boardArea.Placement = (sectionData.IsFacingUp ^ extrudeParams.Direction == ExtrudeFactory.ProExtDirection.PRO_EXT_CR_IN_SIDE_TWO) ? BoardComponentPlacement.Bottom : BoardComponentPlacement.Top;
                }

                if (param == null)
                {
                    //Potential keepout.  Must toggle Comment off only if RestrictsCopper not found.  
                    //For converted rigid 1.0 flex boards, Comment may have auto data (flex hole on the same board area)
                    boardArea.Comment = null;
                }
                else if (boardArea.Comment == null)
                {
                    //RestrictsCopper was explicitly set to false for this boardArea, but it was not a potential keepout (not a flex hole)
                    //Check that the Comment is non-null before setting, to avoid unnecessary writes to the document.
                    boardArea.Comment = "";
                }

                // Every extra occurrence adds another entry, so a name used three times appears
                // twice in the duplication warning.
                if (boardAreaNames.Contains(boardArea.Designator))
                {
                    boardAreaNamesDuplications.Add(boardArea.Designator);
                }
                boardAreaNames.Add(boardArea.Designator); //add to boardAreaNames no matter it is distinct, because it may add duplication to same name boardarea in other part.


                // With geometry requested, an area whose section is not a single closed loop is
                // left out of the result entirely, and one multi-contour error is raised at the
                // end. Without geometry, the area is kept with no Shape.
                if (includeGeometry)
                {
                    if (sectionData.Section.Shape != ProSection.ShapeType.ONE_CLOSED_LOOP)
                    {
                        showNotContourWarning = true;
                        continue;
                    }

                    SectionGeometry geometry = new SectionGeometry(sketcher ?? extrude);
                    // Contour curves are tried first; only when there are none are the coherent
                    // curves of the section used.
                    IEnumerable<Curve> cavityShapes = CurveFactory.GetContourCurve(sectionData, geometry);

                    if (!cavityShapes.Any())
                    {
                        cavityShapes = CurveFactory.GetCoherenceCurves(sectionData, geometry, layerZAxisBottom);
                    }

                    // A curve made of a single circle is preferred; otherwise the first curve
                    // found is used.
                    Curve cavityShape = cavityShapes.FirstOrDefault(c => c.Entities.Count() == 1 && c.Entities.First().Entity is ProEntityCircle2D) ?? cavityShapes.FirstOrDefault();

                    if (cavityShape == null)
                    {
                        //A model may have RestrictsCopper where object is not sketched but edge of component is selected
                        List<CurveSegment> curves = CurveFactory.GetEntitiesBasedOnCurves(
                            sectionData, geometry, transformService.GeometryEpsilon, boardArea.Designator);
                        // If the edge-based fallback finds nothing either, the area is left out of
                        // the result.
                        if (!curves.Any())
                        {
                            continue;
                        }
                        else
                        {
                            cavityShape = new Curve
                            {
                                Geometry = geometry,
                                Section = sectionData.Section,
                                Entities = curves
                            };
                        }
                    }

                    try
                    {
                        // The shape is built from the section location with no extra offset. A
                        // failure is logged and the area is still returned, without a Shape set by
                        // this call.
                        boardArea.Shape = ShapesFactory.MakeComplexShape(cavityShape, sectionData.Section.Location, new BoardPoint(0, 0, 0), transformService);

                        if (showErrors && ComplexShape.HasSpline(boardArea.Shape))
                        {
                            BoardAssembly.LogWarning_SplinesAreNotSupportedForObject(string.Format(LocalizedStrings.BoardArea0, boardArea.Designator));
                        }
                    }
                    catch (Exception ex)
                    {
                        MechatronicAddin.ErrorHandlingService.Logger.Error(ex, "Cannot obtain shape for " + boardArea.Designator);
                        if (showErrors)
                        {
                            // The error text tells a single-spline outline apart from other
                            // failures, but only when showErrors is set.
                            if (cavityShape.Entities.Count == 1 && cavityShape.Entities[0].Entity is ProEntitySpline2D)
                            {
                                MechatronicAddin.ErrorHandlingService.LogError(string.Format(LocalizedStrings.BoardArea0OnSingleSpline, boardArea.Designator));
                            }
                            else
                            {
                                MechatronicAddin.ErrorHandlingService.LogError(string.Format(LocalizedStrings.FailedObtainBoardArea0, boardArea.Designator));
                            }
                        }
                    }
                }

                ProFeature keepoutExtrude = extrude;
                // Keyed on the BoardArea instance, which is new on each iteration, so equal
                // designators still add separate entries.
                boardAreas.Add(boardArea, keepoutExtrude);
            }

            //Duplicate name detection
            if (showErrors && boardAreaNamesDuplications.Any())
            {
                MechatronicAddin.ErrorHandlingService.LogWarning(LocalizedStrings.BoardAreaNameDuplicationFor + string.Join(",", boardAreaNamesDuplications) + Environment.NewLine +
                    LocalizedStrings.PleaseRenameTheseBoardAreas);
            }

            if (showErrors && showNotContourWarning)
            {
                MechatronicAddin.ErrorHandlingService.LogError(LocalizedStrings.MessageMultipleContourBoardAreaNotSupported);
            }

            return boardAreas;
        }

        private IEnumerable<BoardCutout> CollectCutouts(BoardAssembly boardAssembly, bool showErrors = false)
        {
            // Board cutouts are collected, and may rewrite cut features, before the route tool
            // path cutouts from the root assembly are appended. The appended cutouts are not
            // deduplicated against the others.
            List<BoardCutout> boardCutouts = boardAssembly.IsMultiregion ? this.CollectCutoutsForRF(showErrors).ToList() : CollectCutoutsForSingleBoard(showErrors).ToList();
            IEnumerable<BoardCutout> routeCutouts = boardAssembly.RootAssembly.GetRouteToolPathCutouts();
            boardCutouts.AddRange(routeCutouts);

            return boardCutouts;
        }

        /// <summary>
        /// Cutouts among the part's hole and cutout features, with cut-via features already
        /// excluded.
        /// </summary>
        public static IEnumerable<BoardAssembly.HoleFeature> GetCutouts(ProPart part)
        {
            return BoardAssembly.EnumerateCutouts(GetHolesAndCutouts(part));
        }

        /// <summary>
        /// Returns execiting hole & cutout features.
        /// </summary>
        internal static Dictionary<string, BoardAssembly.HoleFeature> GetHolesAndCutouts(ProPart part)
        {
            // Builds the designator-keyed map of hole and cutout features for one part, skipping
            // cut-via features. GetHoles and GetCutouts then filter it by kind.
            AssemblyInspector inspector = new AssemblyInspector(part);
            IEnumerable<ProFeature> features = inspector.GetFeatures().Where(f => !f.IsCutViaFeature());
            Dictionary<string, BoardAssembly.HoleFeature> holeCutoutFeatures = new Dictionary<string, BoardAssembly.HoleFeature>();
            BoardAssembly.DesignateHolesAndCutouts(holeCutoutFeatures, features);
            return holeCutoutFeatures;
        }

        /// <summary>
        /// Single-board counterpart of CollectCutoutsForRF. Each cutout feature of the outline part
        /// is turned into cutouts, multi-loop features are split and given new Creo features, and
        /// the originals they replace are deleted together with their sketches. Returns all
        /// cutouts, split pieces included.
        /// </summary>
        private IEnumerable<BoardCutout> CollectCutoutsForSingleBoard(bool showErrors = false)
        {
            List<BoardCutout> boardCutouts = new List<BoardCutout>();

            // Cut-via features are filtered out again, as when the board features are inspected
            // elsewhere.
            List<BoardAssembly.HoleFeature> featuresList = boardAssembly.EnumerateCutouts().Where(h => !h.Feature.IsCutViaFeature()).ToList();
            List<string> newCutoutsDesignators = new List<string>();
            // Starts with every feature's CutoutName. It doubles as the name pool for MakeCutouts
            // and, after the subtractions below, as the removal list.
            List<string> featuresDesignatorsToRemove = featuresList.Select(f => DocumentProperties.GetStringProperty(f.Feature, DocumentProperties.CutoutName)).ToList();
            List<string> removingDesignators = new List<string>();

            foreach (BoardAssembly.HoleFeature boardCutoutFeature in featuresList)
            {
                List<string> separatedMultipleCutouts = new List<string>();
                // featuresDesignatorsToRemove is passed as the list object itself, so split names
                // added after earlier calls are visible to later ones.
                IEnumerable<BoardCutout> cutouts = MakeCutouts(boardContext.BoardOutlinePart,
                                                               boardCutoutFeature.Feature,
                                                               out separatedMultipleCutouts,
                                                               featuresDesignatorsToRemove,
                                                               showErrors);

                boardCutouts.AddRange(cutouts);
                newCutoutsDesignators.AddRange(separatedMultipleCutouts);
                featuresDesignatorsToRemove.AddRange(separatedMultipleCutouts);

                // Features that produced nothing are remembered so that the removal step leaves
                // them in the model.
                if ((cutouts.Any() == false) && (separatedMultipleCutouts.Any() == false))
                {
                    removingDesignators.Add(DocumentProperties.GetStringProperty(boardCutoutFeature.Feature, DocumentProperties.CutoutName));
                }
            }

            foreach (BoardCutout cutout in boardCutouts.Where(c => newCutoutsDesignators.Contains(c.Designator)))
            {
                List<ProFeature> cutoutFeatures = cutout.CreateCutoutFeature(boardContext, boardGeometryService, out bool shapeFixed, out List<string> errorMessages, boardAssembly);
                // Creation counts as successful only if the first returned feature is a correct
                // extrude. Otherwise the error messages are logged regardless of showErrors.
                if ((cutoutFeatures != null) && cutoutFeatures.FirstOrDefault().IsExtrudeCorrect())
                {
                    boardAssembly.HoleFeatures.Add(cutout.Designator, new BoardAssembly.HoleFeature(cutoutFeatures.First()));

                    if (showErrors && shapeFixed)
                    {
                        errorHandlingService.LogWarning(string.Format(LocalizedStrings.MessageMicroSegmentsFixed, cutout.Designator));
                    }
                }
                else
                {
                    errorMessages.ForEach(e => MechatronicAddin.ErrorHandlingService.LogError(e));
                }
            }

            //If there are no cutout boardparts out of board sketch, no new features are created. But for cutout features with same name, just 1 feature become valid, the other will remain.
            // So, just remove them.
            featuresDesignatorsToRemove = featuresDesignatorsToRemove.Except(boardCutouts.Select(c => c.Designator)).ToList();
            featuresDesignatorsToRemove = featuresDesignatorsToRemove.Except(removingDesignators).ToList();
            foreach (BoardAssembly.HoleFeature boardCutoutFeature in featuresList.Where(f => featuresDesignatorsToRemove.Contains(f.Designator)))
            {
                // Each original is unregistered by CutoutName, deleted from the model, and then
                // its sketch feature, when found, is deleted as well.
                boardAssembly.RemoveFeature(DocumentProperties.GetStringProperty(boardCutoutFeature.Feature, DocumentProperties.CutoutName));
                boardCutoutFeature.Feature.Remove();
                ProFeature sketcher = ExtrudeFactory.GetSketcherFeature(boardCutoutFeature.Feature);
                if (sketcher != null) sketcher.Remove();
            }
            return boardCutouts;
        }

        /// <summary>
        /// The part contains cutout geometry - slot feature could be either circular or rectangular
        /// and not necessarily has same sketch as the board has 
        /// </summary>
        internal static IEnumerable<BoardCutout> GetCutouts(ProPart part,
                                                            ProSection section,
                                                            ProFeature cutFeature,
                                                            out List<string> separatedMultipleCutouts,
                                                            IEnumerable<string> uniqueNames,
                                                            bool showErrors = false)
        {
            // Split pieces are numbered from 1, and the counter keeps rising through collisions.
            // With two loops on CUT_3, the first piece gets CUT_3_1. If that name is taken, the
            // next candidate is MakeCutoutDesignator of the highest complex index plus one, with
            // suffix _2, and the second piece then gets CUT_3_3.
            int keepOutIndex = 1;

            List<BoardCutout> boardCutouts = new List<BoardCutout>();
            separatedMultipleCutouts = new List<string>();
            GeometryTransformService transformService = new GeometryTransformService(part);

            SectionData sectionData = new SectionData(section);
            SectionGeometry geometry = new SectionGeometry(cutFeature);
            double layerZAxisBottom = transformService.GeometryEpsilon;
            // Each coherent closed curve of the section becomes one cutout shape.
            IEnumerable<Curve> cutoutShapes = CurveFactory.GetCoherenceCurves(sectionData, geometry, layerZAxisBottom);

            string originalDesignator = DocumentProperties.GetStringProperty(cutFeature, DocumentProperties.CutoutName);

            // Cutouts are positioned by the origin of the cut's front surface. A cut without that
            // planar surface is ignored, with a warning when showErrors is set.
            ProGeometryItem sideTopSurface = ExtrudeFactory.GetFrontSurface(cutFeature, transformService.NormalEpsilon);
            if (sideTopSurface == null)
            {
                if (showErrors)
                {
                    MechatronicAddin.ErrorHandlingService.LogWarning(string.Format(LocalizedStrings.CutoutIgnored, cutFeature.ModelItemName));
                }
                return new List<BoardCutout>();
            }

            Point3D surfaceOrigin = sideTopSurface.GeometryData?.SurfaceData?.PlaneData.Origin;
            if (surfaceOrigin == null)
            {
                if (showErrors)
                {
                    MechatronicAddin.ErrorHandlingService.LogWarning(string.Format(LocalizedStrings.CutoutIgnored, cutFeature.ModelItemName));
                }
                return new List<BoardCutout>();
            }

            foreach (Curve cutoutShape in cutoutShapes)
            {
                string name = originalDesignator;
                // Single-loop features keep their original designator and add nothing to
                // separatedMultipleCutouts.
                if (cutoutShapes.Count() > 1)
                {
                    name = originalDesignator + "_" + keepOutIndex++;
                    while (uniqueNames.Contains(name))
                    {
                        name = Naming.MakeCutoutDesignator(Naming.MaxComplexCutoutDesignatorIndex(uniqueNames) + 1) + "_" + keepOutIndex++;
                    }
                    separatedMultipleCutouts.Add(name);
                }

                ExtrudeFactory.Parameters extrudeParams = ExtrudeFactory.ExtractParameters(cutFeature);
                GeometricShape shape = ShapesFactory.MakeShape(cutoutShape, section.Location, new BoardPoint(
                                                                transformService.CreoToAd(surfaceOrigin.X),
                                                                transformService.CreoToAd(surfaceOrigin.Y)), transformService);
                BoardCutout boardCutout;
                // Any depth other than blind becomes a plain BoardCutout at (0, 0). A blind cut
                // becomes a BoardCavity spanning Z from the surface origin to origin plus depth;
                // for example, origin Z 1.0 and depth 0.5 give CreoToAd(1.0) to CreoToAd(1.5).
                if (extrudeParams.DepthToType != ExtrudeFactory.ProDepthToType.PRO_EXT_DEPTH_TO_BLIND)
                {
                    boardCutout = new BoardCutout
                    {
                        Designator = name,
                        OriginalDesignator = name,
                        Shape = shape,
                        Location = new BoardPoint(0, 0)
                    };
                }
                else
                {
                    boardCutout = new BoardCavity(shape, transformService.CreoToAd(surfaceOrigin.Z), transformService.CreoToAd(surfaceOrigin.Z + extrudeParams.DepthToValue))
                    {
                        Designator = name,
                        OriginalDesignator = name
                    };
                }

                // The associated component is set only when the property is non-empty, so an empty
                // value leaves the cutout's default.
                string associatedComponentDesignator = DocumentProperties.GetStringProperty(cutFeature, DocumentProperties.AssociatedComponent);
                if (!string.IsNullOrEmpty(associatedComponentDesignator))
                {
                    boardCutout.AssociatedComponentDesignator = associatedComponentDesignator;
                }

                boardCutouts.Add(boardCutout);

                if (showErrors && ComplexShape.HasSpline(boardCutout.Shape))
                {
                    BoardAssembly.LogWarning_SplinesAreNotSupportedForObject(string.Format(LocalizedStrings.Cutout0, boardCutout.Designator));
                }
            }

            return boardCutouts;
        }

        /// <summary>
        /// The cutout shapes meant without transformation, they're used for object comparison only
        /// </summary>
        private IEnumerable<GeometricShape> GetHoleFeatureShapesOnly(ProSection section,
                                                                                      ProFeature shapeHoleFeature,
                                                                                      GeometryTransformService transformService)
        {
            // Rebuilds a cut feature's shapes the same way GetCutouts does, without naming, cavity
            // depth or warnings. An empty list means the front surface or its plane origin is
            // missing.
            ProGeometryItem sideTopSurface = ExtrudeFactory.GetFrontSurface(shapeHoleFeature, transformService.NormalEpsilon);
            if (sideTopSurface == null)
            {
                return new List<GeometricShape>();
            }

            Point3D surfaceOrigin = sideTopSurface.GeometryData?.SurfaceData?.PlaneData.Origin;
            if (surfaceOrigin == null)
            {
                return new List<GeometricShape>();
            }

            List<GeometricShape> shapes = new List<GeometricShape>();

            SectionData sectionData = new SectionData(section);
            SectionGeometry geometry = new SectionGeometry(shapeHoleFeature);
            IEnumerable<Curve> cutoutShapes = CurveFactory.GetCoherenceCurves(sectionData, geometry, transformService.GeometryEpsilon);
            foreach (Curve cutoutShape in cutoutShapes)
            {
                shapes.Add(ShapesFactory.MakeShape(cutoutShape, section.Location, new BoardPoint(
                                                                transformService.CreoToAd(surfaceOrigin.X),
                                                                transformService.CreoToAd(surfaceOrigin.Y)), transformService));
            }

            return shapes;
        }

        internal static ProSection GetSection(ProFeature cutFeature)
        {
            // Prefers the separate sketch feature's section and otherwise uses the extrude's
            // internal sketch section. MakeCutouts checks the result for null.
            ProFeature sketcher = ExtrudeFactory.GetSketcherFeature(cutFeature);
            return (sketcher != null) ? SketchedCurveFactory.GetSection(sketcher) : ExtrudeFactory.GetInternalSketcherSection(cutFeature);
        }

        /// <summary>
        /// Turns one cut feature into cutouts. Non-removing extrudes, features without sections and
        /// sections that are not closed loops give an empty result; the rest go through GetCutouts.
        /// uniqueNames is the pool that split names must avoid.
        /// </summary>
        public static IEnumerable<BoardCutout> MakeCutouts(ProPart part,
                                                           ProFeature cutFeature,
                                                           out List<string> separatedMultipleCutouts,
                                                           IEnumerable<string> uniqueNames = null,
                                                           bool showErrors = false)
        {
            ExtrudeFactory.Parameters extrudeParams = ExtrudeFactory.ExtractParameters(cutFeature);
            // Initialized before any early return, so callers receive a non-null list even when no
            // cutout is made.
            separatedMultipleCutouts = new List<string>();
            if ((extrudeParams.RemoveMaterial == false) || (cutFeature.NumSections == 0))
            {
                return new List<BoardCutout>();
            }


            ProSection section = GetSection(cutFeature);
            if (section == null)
            {
                return new List<BoardCutout>();
            }

            // Open or mixed contours are rejected, with an error only when showErrors is set.
            if ((section.Shape != ProSection.ShapeType.ONE_CLOSED_LOOP) && (section.Shape != ProSection.ShapeType.MULTI_CLOSED_LOOPS))
            {
                if (showErrors)
                {
                    MechatronicAddin.ErrorHandlingService.LogError("Non closed contours are not supported");
                }
                return new List<BoardCutout>();
            }

            return GetCutouts(part, section, cutFeature, out separatedMultipleCutouts, uniqueNames, showErrors);
        }

        public static IEnumerable<BoardAssembly.HoleFeature> GetHoles(ProPart part)
        {
            // Holes among the part's hole and cutout features, with cut-via features excluded.
            return BoardAssembly.EnumerateHoles(GetHolesAndCutouts(part));
        }

        /// <summary>
        /// Holes that are in the pattern should have the same ref 
        /// </summary>
        /// <param name="holes"></param>
        private void TestPatternHolesDesignators(IEnumerable<ProFeature> holes)
        {
            // Only pattern leaders are examined. Each leader's non-leader members are compared
            // with the leader by their Hole property, and when the first member matches, every
            // member's Hole property is set to empty in the model.
            foreach (ProFeature pattern in holes)
            {
                if (pattern.StatusPattern != ProFeature.PatternStatus.PRO_PATTERN_LEADER)
                {
                    continue;
                }
                IEnumerable<ProFeature> holeFeatures = pattern.Pattern.GetMembers().Where(feat => feat.StatusPattern != ProFeature.PatternStatus.PRO_PATTERN_LEADER);
                if (!holeFeatures.Any())
                {
                    continue; //it could be a group
                }
                string firstDesignator = DocumentProperties.GetStringProperty(holeFeatures.First(), DocumentProperties.Hole);
                string patternDesignator = DocumentProperties.GetStringProperty(pattern, DocumentProperties.Hole);

                //If the pattern has the same designator as the members, protect it at least by clearing it out
                //Members got a recognized designator, the pattern is not supposed to be included into results. 
                if (firstDesignator == patternDesignator)
                {
                    foreach (ProFeature hole in holeFeatures)
                    {
                        DocumentProperties.SetStringProperty(hole, DocumentProperties.Hole, string.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// Holes in flex region can be duplicated to flex assemlies, theoretically a hole on the boundary of
        /// two regions can be twice coppied to both
        /// </summary>
        private IEnumerable<BoardHole> CollectHoles()
        {
            // Dispatches on board kind. Multiregion boards deduplicate holes by designator across
            // region parts.
            if (!boardAssembly.IsMultiregion)
            {
                return CollectHolesForSingleBoard();
            }
            return this.CollectHolesForRF();
        }

        private IEnumerable<BoardHole> CollectHolesForSingleBoard()
        {
            // Holes that cannot be built are dropped, and ToList fixes the result so later
            // NeedUpdate changes apply to the same objects.
            return boardAssembly.EnumerateHoles()
                                .Select(f => MakeHoleFromFeature(boardContext, boardAssembly.BoardOutlinePart, f))
                                .Where(c => c != null)
                                .ToList();
        }

        /// <summary>
        /// HoleCreation features go through HoleFactory; every other feature type is treated as an
        /// extruded cut.
        /// </summary>
        public static BoardHole MakeHoleFromFeature(BoardContext boardContext, ProPart part, BoardAssembly.HoleFeature holeFeature)
        {
            if (holeFeature.Feature.FeatureType == (int)ProFeatureType.HoleCreation)
            {
                return MakeHole(boardContext, part, holeFeature.Feature);
            }
            else //extrudedHole
            {
                return MakeExtrudedHole(part, holeFeature.Feature);
            }
        }

        /// <summary>
        /// Builds a circular BoardHole from a Creo hole feature. It resolves unsupported counter
        /// settings, takes the location from the first planar surface of the hole, converts sizes
        /// with the part's transform and reads designators and ids from the feature's properties.
        /// Returns null when no planar surface is found.
        /// </summary>
        public static BoardHole MakeHole(BoardContext boardContext, ProPart part, ProFeature holeFeature)
        {
            HoleFactory.Parameters holeParams = HoleFactory.ExtractParameters(holeFeature);

            if (holeParams.IsUnsupportedType)
            {
                // Both counter options at once are cleared, so GetHoleCounterType then returns
                // None. Other unsupported settings are only warned about and kept.
                if (holeParams.IsCounterbore && holeParams.IsCountersink)
                {
                    MechatronicAddin.ErrorHandlingService.LogWarning("There are two properties - countrersink and counterbore - applied to the hole '" + holeFeature.ModelItemName + "' at once. "
                        + "Such holes are not supported, so the hole is transferred without those properties. The solution is to choose one of them.");

                    holeParams.IsCounterbore = false;
                    holeParams.IsCountersink = false;
                }
                else
                {
                    MechatronicAddin.ErrorHandlingService.LogWarning("Hole '" + holeFeature.ModelItemName + "' has unsupported type or settings. "
                        + "Such holes are not supported, so the hole can be transferred without those properties. The solution is to change them.");
                }
            }

            Point2D holeLocation = null;
            // The hole's location is the origin of the first planar surface among its geometry;
            // only X and Y are used.
            foreach (ProGeometryItem item in holeFeature.GetGeometryItems(ProType.PRO_SURFACE))
            {
                ProSurfaceData surfaceData = item.GeometryData.SurfaceData;
                if (surfaceData.Type != ProSrftype.PRO_SRF_PLANE)
                {
                    continue;
                }

                ProSurfaceDataPlaneData planeData = surfaceData.PlaneData;
                holeLocation = new Point2D(planeData.Origin.X, planeData.Origin.Y);
                break;
            }

            if (holeLocation == null)
            {
                MechatronicAddin.ErrorHandlingService.LogError("Cannot get hole location for feature '" + holeFeature.ModelItemName + "'. Feature has no plane surfaces.");
                return null;
            }

            GeometryTransformService transformService = new GeometryTransformService(part);

            int holeDiameter = transformService.CreoToAd(holeParams.Diameter);
            BoardPoint location = new BoardPoint(transformService.CreoToAd(holeLocation.X), transformService.CreoToAd(holeLocation.Y));

            string holeAssociatedComponent = DocumentProperties.GetStringProperty(holeFeature, DocumentProperties.AssociatedComponent);
            // An empty associated component becomes null.
            if (holeAssociatedComponent == string.Empty)
            {
                holeAssociatedComponent = null;
            }

            // IsPlated is set only for the exact string "true". Size is square with the converted
            // diameter, and the counter fields use the same part transform.
            BoardHole boardHole =
                new BoardHole
                {
                    HoleType = HoleType.Circle,
                    Designator = DocumentProperties.GetStringProperty(holeFeature, DocumentProperties.Hole),
                    IsPlated = DocumentProperties.GetStringProperty(holeFeature, DocumentProperties.Plated) == "true",
                    AssociatedComponentDesignator = holeAssociatedComponent,
                    Size = new BoardPoint(holeDiameter, holeDiameter),
                    Location = location,
                    Rotation = 0,
                    Diameter = holeDiameter,  //Has no sense in Melnotro 15 but may came handy later
                    UniqueID = DocumentProperties.GetStringProperty(holeFeature, DocumentProperties.HoleUid),
                    OriginalDesignator = DocumentProperties.GetStringProperty(holeFeature, DocumentProperties.HoleOrig),
                    CounterSize = transformService.CreoToAd(holeParams.CounterSize),
                    CounterDepth = transformService.CreoToAd(holeParams.CounterDepth),
                    CounterAngle = holeParams.CounterAngle,
                    CounterType = GetHoleCounterType(boardContext, part, holeFeature, holeParams, transformService)
                };

            return boardHole;
        }

        /// <summary>
        /// Recognizes a hole drawn as an extruded cut with a separate sketch. It returns null for
        /// non-removing cuts, for cuts without a separate sketch, and when no curve is recognized
        /// and no component is associated.
        /// </summary>
        public static BoardHole MakeExtrudedHole(ProPart part, ProFeature cutFeature)
        {
            ExtrudeFactory.Parameters holeParams = ExtrudeFactory.ExtractParameters(cutFeature);
            if ((holeParams == null) || (!holeParams.RemoveMaterial))
            {
                return null;
            }

            ProFeature sketcher = ExtrudeFactory.GetSketcherFeature(cutFeature);
            if (sketcher == null)
            {
                return null;
            }

            bool plated = DocumentProperties.GetStringProperty(cutFeature, DocumentProperties.Plated) == "true";
            string associatedComponent = DocumentProperties.GetStringProperty(cutFeature, DocumentProperties.AssociatedComponent);
            if (associatedComponent == string.Empty)
            {
                associatedComponent = null;
            }
            bool holeIsRectangular = DocumentProperties.GetStringProperty(cutFeature, DocumentProperties.IsRectangular) == "true";

            GeometryTransformService transformService = new GeometryTransformService(part);

            SectionData sectionData = new SectionData(SketchedCurveFactory.GetSection(sketcher));
            SectionGeometry geometry = new SectionGeometry(sketcher);
            double layerZAxisBottom = transformService.GeometryEpsilon;
            IEnumerable<Curve> shapes = CurveFactory.GetCoherenceCurves(sectionData, geometry, layerZAxisBottom);
            // Each coherent curve is tried in turn as a circle, as a rectangle (only if
            // IsRectangular is "true"), and as a slot. The first recognized shape ends the search.
            foreach (Curve shape in shapes)
            {
                CirclePad circleHole = CirclePad.RecognizeCircleHole(shape.Entities, transformService);
                if (circleHole != null)
                {
                    return new BoardHole
                    {
                        HoleType = HoleType.Circle,
                        Designator = DocumentProperties.GetStringProperty(cutFeature, DocumentProperties.Hole),
                        IsPlated = plated,
                        AssociatedComponentDesignator = associatedComponent,
                        Size = new BoardPoint(circleHole.Diameter, circleHole.Diameter),
                        Location = circleHole.Location,
                        Rotation = 0,
                        Diameter = circleHole.Diameter,  //Has no sense in Melnotro 15 but may came handy later
                        UniqueID = DocumentProperties.GetStringProperty(cutFeature, DocumentProperties.HoleUid),
                        OriginalDesignator = DocumentProperties.GetStringProperty(cutFeature, DocumentProperties.HoleOrig)
                    };
                }

                if (holeIsRectangular)
                {
                    RectanglePad rectangleHole = RectanglePad.RecognizeRectangleHole(shape.Entities, transformService);
                    if (rectangleHole != null)
                    {
                        // Diameter for rectangles and slots is the larger side; for example, 300
                        // by 100 gives 300.
                        return new BoardHole
                        {
                            HoleType = HoleType.Rectangle,
                            Designator = DocumentProperties.GetStringProperty(cutFeature, DocumentProperties.Hole),
                            IsPlated = plated,
                            AssociatedComponentDesignator = associatedComponent,
                            Size = rectangleHole.Size,
                            Location = new BoardPoint(rectangleHole.Location.X, rectangleHole.Location.Y),
                            Rotation = rectangleHole.Rotation,
                            Diameter = Math.Max(rectangleHole.Size.X, rectangleHole.Size.Y),
                            UniqueID = DocumentProperties.GetStringProperty(cutFeature, DocumentProperties.HoleUid),
                            OriginalDesignator = DocumentProperties.GetStringProperty(cutFeature, DocumentProperties.HoleOrig)
                        };
                    }
                }

                SlotPad slotHole = SlotPad.RecognizeSlotHole(shape.Entities, transformService);
                if (slotHole != null)
                {
                    return new BoardHole
                    {
                        HoleType = HoleType.Slot,
                        Designator = DocumentProperties.GetStringProperty(cutFeature, DocumentProperties.Hole),
                        IsPlated = plated,
                        AssociatedComponentDesignator = associatedComponent,
                        Size = slotHole.Size,
                        Location = new BoardPoint(slotHole.Location.X, slotHole.Location.Y),
                        Rotation = slotHole.Rotation,
                        Diameter = Math.Max(slotHole.Size.X, slotHole.Size.Y),
                        UniqueID = DocumentProperties.GetStringProperty(cutFeature, DocumentProperties.HoleUid),
                        OriginalDesignator = DocumentProperties.GetStringProperty(cutFeature, DocumentProperties.HoleOrig)
                    };
                }

                // When no shape is recognized but a component is associated, a placeholder
                // circular hole of size 1 at (1, 1) is returned.
                if (!string.IsNullOrEmpty(associatedComponent)) //Not sure this happens
                {
                    return new BoardHole
                    {
                        HoleType = HoleType.Circle,
                        Designator = DocumentProperties.GetStringProperty(cutFeature, DocumentProperties.Hole),
                        IsPlated = plated,
                        AssociatedComponentDesignator = associatedComponent,
                        Size = new BoardPoint(1, 1),
                        Location = new BoardPoint(1, 1),
                        Rotation = 0,
                        Diameter = 1,  //Has no sense in Melnotro 15 but may came handy later
                        UniqueID = DocumentProperties.GetStringProperty(cutFeature, DocumentProperties.HoleUid),
                        OriginalDesignator = DocumentProperties.GetStringProperty(cutFeature, DocumentProperties.HoleOrig)
                    };
                }
            }

            return null;
        }

        /// <summary>
        /// Board thickness in board units from the outline extrude's depth range, with copper and
        /// solder layer thicknesses added unless the part says they are already included. A
        /// non-positive range gives a warning when showErrors is set.
        /// </summary>
        public static int GetBoardThickness(BoardContext boardContext, ProFeature boardOutlineExtrude, GeometryTransformService transformService, bool showErrors = true)
        {
            //Following is certainly not boardtop - it is boardBottom
            ExtrudeFactory.Parameters boardOutlineSketchedProtrusionParams = ExtrudeFactory.ExtractParameters(boardOutlineExtrude);
            // The first BoardZRange argument is the top, so DepthTo is the top and DepthFrom the
            // bottom, both converted with CreoToAd.
            BoardZRange boardThickness =
                new BoardZRange(boardOutlineSketchedProtrusionParams.DepthToValue, boardOutlineSketchedProtrusionParams.DepthFromValue).Convert(d => transformService.CreoToAd(d));
            if (showErrors && (boardThickness.ZTop <= boardThickness.ZBottom))
            {
                MechatronicAddin.ErrorHandlingService.LogWarning(LocalizedStrings.WarningFailedRetrieveBoardThickness);
            }

            // Unless the property is "1", layer thicknesses are added: top layers raise ZTop and
            // bottom layers lower ZBottom. For example, 0 to 1600 with 35 on top and 35 on bottom
            // becomes -35 to 1635, a span of 1670.
            if (DocumentProperties.GetModelStringProperty(boardContext.BoardOutlinePart, DocumentProperties.ContainsCopperOnSolderOrCopperLayers) != "1")
            {
                List<BoardCopperLayer> copperLayers = boardContext.Assembly.GetCopperLayers(boardContext.Configuration.EnableCopperCollaboration);
                foreach (BoardCopperLayer copperLayer in copperLayers)
                {
                    // Layers that are neither solder nor true copper add nothing, nor do layers
                    // that are neither top nor bottom.
                    if (!copperLayer.IsSolder() && !copperLayer.IsTrueCopper())
                    {
                        continue;
                    }

                    if (copperLayer.IsTopLayer())
                    {
                        boardThickness = new BoardZRange(boardThickness.ZTop + copperLayer.Thickness, boardThickness.ZBottom);
                    }
                    else if (copperLayer.IsBottomLayer())
                    {
                        boardThickness = new BoardZRange(boardThickness.ZTop, boardThickness.ZBottom - copperLayer.Thickness);
                    }
                }
            }

            return Convert.ToInt32(boardThickness.Thickness);
        }

        /// <summary>
        /// Outline of a single board: checks that the outline extrude and sketch exist and are
        /// supported, computes the thickness, and builds the contour from the sketch's closed loop.
        /// On failure it returns null, with thickness 0 when the features are missing.
        /// </summary>
        private ComplexShape GetBoardOutline(BoardAssembly boardAssembly, out int boardThickness, bool showErrors = false)
        {
            if ((boardAssembly.BoardOutlineExtrude == null) || (boardAssembly.BoardOutlineSketcher == null) || (boardAssembly.HasUnsupportedOutlineFeatures))
            {
                if (showErrors)
                {
                    errorHandlingService.LogError(BoardOulineErrorMessage(boardAssembly));
                }
                boardThickness = 0;
                return null;
            }

            GeometryTransformService transformService = new GeometryTransformService(boardAssembly.BoardOutlinePart);

            // Thickness is computed before the sketch checks, so it is set even when the contour
            // later comes back null.
            boardThickness = GetBoardThickness(boardContext, boardAssembly.BoardOutlineExtrude, transformService, showErrors);

            //Board outline sketch calculations begin
            SectionData sectionData = new SectionData(SketchedCurveFactory.GetSection(boardAssembly.BoardOutlineSketcher));

            // The loop-shape check and its early null return only run when showErrors is set.
            // Otherwise the contour is built from whatever the section holds.
            if (showErrors && sectionData.Section.Shape != ProSection.ShapeType.ONE_CLOSED_LOOP)
            {
                if (sectionData.Section.Shape == ProSection.ShapeType.ONE_OPEN_LOOP)
                {
                    errorHandlingService.LogError(LocalizedStrings.MessageSketchForBoardOutlineIsEmpty);
                }
                else
                {
                    errorHandlingService.LogError(LocalizedStrings.MessageSketchForBoardOutlineIsWrong);
                }
                return null;
            }

            // The contour curve comes from the board sketch section, using the geometry epsilon as
            // the tolerance.
            Curve contourCurve = CurveFactory.GetBoardContourCurve(sectionData, new SectionGeometry(boardAssembly.BoardOutlineSketcher), transformService.GeometryEpsilon);

            // We may darw our contour and than make a round corner on it
            // Than we will have the two arcs, it is imposible to draw by center otherwise
            ComplexShape contour = (contourCurve != null) ? ShapesFactory.MakeComplexShape(contourCurve, null, new BoardPoint(0, 0), transformService) : null;

            // Contour failures and splines are reported only when showErrors is set; the null or
            // spline contour is returned either way.
            if (showErrors)
            {
                if (contour == null)
                {
                    errorHandlingService.LogError("Shape for board outline is wrong");
                }
                else if (ComplexShape.HasSpline(contour))
                {
                    BoardAssembly.LogWarning_SplinesAreNotSupportedForObject(LocalizedStrings.BoardOutline);
                }
            }
            return contour;
        }

        /// <summary>
        /// Checks the same conditions in the same order as GetBoardOutline, so the first failing
        /// one names the message. Returns an empty string when none fails.
        /// </summary>
        private string BoardOulineErrorMessage(BoardAssembly board)
        {
            if (board.BoardOutlineExtrude == null)
            {
                return "Board outline extrude feature not found";
            }
            if (board.BoardOutlineSketcher == null)
            {
                return "Board outline sketch not found";
            }
            if (board.HasUnsupportedOutlineFeatures)
            {
                return "Hole features and sketches with multiple contours are not supported. For board holes, please add extrusion cut features based on separate sketches to board part";
            }
            return "";
        }

        /// <summary>
        /// Z offsets of copper layer components, keyed by layer name, filled only when copper
        /// collaboration is enabled. A later layer with the same name overwrites an earlier one,
        /// and a missing offset becomes 0.
        /// </summary>
        private Dictionary<string, int> GetCopperLayersOffsets(BoardContext boardContext)
        {
            Dictionary<string, int> rows = new Dictionary<string, int>();
            if (boardContext.Configuration.EnableCopperCollaboration)
            {
                IEnumerable<ProAssemblyComponent> layers = boardContext.Assembly.GetCopperLayerComponents();
                foreach (ProAssemblyComponent layer in layers)
                {
                    string layerName = DocumentProperties.GetStringProperty(layer, DocumentProperties.CopperLayerName);
                    int? layerZOffset = DocumentProperties.GetIntegerProperty(layer, DocumentProperties.ZOffset);
                    rows[layerName] = layerZOffset.HasValue ? layerZOffset.Value : 0;
                }
            }

            return rows;
        }

        private uint GetBoardPartColor(BoardContext boardContext)
        {
            int defaultOpacity = 0;
            int defaultRed = 10;
            int defaultGreen = 10;
            int defaultBlue = 10;
            // The default is fully transparent dark grey: ARGB (0, 10, 10, 10), which ToArgb gives
            // as 657930.
            Color defaultBoardColor = Color.FromArgb(defaultOpacity, defaultRed, defaultGreen, defaultBlue);
            if (boardContext.BoardOutlinePart == null)
            {
                return (uint)defaultBoardColor.ToArgb();
            }
            // The stored board color must parse as a decimal unsigned integer; anything else,
            // including a missing property, falls back to the default.
            if (uint.TryParse(DocumentProperties.GetModelStringProperty(boardContext.BoardOutlinePart, DocumentProperties.BoardColor), out uint boardColor))
            {
                return boardColor;
            }
            else
            {
                return (uint)defaultBoardColor.ToArgb();
            }
        }

        #endregion

        public void Dispose()
        {
            // Only the assembly this exporter created is released; the injected services and the
            // context are left to their owners.
            boardAssembly?.Dispose();
        }
    }
}
