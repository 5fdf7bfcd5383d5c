/*
 * Reads a circuit board and its surrounding assembly out of the running NX session and turns them
 * into board contract objects: component types with placed occurrences, holes, cutouts, outline,
 * thickness, color, variants and an origin point. CollectBoardComponentsFromAssembly computes the
 * board Z range once. For each component it then builds or reuses a type through
 * MakeComponentType, which may write a Parasolid file plus a checksum, and adds a placed
 * occurrence through AppendComponentToType. Enclosure bodies from the document service follow the
 * same path, with their transforms resolved by journal id path from the display part's root. The
 * outline readers temporarily make another part the display part when the project and root
 * assembly ids differ, and restore the display in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Melnotro.Designer.Mcad.NXAddIn.Design;
using Melnotro.Designer.Mcad.NXAddIn.NXStorage;
using Melnotro.Designer.Mcad.NXAddIn.Tools;
using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Composition;
using Melnotro.Designer.Mechatronic.Contracts.Design.Sketches;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using Melnotro.Designer.Mechatronic.Design;
using Melnotro.Designer.Mechatronic.Plugin.Common;
using NXOpen;
using NXOpen.Assemblies;
using NXOpen.Features;
using NXOpen.UF;

namespace Melnotro.Designer.Mcad.NXAddIn.NXCollaboration
{
    /// <summary>
    /// All fields are set in the constructor and not reassigned afterwards. Each public method
    /// works on the parts passed in and on the NX session reached through AssemblyManager.
    /// </summary>
    public class BoardExporter
    {
        /// <summary>
        /// Exclusive upper bound on body layer numbers: ExportToParasolidFile keeps only bodies
        /// whose Layer is below this value.
        /// </summary>
        private const int NumberOfUserLayers = 256;

        private readonly IBoardGeometryService boardGeometryService;
        private IMeasurementUnitsService measurementUnitsService;
        private Melnotro.Designer.Mechatronic.Contracts.Settings.Caching.ServerSettingsLazyCache serverSettingsCache;
        private TransformService transformService;
        private IDocumentService documentService;
        private AssemblyManager assemblyManager;
        /// <summary>
        /// Built once in the constructor and also handed out through ShapeConverter, so callers
        /// convert shapes with the same services this class uses.
        /// </summary>
        private MelnotroToNXShapeConverter shapeConverter;
        private IErrorHandlingService errorHandlingService;

        public BoardExporter(
            TransformService transformService,
            IComponentCompositionService compositionService,
            IErrorHandlingService errorHandlingService,
            Melnotro.Designer.Mechatronic.Contracts.Settings.Caching.ServerSettingsLazyCache serverSettingsCache,
            IBoardGeometryService boardGeometryService,
            IDocumentService documentService
        )
        {
            // The composition service is used only here, to resolve the units service that both
            // this class and the shape converter use.
            measurementUnitsService = compositionService.Resolve<IMeasurementUnitsService>();
            this.serverSettingsCache = serverSettingsCache;
            this.boardGeometryService = boardGeometryService;
            this.transformService = transformService;
            this.errorHandlingService = errorHandlingService;
            this.documentService = documentService;

            // Same singleton that the static GetComponentByPath overload reaches directly through
            // AssemblyManager.GetInstance().
            assemblyManager = AssemblyManager.GetInstance();

            shapeConverter = new MelnotroToNXShapeConverter(transformService, measurementUnitsService, errorHandlingService);
        }

        /// <summary>
        /// Starts the search at the root component of the current display part's assembly; when
        /// there is no display part the null-conditional makes the root null, and the overload then
        /// returns null.
        /// </summary>
        private static Component GetComponentByPath(List<string> path, List<Component> outputComponentsPath)
        {
            return GetComponentByPath(AssemblyManager.GetInstance().GetSession().Parts.Display?.ComponentAssembly.RootComponent, path, outputComponentsPath);
        }

        /// <summary>
        /// Depth-first search for the component whose journal id path equals the given path element
        /// by element, in order. Returns null for a null root or an empty path. On a match,
        /// outputComponentsPath receives the ancestors with the outermost first. Example: for
        /// grandchild G under child C under root R, the call at C finds G among its children and
        /// appends C, then the call at R inserts R at index 0, giving [R, C].
        /// </summary>
        private static Component GetComponentByPath(Component rootComponent, List<string> enclosurePathToComponent, List<Component> outputComponentsPath)
        {if (rootComponent == null ||
                !enclosurePathToComponent.Any())
            {
                return null;
            }

            // The root is tested before its children, so a path that names the root itself returns
            // the root, and the root is the only entry added.
            if (rootComponent.GetJournalIdPath().SequenceEqual(enclosurePathToComponent))
            {
                outputComponentsPath.Add(rootComponent);

                return rootComponent;
            }

            var childrenComonents = rootComponent.GetChildren();

            // Children are visited in the order GetChildren returns them and the first match wins,
            // so if two occurrences carried the same path the earlier one would be returned.
            for (var i = 0; i < childrenComonents.Length; ++i)
            {
                var component = childrenComonents[i];

                if (component.GetJournalIdPath().SequenceEqual(enclosurePathToComponent))
                {
                    outputComponentsPath.Add(rootComponent);

                    return component;
                }

                // A child that did not match directly is searched recursively; a non-null result
                // means the target lies somewhere under this child.
                component = GetComponentByPath(childrenComonents[i], enclosurePathToComponent, outputComponentsPath);

                if (component != null)
                {
                    // Inserting at the front as each level returns keeps the list ordered from the
                    // top of the assembly downward.
                    outputComponentsPath.Insert(0, rootComponent);

                    return component;
                }
            }

            return null;
        }

        public MelnotroToNXShapeConverter ShapeConverter
        {
            get { return shapeConverter; }
        }

        /// <summary>
        /// Forces the board part to load fully before its features and components are read. Nothing
        /// happens when no board part is found or when the session has no work part.
        /// </summary>
        private void EnsureBoardPartIsLoaded(Part assembly)
        {
            var boardPart = assembly.FindBoardPart();
            var parts = assemblyManager.GetSession().Parts;

            if (boardPart != null && parts.Work != null)
            {
                parts.EnsurePartsLoadedFully(new BasePart[] { boardPart }, true);
            }
        }

        /// <summary>
        /// Returns each distinct component type once, in order of first appearance, with every
        /// occurrence appended to its type's Components. A failure for one board component is
        /// logged and the loop moves on. In the enclosure loop nothing is caught, so an exception
        /// there leaves this method.
        /// </summary>
        public IEnumerable<Melnotro.Designer.Mechatronic.Contracts.BoardComponentType> CollectBoardComponentsFromAssembly(
            Part assembly,
            Component boardComponent,
            Design.Serialization.SerializedNxComponentStorage storage,
            bool showErrors
        )
        {using (new ScopesLogger(errorHandlingService))
        {
            var result = new List<Melnotro.Designer.Mechatronic.Contracts.BoardComponentType>();

            // Must run before GetAllComponents and the Z range computation, which read the board
            // part's contents.
            EnsureBoardPartIsLoaded(assembly);

            var componentsFromAssembly = assemblyManager.GetAllComponents(assembly, boardComponent, storage).ToList();
            // This list is shared with AppendComponentToType, which appends every designator it
            // generates, so generated designators stay unique across both loops.
            var allComponentsDesignator = componentsFromAssembly.Select(proxy => proxy.Designator).ToList();

            // The cache lives for this call only and is shared by the component and enclosure
            // loops, so a board component and an enclosure part with the same key end up on the
            // same type instance.
            var cache = new Dictionary<string, Melnotro.Designer.Mechatronic.Contracts.BoardComponentType>();

            // Computed once and applied to every occurrence; a board prototype that is not a Part
            // is passed on as null.
            var boardComponentZRange = GetComponentZRangeFromAssembly(assembly, boardComponent.Prototype as Part);
            // Folder into which MakeComponentType writes the exported .x_t and .checksum files.
            var exportedPcb3DModelsPath = ImportExportSettings.GetExportedPartsFolderPath(assembly);

            foreach (var nxComponent in componentsFromAssembly)
            {
                try
                {
                    var alreadyExistingComponentType = MakeComponentType(
                        nxComponent,
                        exportedPcb3DModelsPath,
                        cache,
                        serverSettingsCache
                    );

                    // The inner catch keeps the type in the result even when adding this
                    // occurrence fails, since the type was already created and cached.
                    try
                    {
                        AppendComponentToType(
                            nxComponent, 
                            boardComponentZRange, 
                            ref alreadyExistingComponentType,
                            allComponentsDesignator);
                    }
                    catch (Exception e)
                    {
                        errorHandlingService.LogError("Failed to add component occurance to " + alreadyExistingComponentType.Id + " cause: " + e.Message);
                    }

                    // The cache hands back the same instance for a repeated key, so this check
                    // keeps one result entry per type.
                    if (!result.Contains(alreadyExistingComponentType))
                    {
                        result.Add(alreadyExistingComponentType);
                    }
                }
                catch (Exception e)
                {
                    errorHandlingService.LogError("Failed to make component type cause: " + e.Message);
                }
            }

            // Enclosure bodies come from the active document, not from the assembly argument.
            foreach (var enclosureBody in documentService.EnclosureModels)
            {
                if (enclosureBody.Component == null)
                {
                    errorHandlingService.LogWarning(string.Format(Designer.Mechatronic.Plugin.Common.Properties.LocalizedStrings.Enclosure_cant_be_resolved_0_, enclosureBody.Name));

                    continue;
                }

                var resolvedEnclosureComponent = (Component)enclosureBody.Component;

                // The prototype must be a Part because the type id is taken from the prototype's
                // file path in MakeComponentType.
                if (resolvedEnclosureComponent == null ||
                    !(resolvedEnclosureComponent.Prototype is Part))
                {
                    errorHandlingService.LogWarning(string.Format(Designer.Mechatronic.Plugin.Common.Properties.LocalizedStrings.Enclosure_cant_be_resolved_0_, enclosureBody.Name));

                    continue;
                }

                // Wrapping the raw NX component in a proxy lets enclosure parts go through the
                // same MakeComponentType and AppendComponentToType path as board components.
                var nxComponent = new SimpleNxComponentProxy(resolvedEnclosureComponent);

                // With isenclosurePart the type id becomes the prototype file name and the type
                // gets no properties.
                var alreadyExistingComponentType = MakeComponentType(
                    nxComponent,
                    exportedPcb3DModelsPath,
                    cache,
                    serverSettingsCache,
                    isenclosurePart: true
                );

                // Passing the enclosure body switches AppendComponentToType to the enclosure's own
                // designator and id and to a transform resolved by journal id path.
                AppendComponentToType(
                    nxComponent, 
                    boardComponentZRange, 
                    ref alreadyExistingComponentType,
                    allComponentsDesignator,
                    enclosureBody);

                if (!result.Contains(alreadyExistingComponentType))
                {
                    result.Add(alreadyExistingComponentType);
                }
            }

            return result;
        }
        }
        
        /// <summary>
        /// Makes two passes over the same feature list: hole-type body features are converted in
        /// one batch, then extrudes whose board feature type is Hole are converted one at a time,
        /// and null results are dropped. A null board part or a null feature list gives an empty
        /// list.
        /// </summary>
        public IEnumerable<Melnotro.Designer.Mechatronic.Contracts.BoardHole> CollectBoardHolesFromAssembly(
            Part boardPart,
            AddInConfiguration addInConfig = null
        )
        {
            var boardHolesList = new List<Melnotro.Designer.Mechatronic.Contracts.BoardHole>();

            var boardHoleFeatures = boardPart?.GetAllBoardHoles();
            
            if (boardHoleFeatures != null)
            {
                var bodyHoleFeatures = boardHoleFeatures
                    .Where(f => FeatureExtension.IsHoleFeatureType(f.FeatureType))
                    .OfType<BodyFeature>();

                boardHolesList.AddRange(shapeConverter.ConvertHoleFeatureToBoardHoles(boardPart, bodyHoleFeatures));
            }

            // The empty fallback makes the extrude pass a no-op when the board part or its hole
            // list is null.
            foreach (var extrude in (boardHoleFeatures ?? Enumerable.Empty<Feature>()).Where(feature => feature is Extrude))
            {
                // Extrudes in the hole list that are not typed as board holes are ignored.
                if (extrude.GetFeatureType() == Enumerations.BoardFeatureType.Hole)
                {
                    var extrudeBoardHole = shapeConverter.ConvertExtrudeFeatureToBoardHole(extrude);

                    if (extrudeBoardHole != null)
                    {
                        boardHolesList.Add(extrudeBoardHole);
                    }
                }
            }

            return boardHolesList;
        }

        /// <summary>
        /// Static and routed through the add-in's global error handling service instead of the
        /// instance field, so it can be called without an exporter.
        /// </summary>
        public static void LogWarning_SplinesAreNotSupportedForObject(string objectName) =>
            MechatronicAddIn.ErrorHandlingService.LogWarning(string.Format(Properties.LocalizedStrings.MessageSplinesAreNotSupported0, objectName));

        /// <summary>
        /// Every cutout extrude is converted using the outline's thickness. A missing outline logs
        /// an error and returns an empty list; a missing thickness returns an empty list without
        /// logging. Spline warnings are emitted only when showErrors is set.
        /// </summary>
        public IEnumerable<Melnotro.Designer.Mechatronic.Contracts.BoardCutout> CollectBoardCutoutsFromAssembly(
            Part boardPart,
            AddInConfiguration addInConfig,
            bool showErrors = false)
        {
            var boardCutouts = new List<BoardCutout>();

            var feature = boardPart.GetBoardOutlineFeature();
            if (feature == null)
            {
                errorHandlingService.Logger.Error("Can't find board outline");

                return boardCutouts;
            }

            var boardThickness = feature.GetFeatureThickness();
            if (boardThickness == null)
            {
                return boardCutouts;
            }

            var cutoutFeatureList = boardPart.GetAllBoardCutouts();

            foreach (var cutoutFeature in cutoutFeatureList)
            {
                // The cast to double unwraps the nullable thickness, which is known to be non-null
                // after the check above.
                var boardCutout = shapeConverter.ConvertExtrudeFeatureToBoardCutout(cutoutFeature, (double)boardThickness);

                boardCutouts.Add(boardCutout);

                if (showErrors && 
                    ComplexShape.HasSpline(boardCutout.Shape))
                {
                    LogWarning_SplinesAreNotSupportedForObject(string.Format(Properties.LocalizedStrings.Cutout0, boardCutout.Designator));
                }
            }

            return boardCutouts;
        }

        public List<PointTransformSet> GetAllSupportedTransforms(Part assembly)
        {
            // The result of FindBoardPart is used directly, without a null check.
            return assembly.FindBoardPart()
                .GetAllSupportedTransforms(transformService, measurementUnitsService);
        }

        /// <summary>
        /// Fills the region's bottom and top Z, outline shape and color from the board outline
        /// feature, and throws InformationMessageException when there is no outline.
        /// </summary>
        public void GetBoardDataFromBoardPart(Part boardPart, AddInConfiguration addInConfig, ref BoardRegion boardRegion, bool showErrors = false)
        {
            var feature = boardPart?.GetBoardOutlineFeature();
            if (feature == null)
            {
                throw new InformationMessageException("Can't find board outline");
            }

            // Compares two nullable ids: both null counts as equal and so not alternative mode,
            // while exactly one null counts as different and turns alternative mode on.
            var alternativeMode = documentService.ActiveProjectContext?.ProjectAssemblyId != documentService.ActiveProjectContext?.RootAssemblyId;
            var session = assemblyManager.GetSession();
            Part originalDisplayPart = null;

            // In alternative mode the board part is made the display part while display updates
            // are suppressed and active-document notifications are paused; the finally block
            // undoes all three.
            if (alternativeMode)
            {
                originalDisplayPart = session.Parts.Display;
                documentService.ActiveDocNotificationSuspended = true;
                UFSession.GetUFSession().Disp.SetDisplay(UFConstants.UF_DISP_SUPPRESS_DISPLAY);

                session.Parts.SetDisplay(boardPart, true, true, out _);
            }

            try
            {
                // Extrude outlines give their start and end limits; Tab outlines give sketch Z and
                // sketch Z plus tab thickness; any other feature type gives (0, 0).
                var (zBottom, zTop) = GetBoardFeatureThicknessRange(feature);
                boardRegion.RegionLayerZBottom = zBottom;
                boardRegion.RegionLayerZTop = zTop;

                var boardShape = shapeConverter.ConvertExtrudeFeatureToComplexShape(feature);

                // Throws when the converted outline is empty and only warns when it is open, so an
                // open outline is still stored below.
                CheckBoardShape(boardShape);

                if (showErrors && boardShape.HasSpline())
                {
                    LogWarning_SplinesAreNotSupportedForObject(Properties.LocalizedStrings.BoardOutline);
                }

                boardRegion.Shape = boardShape;
                var boardColor = feature.GetColor();
                boardRegion.Color = boardColor;
            }
            finally
            {
                // Runs even when conversion throws. The original display part is restored only if
                // the display changed, and notifications resume last, after the display has been
                // unsuppressed and regenerated.
                if (alternativeMode)
                {
                    if (originalDisplayPart != session.Parts.Display)
                    {
                        session.Parts.SetDisplay(originalDisplayPart, false, false, out _);
                    }

                    var ufSession = UFSession.GetUFSession().Disp;

                    ufSession.SetDisplay(UFConstants.UF_DISP_UNSUPPRESS_DISPLAY);
                    ufSession.RegenerateDisplay();

                    documentService.ActiveDocNotificationSuspended = false;
                }
            }
        }

        /// <summary>
        /// Same display-switching pattern as GetBoardDataFromBoardPart, with three differences: the
        /// outline must be an Extrude, so a Tab outline throws here; the assembly rather than the
        /// board part becomes the display part; and total thickness including copper is written.
        /// </summary>
        public void GetBoardDataFromAssembly(Part assembly, Part boardPart, AddInConfiguration addInConfig,
            ref Design.NXBoardDesignData boardData, bool showErrors = false)
        {
            var extrude = boardPart?.GetBoardOutlineFeature() as Extrude;

            if (extrude == null)
            {
                throw new InformationMessageException("Can't find board outline extrude");
            }

            var alternativeMode = documentService.ActiveProjectContext?.ProjectAssemblyId != documentService.ActiveProjectContext?.RootAssemblyId;
            var session = assemblyManager.GetSession();
            Part originalDisplayPart = null;

            if (alternativeMode)
            {
                originalDisplayPart = session.Parts.Display;
                documentService.ActiveDocNotificationSuspended = true;
                UFSession.GetUFSession().Disp.SetDisplay(UFConstants.UF_DISP_SUPPRESS_DISPLAY);

                session.Parts.SetDisplay(assembly, true, true, out _);
            }

            try
            {
                // May include the copper and solder layer thicknesses, depending on the
                // EnableCopperCollaboration setting.
                boardData.BoardThickness = GetTotalBoardThickness(assembly, boardPart, extrude);
                var boardShape = shapeConverter.ConvertExtrudeFeatureToComplexShape(extrude);

                CheckBoardShape(boardShape);

                if (showErrors && boardShape.HasSpline())
                {
                    LogWarning_SplinesAreNotSupportedForObject(Properties.LocalizedStrings.BoardOutline);
                }

                boardData.BoardOutline = boardShape;
                var boardColor = extrude.GetColor();
                boardData.BoardColor = boardColor;
            }
            finally
            {
                if (alternativeMode)
                {
                    if (originalDisplayPart != session.Parts.Display)
                    {
                        session.Parts.SetDisplay(originalDisplayPart, false, false, out _);
                    }

                    var ufSession = UFSession.GetUFSession().Disp;

                    ufSession.SetDisplay(UFConstants.UF_DISP_UNSUPPRESS_DISPLAY);
                    ufSession.RegenerateDisplay();

                    documentService.ActiveDocNotificationSuspended = false;
                }
            }
        }

        /// <summary>
        /// Produces one BoardVariant per pair of component and variant entry, each holding a single
        /// variation. Returns null rather than an empty set when no component carries variants.
        /// </summary>
        public BoardVariants GetComponentVariantsFromAssembly(Part assembly, Component boardComponent, Design.Serialization.SerializedNxComponentStorage storage)
        {
            var nxComponents = assemblyManager.FindAllComponentWithVariants(assembly, boardComponent, storage);

            if (!nxComponents.Any())
            {
                return null;
            }
            
            // Two exact keys map to NotFitted and Fitted; every other key, with any spelling or
            // casing, maps to Alternate.
            Func<string, Melnotro.Designer.Mechatronic.Contracts.ComponentVariation.Kind> stringToKind = str =>
                str switch
                {
                    "Not_Fitted_in_Variant" => Melnotro.Designer.Mechatronic.Contracts.ComponentVariation.Kind.NotFitted,
                    "Fitted_in_Variant" => Melnotro.Designer.Mechatronic.Contracts.ComponentVariation.Kind.Fitted,
                    _ => Melnotro.Designer.Mechatronic.Contracts.ComponentVariation.Kind.Alternate
                };

            // Uses the same Z range rule as component export, so the top/bottom decision matches
            // the placement of exported occurrences.
            var componentZRange = GetComponentZRangeFromAssembly(assembly, boardComponent.Prototype as Part);
            
            var boardVariants = new List<Melnotro.Designer.Mechatronic.Contracts.BoardVariant>();

            foreach (var nxComponent in nxComponents)
            {
                // Placement is decided once per component and shared by all of its variations.
                var placement = boardGeometryService.IsTransformationOnTopOfBoard(nxComponent.Transformation, componentZRange)
                    ? Melnotro.Designer.Mechatronic.Contracts.BoardComponentPlacement.TopSide
                    : Melnotro.Designer.Mechatronic.Contracts.BoardComponentPlacement.BottomSide;

                foreach (var variant in nxComponent.GetComponentVariants())
                {
                    var componentVariation = new Melnotro.Designer.Mechatronic.Contracts.ComponentVariation
                    {
                        Designator = nxComponent.Designator, // "C17"
                        VariantKind = stringToKind(variant.Key), // for parts with fitted/not fitted attributes
                        ComponentTypeId = variant.Key, // "Not_Fitted_in_Variant"
                        Location = new Melnotro.Designer.Mechatronic.Contracts.BoardPoint(), // not supported
                        Rotation = 0, // not supported
                        Placement = placement
                    };
  
                    // Entries with the same variant name from different components are not merged
                    // here; each pair becomes a separate BoardVariant.
                    var boardVariant = new Melnotro.Designer.Mechatronic.Contracts.BoardVariant()
                    {
                        Name = variant.Value,
                        Variations = new List<Melnotro.Designer.Mechatronic.Contracts.ComponentVariation>() { componentVariation}
                    };

                    boardVariants.Add(boardVariant);
                }
            }

            return new Melnotro.Designer.Mechatronic.Contracts.BoardVariants
            {
                Variants = boardVariants
            };
        }

        /// <summary>
        /// A null outline, or one with no sub-shapes, throws; an open outline only logs a warning.
        /// The closure test uses the millimetre length tolerance converted into coordinate units.
        /// </summary>
        private void CheckBoardShape(ComplexShape boardShape)
        {
            if (boardShape == null ||
                boardShape.Shapes.Count() == 0)
            {
                throw new InformationMessageException("Can't find board outline in assembly");
            }

            if (!boardShape.IsClosed(
                  (double)measurementUnitsService.MMsToCoord(Precision.LengthToleranceMM)))
            {
                errorHandlingService.LogWarning(
                    "Sketch for board outline might be wrong. Please make sure it contains a single closed contour.");
            }
        }

        /// <summary>
        /// Dispatches on the runtime feature type; any type other than Extrude or Tab yields (0,
        /// 0).
        /// </summary>
        private (int, int) GetBoardFeatureThicknessRange(Feature boardFeature)
        {
            if (boardFeature is Extrude extrude)
            {
                return GetBoardFeatureThicknessRange(extrude);
            }
            if (boardFeature is Tab tab)
            {
                return GetBoardFeatureThicknessRange(tab);
            }
            return (0, 0);
        }

        /// <summary>
        /// Bottom comes from the start limit and top from the end limit. Each is converted and
        /// truncated toward zero on its own by the int cast. The builder is created only to read
        /// the limits and is destroyed afterwards.
        /// </summary>
        private (int, int) GetBoardFeatureThicknessRange(Extrude boardFeature)
        {
            if (boardFeature == null)
            {
                throw new InformationMessageException("Failed to calculate board thickness! Board not found.");
            }

            var boardBuilder = boardFeature.OwningPart.Features.CreateExtrudeBuilder(boardFeature);
            var top = (int)measurementUnitsService.ConvertFromNXUnits(boardBuilder.Limits.EndExtend.Value.NumberValue);
            var bottom = (int)measurementUnitsService.ConvertFromNXUnits(boardBuilder.Limits.StartExtend.Value.NumberValue);
            boardBuilder.Destroy();

            return (bottom, top);
        }

        /// <summary>
        /// Bottom is the Z of the origin of the first parent sketch feature's sketch, or 0 when
        /// there is none, and top is that Z plus the tab thickness. Example: sketch Z 2.0 and
        /// thickness 1.6 give a surface at 3.6 NX units, and both ends are then converted.
        /// </summary>
        private (int, int) GetBoardFeatureThicknessRange(Tab boardFeature)
        {
            if (boardFeature == null)
            {
                throw new InformationMessageException("Failed to calculate board thickness! Board not found.");
            }

            double sketchZ = 0;

            var sketchFeature = boardFeature.GetParents().OfType<SketchFeature>().FirstOrDefault();
            if (sketchFeature?.Sketch != null)
            {
                sketchZ = sketchFeature.Sketch.Origin.Z;
            }

            var tabBuilder = boardFeature.OwningPart.Features.SheetmetalManager.CreateTabFeatureBuilder(boardFeature);
            var tabSurfaceZ = sketchZ + tabBuilder.Thickness.Value;
            var top = (int)measurementUnitsService.ConvertFromNXUnits(tabSurfaceZ);

            return ((int)measurementUnitsService.ConvertFromNXUnits(sketchZ), top);
        }

        /// <summary>
        /// For a Tab, each end is truncated before subtracting; for other features, the limit
        /// difference is converted first and truncated once. The same geometry can therefore differ
        /// by one unit between the two paths.
        /// </summary>
        private int GetBoardFeatureThickness(Feature boardFeature)
        {
            if (boardFeature == null)
            {
                throw new InformationMessageException("Failed to calculate board thickness! Board not found.");
            }

            if (boardFeature is Tab tab)
            {
                var (tabBottom, tabTop) = GetBoardFeatureThicknessRange(tab);
                return tabTop - tabBottom;
            }

            var boardBuilder = boardFeature.OwningPart.Features.CreateExtrudeBuilder(boardFeature);
            var boardThickness =
                (int) measurementUnitsService.ConvertFromNXUnits(boardBuilder.Limits.EndExtend.Value.NumberValue -
                    boardBuilder.Limits.StartExtend.Value.NumberValue);
            boardBuilder.Destroy();

            return boardThickness;
        }

        /// <summary>
        /// Core thickness plus all four collaboration layer thicknesses when copper collaboration
        /// is enabled; otherwise the copper layers are read but only the core thickness is
        /// returned. Example: core 1500 and four layers of 35 give 1640.
        /// </summary>
        private int GetTotalBoardThickness(Part assembly, Part boardPart, Feature boardFeature)
        {
            var boardThickness = GetBoardFeatureThickness(boardFeature);

            var copperLayers = assembly.GetCopperLayersFromAssembly(boardPart, shapeConverter);
            CopperLayerUtils.GetCollaborationLayersThickness(copperLayers,
                out var topSolderThickness,
                out var topLayerThickness,
                out var bottomLayerThickness,
                out var bottomSolderThickness);

            if (Properties.Settings.Default.EnableCopperCollaboration)
            {
                var copperThickness = topSolderThickness + topLayerThickness + bottomLayerThickness + bottomSolderThickness;
                boardThickness += copperThickness;
            }
            
            return boardThickness;
        }

        private Designer.Mechatronic.Contracts.BoardZRange GetComponentZRangeFromAssembly(Part assembly, Part boardPart)
        {
            var boardOutlineFeature = boardPart.GetBoardOutlineFeature();
            // Melnotro expects components to be placed on top of solder layer, not actual layer
            var thickness = GetTotalBoardThickness(assembly, boardPart, boardOutlineFeature);
            var copperLayers = assembly.GetCopperLayersFromAssembly(boardPart, shapeConverter);

            // FirstOrDefault takes the first layer with the matching platform id, and a missing
            // layer counts as 0.
            int bottomCopperThickness = copperLayers.FirstOrDefault(layer => layer.PlatformLayerID == BoardCopperLayer.BottomSolderLayerId)?.Thickness ?? 0;
            int topCopperThickness = copperLayers.FirstOrDefault(layer => layer.PlatformLayerID == BoardCopperLayer.TopSolderLayerId)?.Thickness ?? 0;

            // Example: total 1640 with a top solder layer of 20 puts the placement surface at
            // 1620, while the bottom value is the bottom solder thickness, here 20.
            var surfaceZ = thickness - topCopperThickness;

            return new Melnotro.Designer.Mechatronic.Contracts.BoardZRange(surfaceZ, bottomCopperThickness);
        }

        /// <summary>
        /// Builds one BoardComponent occurrence and adds it to componentType.Components. It returns
        /// early without adding anything when the designator or id is empty, or when an enclosure
        /// transform or the board assembly path cannot be resolved.
        /// </summary>
        private void AppendComponentToType(
            INxComponentProxy component,
            Designer.Mechatronic.Contracts.BoardZRange boardZRange,
            ref Melnotro.Designer.Mechatronic.Contracts.BoardComponentType componentType,
            List<string> allComponentsDesignator,
            Melnotro.Designer.Mechatronic.Contracts.Design.Board.EnclosureBody enclosureBody = null)
        {using var scopeLogger = new ScopesLogger(errorHandlingService);
            var isenclosureComponent = enclosureBody != null;

            string componentDesignator;
            string componentId;

            if (isenclosureComponent)
            {
                componentDesignator = enclosureBody.GetDesignator();

                componentId = enclosureBody.GetIdentifier();
            }
            else
            {
                componentDesignator = component.Designator;

                if (string.IsNullOrEmpty(componentDesignator))
                {
                    // A generated designator is written back to the proxy and added to the shared
                    // list, so the next generated name differs from it.
                    componentDesignator = assemblyManager.GetUniqueComponentDesignator(allComponentsDesignator, component.Name);
                    component.Designator = componentDesignator;
                    allComponentsDesignator.Add(componentDesignator);
                }


                // The id is the type id, an underscore and the extracted designator. Example: type
                // id "CAP0603" and extracted "C17" give "CAP0603_C17". A type that carries only a
                // company component id has an empty Id, which gives "_C17".
                componentId = $"{componentType.Id}_" +
                    $"{BoardVariants.ExtractDesignatorFromReference(componentDesignator)}";
            }

            scopeLogger.Debug($"Component id: {componentId}, Designator: {componentDesignator}");

            if (string.IsNullOrEmpty(componentDesignator) ||
                string.IsNullOrEmpty(componentId))
            {
                return;
            }

            // Enclosure parts always use their own MCAD body; other components use it only when
            // they do not take their 3D model from the library.
            var useMcadBody = isenclosureComponent ||
                              !component.GetIsUses3dModelFromAdLibrary();

            if (useMcadBody)
            {
                scopeLogger.Debug("MCAD body used for a component");
            }

            // HasConstraints is true only when an NX instance exists and has at least one
            // constraint.
            var boardComponent = new BoardComponent
            {
                ComponentType = componentType,
                Component = component,
                Designator = componentDesignator,
                Id = componentId,
                IsMcadUsesOwn3dBody = useMcadBody,
                IsLocked = component.IsLocked,
                HasConstraints = component.Instance != null && component.Instance.GetConstraints().Any(),
                PartOfEnclosure = isenclosureComponent,
                BoardRegionName = component.BoardRegion,
            };

            Melnotro.Designer.Mechatronic.Contracts.Design.Board.BodyTransformation bodyTransformation = null;

            if (isenclosureComponent)
            {
                scopeLogger.Debug("Component is enclosure");

                // Both transforms are resolved by journal id path from the display part's root, so
                // the enclosure's placement can be expressed relative to the board assembly
                // occurrence.
                var enclosureComponentTransform = 
                    GetTransformForComponentByPath(enclosureBody.PathToComponent);
                
                if (enclosureComponentTransform == null)
                {
                    errorHandlingService.LogError(
                        $"Couldn't resolve enclosure by path for part: {componentDesignator}");

                    return;
                }

                var modelIdPath = documentService.ActiveProjectContext?.AssemblyInstancePath;

                if (modelIdPath == null)
                {
                    errorHandlingService.LogError(
                        $"Couldn't resolve board assembly path while exporting enclosure part with name: {componentDesignator}");

                    return;
                }

                var assemblyTransformation = 
                    GetTransformForComponentByPath(modelIdPath);

                if (assemblyTransformation == null)
                {
                    errorHandlingService.LogError(
                        $"Couldn't get transformation for board assembly while exporting enclosure part with name: {componentDesignator}");

                    return;
                }

                // The inverse of the board assembly transform must stay on the left as written;
                // swapping the operands gives a different transform in general.
                bodyTransformation = assemblyTransformation.Inversed * enclosureComponentTransform;
                
                scopeLogger.Debug($"Computing placement for enclosure part {componentDesignator} relative to board: scaleX = {bodyTransformation.ScaleX}, scaleY = {bodyTransformation.ScaleY}, scaleZ = {bodyTransformation.ScaleZ}");
            }
            else
            {
                // Regular components take the proxy's transformation matrix, with only the
                // translation converted out of NX units.
                bodyTransformation = Melnotro.Designer.Mechatronic.Contracts.Design.Board.BodyTransformation.
                    FromTransformationMatrix(component.Transformation).
                    ConvertTranslation(d => measurementUnitsService.ConvertFromNXUnits(d));
            }

            // The board geometry service applies the board Z range and transform to the occurrence
            // before it is added to its type.
            boardGeometryService.ConvertTransformAndApplyToComponent(boardComponent, boardZRange, bodyTransformation);

            componentType.Components.Add(boardComponent);
        }

        /// <summary>
        /// Finds the occurrence for the journal id path under the display part's root and builds a
        /// transform from its position and rotation. Returns null, after logging the joined path,
        /// when no occurrence matches.
        /// </summary>
        private Melnotro.Designer.Mechatronic.Contracts.Design.Board.BodyTransformation GetTransformForComponentByPath(List<string> modelIdPath)
        {using (new ScopesLogger(errorHandlingService, false))
        {
            var outputComponentPath = new List<Component>();

            var componentByPath = GetComponentByPath(modelIdPath, outputComponentPath);

            if (componentByPath == null)
            {
                errorHandlingService.Logger.Error("Couldn't find occurrence with path " + string.Join("/", modelIdPath));

                return null;
            }

            componentByPath.GetPosition(out var position, out var rotation);

            var units = componentByPath.OwningPart.PartUnits;

            // The translation is scaled by the owning part's units: Millimeters uses MMsToCoord,
            // and every other unit setting is treated as inches.
            return Melnotro.Designer.Mechatronic.Contracts.Design.Board.BodyTransformation.
                FromTransformationMatrix(TransformService.ConvertNXMatrixToDoubleMatrix(position, rotation)).
                ConvertTranslation(
                    d => units == BasePart.Units.Millimeters ? 
                    measurementUnitsService.MMsToCoord(d) : measurementUnitsService.InchesToCoord(d)
                );
        }
        }

        /// <summary>
        /// Builds a candidate type and looks it up by key in the per-call cache. A hit returns the
        /// cached instance, and the candidate is dropped before any file is written. On a miss the
        /// candidate is cached first and then given a name, model file, hash and model data.
        /// Because it is cached before the export, an exception later in this method leaves the
        /// partly filled type in the cache for later occurrences with the same key.
        /// </summary>
        private Melnotro.Designer.Mechatronic.Contracts.BoardComponentType MakeComponentType(
            INxComponentProxy component,
            string componentsFolder,
            Dictionary<string, Melnotro.Designer.Mechatronic.Contracts.BoardComponentType> componentTypesCache,
            Melnotro.Designer.Mechatronic.Contracts.Settings.Caching.ServerSettingsLazyCache serverSettingsCache,
            bool isenclosurePart = false)
        {using (var scope = new ScopesLogger(errorHandlingService, false))
        {
            string typeId = component.GetComponentTypeId(serverSettingsCache);
            bool hasCcid = component.GetComponentTypeHasCCID(serverSettingsCache);

            scope.Debug($"CCID is found as {typeId}");

            BoardComponentType componentType = new BoardComponentType();

            componentType.BodyShape = GetComponentShape(component);

            // A component with a company component id exports it in that field and leaves the
            // plain id empty; such types are cached by their company component id.
            componentType.Id = hasCcid ? "" : typeId;
            componentType.CompanyComponentId = hasCcid ? typeId : "";
            componentType.ItemGuid =
                component.GetComponentTypeParameter(ParamsStorage.ComponentTypeParameterItemGuid);
            componentType.RevisionGuid =
                component.GetComponentTypeParameter(ParamsStorage.ComponentTypeParameterRevisionGuid);
            // Enclosure parts get an empty property collection; other components take the
            // properties stored on the proxy.
            componentType.Properties = isenclosurePart ? [] : component.GetComponentTypeProperties();


            if (isenclosurePart)
            {
                // The enclosure id is the prototype's file name without extension, for example
                // "housing_top" from "housing_top.prt". This replaces the id even when a company
                // component id was found, so the cache key then uses it.
                if(component.TryGetInstancePrototype(out var partPrototype))
                {
                    componentType.Id = Path.GetFileNameWithoutExtension(partPrototype.FullPath);

                    scope.Debug($"Component is enclosure part with id {componentType.Id}");
                }
            }

            // Types are cached by id, or by company component id when the id is empty, so the
            // first occurrence of an id defines the type and its exported model; later occurrences
            // reuse it and their own body shape and properties are discarded.
            var cacheKey = string.IsNullOrEmpty(componentType.Id) ? componentType.CompanyComponentId : componentType.Id;

            if (componentTypesCache.TryGetValue(cacheKey, out var alreadyExistingComponentType))
            {
                return alreadyExistingComponentType;
            }

            componentTypesCache.Add(cacheKey, componentType);

            // Name fallback chain: the stored part-name parameter, then the type id looked up
            // again through the server settings, then the type's Id.
            var componentName =
                component.GetComponentTypeParameter(ParamsStorage.ComponentTypeParameterPartName);
            
            if (componentName == null)
            {
                componentName = component.GetComponentTypeId(serverSettingsCache);

                if (componentName == null)
                {
                    componentName = componentType.Id;
                }
            }

            scope.Debug($"Component partname is {componentName}");

            var extension = ".x_t";
            // The model file path is the folder plus the component name plus ".x_t", so the name
            // chosen above also names the exported file and its checksum.
            var filePath = Path.Combine(componentsFolder, componentName + extension);
            var parasolidModelHash = "";

            // Only components whose model is not taken from the library are exported locally;
            // library components rely on the stored file hash parameter.
            if (!component.GetIsUses3dModelFromAdLibrary())
            {
                parasolidModelHash = ExportToParasolidFile(component.Instance, filePath);

                scope.Debug($"Component hash from parasolid {parasolidModelHash}");
            }

            // The stored hash is also used when a local export produced an empty hash.
            if (string.IsNullOrEmpty(parasolidModelHash))
            {
                parasolidModelHash = component.GetComponentTypeParameter(ParamsStorage.ComponentTypeParameterFileHash);
                
                scope.Debug($"Component hash from saved {parasolidModelHash}");
            }

            string modelDisplayName = componentName;
            // The NX instance's display name replaces the component name only for locally exported
            // models that have one.
            if (!component.GetIsUses3dModelFromAdLibrary() && component.Instance.DisplayName != null)
            {
                modelDisplayName = component.Instance.DisplayName;
            }
            // The DMS model path name is set only when the server settings ask for native MCAD
            // models.
            if (serverSettingsCache.UseNativeMCADModels)
            {
                componentType.DMSComponentName =
                    Designer.Mechatronic.Contracts.Utilities.BoardComponentTypeUtils.GetDmsModelPathName(componentType, serverSettingsCache);
                
                scope.Debug($"Component DMS name is {componentType.DMSComponentName}");
            }

            //the name +extension should be equal to the name of the file on the server
            componentType.BodyShape.ModelData = new Board3dBodyModelData
            {
                ModelDisplayName = Designer.Mechatronic.Core.Utils.FileUtils.RemoveIllegalCharactersInModelName(modelDisplayName),
                ModelPartName = componentName,
                ModelIdOnServer = component.GetComponentTypeParameter(ParamsStorage.ComponentTypeParameterIdOnServer),
                ModelFileHash = parasolidModelHash,
                ModelFileExtension = extension,
                ModelFilePath = filePath
            };
            return componentType;
        }
        }

        /// <summary>
        /// Gives the body a placeholder square footprint centered on the origin, with corners at
        /// plus and minus one mil converted into board units. Height comes from the proxy, and the
        /// body is hidden when there is no NX instance.
        /// </summary>
        private ComponentBodyShape GetComponentShape(INxComponentProxy component)
        {
            // Example: if one mil converts to 25 units, the square spans from -25 to 25 on both
            // axes.
            int allowedError = (int)measurementUnitsService.ConvertFromNXUnits(Precision.OneMil);

            return new ComponentBodyShape
            {
                Shape = new PolylineShape
                {
                    Points = new[]
                    {
                            new Designer.Mechatronic.Contracts.BoardPoint(-allowedError, -allowedError, 0),
                            new Designer.Mechatronic.Contracts.BoardPoint(allowedError, -allowedError, 0),
                            new Designer.Mechatronic.Contracts.BoardPoint(allowedError, allowedError, 0),
                            new Designer.Mechatronic.Contracts.BoardPoint(-allowedError, allowedError, 0)
                        }
                },
                Height = component.Height,
                IsHidden = component.Instance == null
            };
        }

        /// <summary>
        /// Collects the tags of prototype bodies on layers below NumberOfUserLayers, deletes any
        /// existing file at the path, exports the bodies, hashes the result and writes the hash to
        /// a sibling ".checksum" file. Returns the hash.
        /// </summary>
        public string ExportToParasolidFile(Component componentToExport, string filePath)
        {
            var directory = Path.GetDirectoryName(filePath);
            var fileName = Path.GetFileNameWithoutExtension(filePath);

            var allNxBodies = new List<Tag>(((componentToExport.Prototype as Part).Bodies.ToArray())
                    .Where(b => b.Layer < NumberOfUserLayers)
                    .Select(b => b.Tag));

            // The old file is deleted before the empty-body check, so a component without
            // exportable bodies leaves no model file and throws.
            if (File.Exists(filePath))
            {
                File.Delete(filePath);
            }

            if (!allNxBodies.Any())
            {
                throw new InformationMessageException("component " + componentToExport.DisplayName + " doesn't have any bodies for export");
            }

            UFSession.GetUFSession().Ps.ExportData(allNxBodies.ToArray(), filePath);

            var partHash = Designer.Mechatronic.Core.Utils.FileUtils.ComputeParasolidModelHash(filePath);

            // The checksum file has the same base name as the model, e.g. "C_0603.x_t" gets
            // "C_0603.checksum", which is the name GetStoredModelHash reads.
            File.WriteAllText(Path.Combine(directory, fileName + ".checksum"), partHash);

            return partHash;
        }

        /// <summary>
        /// Returns an empty string when no checksum file exists for the model name; otherwise
        /// returns the file's full text.
        /// </summary>
        private string GetStoredModelHash(string destinationFolder, string modelName)
        {
            var path = Path.Combine(destinationFolder, modelName + ".checksum");

            if (!File.Exists(path))
            {
                return String.Empty;
            }

            return File.ReadAllText(path);
        }

        /// <summary>
        /// X comes from the origin of the first datum plane whose feature name matches the X
        /// constant, and Y from the plane matching the Y constant, compared case-insensitively. If
        /// either plane is missing, BoardPoint.Zero is returned.
        /// </summary>
        public Melnotro.Designer.Mechatronic.Contracts.BoardPoint GetEcadOriginPoint(Part assembly)
        {
            var xDatum = assembly.Datums.OfType<DatumPlane>()
                .FirstOrDefault(plane => plane.Feature.Name.Equals(Designer.Mechatronic.Design.DesignConstants.EcadOriginRefPlaneNameX, StringComparison.OrdinalIgnoreCase));
            var yDatum = assembly.Datums.OfType<DatumPlane>()
                .FirstOrDefault(plane => plane.Feature.Name.Equals(Designer.Mechatronic.Design.DesignConstants.EcadOriginRefPlaneNameY, StringComparison.OrdinalIgnoreCase));

            if (xDatum == null || yDatum == null)
            {
                return Designer.Mechatronic.Contracts.BoardPoint.Zero;
            }

            var xPosition = xDatum.Origin.X;
            var yPosition = yDatum.Origin.Y;

            // Convert.ToInt32 rounds to the nearest integer, with ties to even, whereas the int
            // casts elsewhere in this class truncate toward zero.
            return new Designer.Mechatronic.Contracts.BoardPoint(
                Convert.ToInt32(measurementUnitsService.ConvertFromNXUnits(xPosition)),
                Convert.ToInt32(measurementUnitsService.ConvertFromNXUnits(yPosition)),
                0);
        }
    }
}
