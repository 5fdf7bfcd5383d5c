/*
 * Gathers board data from an Inventor assembly for export to ECAD: component types and their
 * placements, holes, cutouts, copper layers, outline, thickness and variants. Many collectors
 * first find the board outline extrude and throw an InformationMessageException when it is
 * missing. Component collection builds types through a per-call cache keyed by id, then attaches
 * each occurrence with a placement computed against a Z range. That Z range comes from the board
 * thickness and the solder layer thicknesses. Hole and cutout collection can also change the
 * model: multi-hole features and multi-shape cutouts are deleted and rebuilt as separate part
 * features on the outline extrude.
 */
using Melnotro.Designer.Mcad.InventorAddIn.Design;
using Melnotro.Designer.Mcad.InventorAddIn.Design.Serialization;
using Melnotro.Designer.Mcad.InventorAddIn.Enumerations;
using Melnotro.Designer.Mcad.InventorAddIn.InventorStorage;
using Melnotro.Designer.Mcad.InventorAddIn.Properties;
using Melnotro.Designer.Mcad.InventorAddIn.Tools;
using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Composition;
using Melnotro.Designer.Mechatronic.Contracts.Design.Board;
using static Melnotro.Designer.Mechatronic.Contracts.LogEntry;
using Melnotro.Designer.Mechatronic.Contracts.Settings.Caching;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using Melnotro.Designer.Mechatronic.Plugin.Common.Properties;
using Inventor;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LocalizedStrings = Melnotro.Designer.Mcad.InventorAddIn.Properties.LocalizedStrings;

namespace Melnotro.Designer.Mcad.InventorAddIn.InventorCollaboration
{
    public class BoardExporter
    {
        #region Private fields
        /// <summary>
        /// Decides top or bottom placement from a transform and Z range, and applies converted
        /// transforms to board components.
        /// </summary>
        private readonly IBoardGeometryService boardGeometryService;
        /// <summary>
        /// Converts lengths between Inventor units and DXP units; every exported coordinate and
        /// thickness passes through it.
        /// </summary>
        private IMeasurementUnitsService measurementUnitsService;
        private ServerSettingsLazyCache serverSettingsCache;
        private IDesignChangesPolicy designChangesPolicy;

        private TransformService transformService;
        private IDocumentService documentService;
        private ParasolidTranslator parasolidTranslator;
        /// <summary>
        /// Built in the constructor from the same transform, units and error services, so its
        /// conversions match this exporter's units.
        /// </summary>
        private MelnotroInventorShapeConverter shapeConverter;
        private IErrorHandlingService errorHandlingService;
        /// <summary>
        /// Gives access to the running Inventor application; enclosure transforms are resolved from
        /// its active document.
        /// </summary>
        private HostingService hostingService;
        #endregion

        #region Public properties
        /// <summary>
        /// Exposes the converter so callers use the same instance and settings as this exporter.
        /// </summary>
        public MelnotroInventorShapeConverter ShapeConverter => shapeConverter;
        #endregion

        #region Constructors
        public BoardExporter(
            TransformService transformService,
            ParasolidTranslator translator,
            IComponentCompositionService compositionService,
            IErrorHandlingService errorHandlingService,
            ServerSettingsLazyCache serverSettingsCache,
            IBoardGeometryService boardGeometryService,
            IDocumentService documentService,
            HostingService hostingService)
            {
            // The units service and design-changes policy come from the composition service, not
            // the parameters.
            measurementUnitsService = compositionService.Resolve<IMeasurementUnitsService>();
            this.serverSettingsCache = serverSettingsCache;
            this.boardGeometryService = boardGeometryService;
            designChangesPolicy = compositionService.Resolve<IDesignChangesPolicy>();
            this.transformService = transformService;
            this.parasolidTranslator = translator;
            this.errorHandlingService = errorHandlingService;
            this.documentService = documentService;
            this.hostingService = hostingService;

            shapeConverter = new MelnotroInventorShapeConverter(transformService, measurementUnitsService, errorHandlingService);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Static so shape converters and other callers can log without an exporter instance; it
        /// goes through the add-in's shared error service.
        /// </summary>
        public static void LogWarning_SplinesAreNotSupportedForObject(string objectName)
        {
            StandardAddInServer.ErrorHandlingService.LogWarning(
                string.Format(LocalizedStrings.MessageSplinesAreNotSupported0, objectName));
        }

        /// <summary>
        /// Builds the list of distinct component types, each carrying its placed occurrences.
        /// Regular components come from the assembly, enclosure bodies from the document service.
        /// Types are shared through componentTypesCache, so two occurrences of the same part add
        /// two BoardComponents to one type. The list is then checked with Contains, so each type
        /// object appears once.
        /// </summary>
        public IEnumerable<BoardComponentType> CollectBoardComponentsFromAssembly(
            AssemblyDocument assembly,
            SerializedInventorComponentStorage storage,
            bool showErrors)
        {
            var componentTypes = new List<BoardComponentType>();
            var components = assembly.GetAllComponents(storage, transformService);

            // Pending Inventor warnings or errors from collecting components are shown on request,
            // then cleared unless a message section is still open.
            var errorManager = (assembly.ComponentDefinition.Application as Inventor.Application).ErrorManager;
            if (errorManager.HasWarnings || errorManager.HasErrors)
            {
                if (showErrors)
                {
                    errorManager.Show("Melnotro CoDesigner", true);
                }
                if (!errorManager.IsMessageSectionActive)
                {
                    errorManager.Clear();
                }
            }

            // Lives only for this call, so type deduplication never spans two exports.
            var componentTypesCache = new Dictionary<string, BoardComponentType>();
            // Computed once up front. It throws when the board outline is missing, so no component
            // is processed without a board.
            var zRange = GetComponentZRangeFromAssembly(assembly);
            var libraryFolder = ImportExportSettings.GetExportFolderPath(assembly);

            foreach (var component in components)
            {
                try
                {
                    // A failure here skips only this component: the outer catch logs it and the
                    // loop moves on.
                    var componentType = MakeComponentType(component, libraryFolder, componentTypesCache, serverSettingsCache);

                    try
                    {
                        // If attaching the occurrence fails, the type is still added to the
                        // result, possibly without this occurrence.
                        AppendComponentToType(component, zRange, ref componentType);
                    }
                    catch (Exception ex)
                    {
                        errorHandlingService.LogError("Failed to add component occurance to " + componentType.Id + " cause: " + ex.Message);
                    }

                    // MakeComponentType returns the cached instance for a repeated key, so this
                    // check stops the second occurrence adding the type again.
                    if (!componentTypes.Contains(componentType))
                    {
                        componentTypes.Add(componentType);
                    }
                }
                catch (Exception ex)
                {
                    errorHandlingService.LogError("Failed to make component type cause: " + ex.Message);
                }
            }

            //Enclosure part bodies import
            foreach (EnclosureBody enclosureBody in documentService.EnclosureModels)
            {
                // Enclosures whose component or part document cannot be resolved are logged and
                // skipped. Exceptions from the rest of this loop are not caught here and reach the
                // caller.
                if (enclosureBody.Component == null)
                {
                    errorHandlingService.LogWarning(string.Format(Melnotro.Designer.Mechatronic.Plugin.Common.Properties.LocalizedStrings.Enclosure_cant_be_resolved_0_, enclosureBody.Name));
                    continue;
                }

                var occurrence = (ComponentOccurrence)enclosureBody.Component;
                var partDocument = occurrence.Definition.Document as PartDocument;
                
                if (partDocument == null)
                {
                    errorHandlingService.LogWarning(string.Format(Melnotro.Designer.Mechatronic.Plugin.Common.Properties.LocalizedStrings.Enclosure_cant_be_resolved_0_, enclosureBody.Name));
                    continue;
                }

                // Wraps the enclosure occurrence so it goes through the same type and placement
                // code as board components.
                var simpleComponent = new SimpleInventorComponentProxy(occurrence, transformService);

                // Passing true gives the type an id from the part file name and an empty property
                // list.
                var componentType = MakeComponentType(simpleComponent, libraryFolder, componentTypesCache, serverSettingsCache, true);
                AppendComponentToType(simpleComponent, zRange, ref componentType, enclosureBody);
				
                if (!componentTypes.Contains(componentType))
                {
                    componentTypes.Add(componentType);
                }
            }

            return componentTypes;
        }

        /// <summary>
        /// Collects round holes from two sources. The first is legacy hole extrudes, converted one
        /// by one. The second is hole features, each of which can yield several holes.
        /// Unconvertible extrudes are not returned; their board parameters are cleared and they are
        /// renamed.
        /// </summary>
        public IEnumerable<BoardHole> CollectBoardHolesFromAssembly(AssemblyDocument assembly, AddInConfiguration addInConfig)
        {
            var boardHoles = new List<BoardHole>();
            var boardHoleFeatures = assembly.GetAllBoardHoleExtrudes();
            foreach (var feature in boardHoleFeatures)
            {
                var hole = shapeConverter.ConvertExtrudeFeatureToBoardHole(feature);
                if (hole != null)
                {
                    boardHoles.Add(hole);
                }
                else
                {
                    // Clearing the parameters removes the board-hole marking from the extrude.
                    feature.ClearParameters();
                    feature.Name += "_Cutout"; // Hack for forward compatibility. Remove it when support for shaped holes has stopped.
                }
            }

            //Hole extrudes will be obsolete soon, they will be replaced with multi holes
            //Multi hole is model object that has HoleFeature type and allows to set holes without extrudes.
            var boardeHoleFeatures = assembly.GetAllBoardHoleFeatures();
            foreach (var feature in boardeHoleFeatures)
            {
                // A null result means the feature gave no holes, and it is skipped with no log.
                var holes = shapeConverter.ConvertHoleFeatureToBoardHoles(feature);
                if (holes != null)
                {
                    // A multi-hole feature is deleted and recreated as one part feature per hole
                    // on the board outline extrude. The outline must exist, or the method throws
                    // before the feature is deleted.
                    if (HoleFeatureExtension.IsMultiHoleFeature(feature))
                    {
                        // Looked up per multi-hole feature, so a missing outline throws only when
                        // such a feature exists.
                        var extrude = assembly.GetBoardOutlineFeature();
                        if (extrude == null)
                        {
                            throw new InformationMessageException(LocalizedStrings.BoardExtrusionCannotBeFound);
                        }
                        // Deletes the feature together with its sketches and parent planes. The
                        // holes already converted from it are rebuilt as separate features below.
                        feature.Delete(doNotDeleteParentPlanesAndSketches: false, doNotDeleteSketches: false, AllowAssociatedPlaneDeletion: false);

                        foreach (var hole in holes)
                        {
                            shapeConverter.ConvertBoardHoleToPartFeature(hole, extrude);
                        }
                    }

                    // Holes from both multi-hole and single hole features are returned, whether or
                    // not the model was rewritten.
                    boardHoles.AddRange(holes);
                }
            }

            return boardHoles;
        }

        /// <summary>
        /// Rebuilds each cutout as its own extrude on the board outline feature. Each gets a
        /// designator unique in the board part, stored both in the feature parameters and on the
        /// cutout object. The list passed in is changed in place and returned. A cutout whose
        /// feature can't be created is logged and left unchanged.
        /// </summary>
        private IEnumerable<BoardCutout> DivideIntoSeparateFeatures(AssemblyDocument assembly,
            List<BoardCutout> cutouts)
        {
            var partDoc = assembly.GetBoardDocument();
            foreach (var cutout in cutouts)
            {
                var cutoutFeature = shapeConverter.ConvertBoardCutoutToPartFeature(cutout, assembly.GetBoardOutlineFeature());
                if (cutoutFeature == null)
                {
                    errorHandlingService.LogError(
                        $"Cannot divide the cutout {cutout.Designator} into separate features, cutout will not be sent to ECAD.");
                    continue;
                }
                var cutoutFeatureExtrude = cutoutFeature as ExtrudeFeature;
                // The cutout designator is the base name; the helper makes it unique among the
                // part's features. For example, it avoids two features both named after one
                // multi-shape cutout.
                var uniqueCutoutParameterDesignator = PartDocumentExtension.CreateNewDesignator(partDoc, cutoutFeature, cutout.Designator);
                cutoutFeatureExtrude.Name = uniqueCutoutParameterDesignator;
                cutoutFeatureExtrude.SetFeatureType(BoardFeatureType.Cutout);
                cutoutFeatureExtrude.SetParameter(ParamsStorage.FeatureParameterDesignator, uniqueCutoutParameterDesignator);
                // The original designator is set to the new unique name, so the split cutouts
                // don't point back to the deleted source feature.
                cutoutFeatureExtrude.SetParameter(ParamsStorage.FeatureParameterHoleOriginalDesignator, uniqueCutoutParameterDesignator);
                cutout.Designator = uniqueCutoutParameterDesignator;
                cutout.OriginalDesignator = uniqueCutoutParameterDesignator;
            }
            return cutouts;
        }

        /// <summary>
        /// Converts each cutout extrude into one or more cutouts. When an extrude holds more than
        /// one shape, it is split into separate features and the original is deleted, so the model
        /// ends with one feature per cutout. Route tool path cutouts are appended last, with no
        /// spline check.
        /// </summary>
        public IEnumerable<BoardCutout> CollectBoardCutoutsFromAssembly(AssemblyDocument assembly, AddInConfiguration addInConfig, int thickness, bool showErrors = false)
        {
            var boardCutouts = new List<BoardCutout>();
            var boardCutoutFeatures = assembly.GetAllBoardCutouts();

            foreach (var feature in boardCutoutFeatures)
            {
                var cutouts = shapeConverter.ConvertExtrudeFeatureToBoardCutouts(feature, thickness);
                // With exactly one cutout the source feature is kept as is; only two or more
                // trigger the split and delete.
                if (cutouts.Count() > 1)
                {
                    cutouts = DivideIntoSeparateFeatures(assembly, cutouts.ToList());
                    // Runs after the split, so the new features already exist on the outline when
                    // the source is removed.
                    feature.Delete(false, false, false);
                }


                foreach (var cutout in cutouts)
                {
                    boardCutouts.Add(cutout);

                    // Spline warnings are only logged when showErrors is set; the cutout is still
                    // exported.
                    if (showErrors && ComplexShape.HasSpline(cutout.Shape))
                    {
                        LogWarning_SplinesAreNotSupportedForObject(
                            string.Format(LocalizedStrings.Cutout0, cutout.Designator));
                    }
                }
            }

            boardCutouts.AddRange(assembly.GetRouteToolPathCutouts());
            
            return boardCutouts;
        }
        /// <summary>
        /// CopperLayers it is SilkScreenLayer or SolderMaskLayers.
        /// </summary>
        public List<BoardCopperLayer> GetCopperLayersFromAssembly(AssemblyDocument assembly)
        {
            // Collects layers in a fixed order: decal images first, then non-decal layers on the
            // board, then collaboration copper layers. The last are merged by name into layers
            // already found.
            var copperLayers = new List<BoardCopperLayer>();

            var decalFeatures = assembly.GetDecalImages();
            if (decalFeatures != null)
            {
                foreach (var decalFeature in decalFeatures)
                {
                    copperLayers.AddRange(shapeConverter.ConvertDecalFeatureToCopperLayers(decalFeature));
                }
            }

            var board = assembly.FindBoard();

            var layers = shapeConverter.ExtractNonDecalLayersFromBoard(board);

            if (layers != null)
            {
                copperLayers.AddRange(layers);
            }

            // Collaboration layers are only read when the copper collaboration setting is on.
            if (Settings.Default.EnableCopperCollaboration)
            {
                var layerOccurrences = assembly.GetCollaborationCopperLayers();
                if (layerOccurrences != null)
                {
                    foreach (var layerOccurrence in layerOccurrences)
                    {
                        var layer = shapeConverter.ConvertLayerOccurrenceToCopperLayer(layerOccurrence);
                        if (layer != null)
                        {
                            // Matched by exact name. For example, a collaboration layer named like
                            // an existing decal layer adds its models to that layer and is not
                            // added as a new entry.
                            var existingLayer = copperLayers.FirstOrDefault(l => l.Name == layer.Name);
                            if (existingLayer != null)
                            {
                                existingLayer.Models.AddRange(layer.Models);
                            }
                            else
                            {
                                copperLayers.Add(layer);
                            }
                        }
                    }
                }
            }
            return copperLayers;
        }

        /// <summary>
        /// Fills boardData with the thickness, outline shape and colour taken from the board
        /// outline extrude. It throws when the extrude is missing or its outline converts to no
        /// shapes.
        /// </summary>
        public void GetBoardDataFromAssembly(AssemblyDocument assembly, AddInConfiguration addInConfig, ref InventorBoardDesingData boardData, bool showErrors = false)
        {
            var boardOutlineExtrude = assembly.GetBoardOutlineFeature();
            if (boardOutlineExtrude == null)
            {
                throw new InformationMessageException(LocalizedStrings.BoardExtrusionCannotBeFound);
            }

            var thickness = GetBoardThickness(assembly);
            // The cast truncates toward zero, so a conversion result of 1574.8 stores 1574.
            boardData.BoardThickness = (int)measurementUnitsService.ConvertFromInventorUnits(thickness, BoardUnitType.DXPUnits);

            var boardShape = shapeConverter.ConvertExtrudeFeatureToComplexShape(boardOutlineExtrude);
            // A null shape and a shape with no sub-shapes are treated alike; both mean there is no
            // usable outline.
            if (boardShape == null || boardShape.Shapes.Count() == 0)
            {
                throw new InformationMessageException("Can't find board outline in assembly");
            }

            if (showErrors && ComplexShape.HasSpline(boardShape))
            {
                LogWarning_SplinesAreNotSupportedForObject(LocalizedStrings.BoardOutline);
            }

            boardData.BoardOutline = boardShape;
            boardData.BoardColor = boardOutlineExtrude.GetColor();
        }

        /// <summary>
        /// Returns null when no component carries variant data. Otherwise, each variant pair of
        /// each component becomes its own BoardVariant with a single variation. Two components in
        /// the same variant therefore give two BoardVariant entries with the same Name.
        /// </summary>
        public BoardVariants GetComponentVariantsFromAssembly(AssemblyDocument assembly)
        {
            var variantComponents = assembly.FindAllComponentWithVariants();
            if (!variantComponents.Any())
            {
                return null;
            }

            // Only these two exact keys map to NotFitted and Fitted; any other key, including an
            // empty one, is treated as Alternate.
            Func<string, ComponentVariation.Kind> toVariantKind = str =>
            {
                switch (str)
                {
                    case "Not_Fitted_in_Variant":
                        return ComponentVariation.Kind.NotFitted;
                    case "Fitted_in_Variant":
                        return ComponentVariation.Kind.Fitted;
                    default:
                        return ComponentVariation.Kind.Alternate;
                }
            };

            var zRange = GetComponentZRangeFromAssembly(assembly);
            var boardVariants = new List<BoardVariant>();
            var variations = new List<ComponentVariation>();

            foreach (var variantComponent in variantComponents)
            {
                var transform = transformService.ConvertInventorMatrixToDoubleMatrix(variantComponent.Transformation);
                // The placement side is worked out once per component and shared by all of its
                // variations.
                var placement = boardGeometryService.IsTransformationOnTopOfBoard(transform, zRange) ?
                    BoardComponentPlacement.ComponentOnTop : BoardComponentPlacement.ComponentOnBottom;
                var designator = variantComponent.GetDesignator();
                
                foreach (var variantPair in variantComponent.GetComponentVariants())
                {
                    // The key sets both the kind and the component type id. Location and rotation
                    // are left at zero, so a variation records only designator, kind, type and
                    // side.
                    var variation = new ComponentVariation
                    {
                        Designator = designator,
                        VariantKind = toVariantKind(variantPair.Key),
                        ComponentTypeId = variantPair.Key,
                        Location = default,
                        Rotation = 0,
                        Placement = placement
                    };

                    var boardVariant = new BoardVariant
                    {
                        Name = variantPair.Value,
                        Variations = new List<ComponentVariation> { variation }
                    };
                    
                    boardVariants.Add(boardVariant);
                }
            }

            return new BoardVariants { Variants = boardVariants };
        }

        /// <summary>
        /// Builds a BoardComponent for one occurrence and adds it to the type's Components list.
        /// Enclosure bodies take their designator and id from the enclosure. For them, the
        /// transform is also recomputed relative to the board assembly.
        /// </summary>
        private void AppendComponentToType(IInventorComponentProxy component, BoardZRange boardZRange, ref BoardComponentType componentType, EnclosureBody enclosureBody = null)
        {
            var isenclosurePart = enclosureBody != null;

            string designator;
            string id;
            
            if (isenclosurePart)
            {
                designator = enclosureBody.GetDesignator();
                id = enclosureBody.GetIdentifier();
            }
            else
            {
                designator = component.Designator;
                if (string.IsNullOrEmpty(designator))
                {
                    // Falls back to the occurrence name and writes it back to the component, so
                    // later reads get the same designator.
                    designator = component.Name;
                    if (!string.IsNullOrEmpty(designator))
                    {
                        component.Designator = designator;
                    }
                }
                // For example, type id "R100" and designator "R5" give an id of the form "R100_"
                // plus the extracted designator. The underscore means this id is never empty, so
                // for non-enclosure parts only an empty designator skips them below.
                id = $"{componentType.Id}_{BoardVariants.ExtractDesignatorFromReference(designator)}";
            }
            
            // A missing designator or id drops the occurrence silently; the type itself is still
            // returned to the caller.
            if (string.IsNullOrEmpty(designator) || string.IsNullOrEmpty(id))
            {
                return;
            }
            
            // Enclosure parts always count as using their own body; other parts do so only when
            // their model is not taken from the library.
            var isMcadUsesOwn3dBody = isenclosurePart || !component.GetIsUses3dModelFromAdLibrary();

            BodyTransformation globalTransformation;
            if (isenclosurePart)
            {
                var enclosureTransform = GetGlobalTransformForOccurrenceByPath(enclosureBody.PathToComponent);
                if (enclosureTransform == null)
                {
                    errorHandlingService.Logger.Error($"Couldn't resolve enclosure by path for part: {component.Name}");
                    return;
                }
                
                var assemblyTransform = GetGlobalTransformForOccurrenceByPath(documentService.ActiveProjectContext.AssemblyInstancePath);
                if (assemblyTransform == null)
                {
                    errorHandlingService.Logger.Error($"Couldn't resolve board assembly by path while exporting enclosure part with name: {component.Name}");
                    return;
                }
                
                // The inverse board assembly transform times the enclosure's global transform
                // gives the enclosure's placement relative to the board assembly.
                globalTransformation = assemblyTransform.Inversed * enclosureTransform;
                // Enclosure translations stay as doubles in DXP units.
                globalTransformation = globalTransformation.ConvertTranslation(d => measurementUnitsService.ConvertFromInventorUnits(d, BoardUnitType.DXPUnits));
            }
            else
            {
                // Regular component translations are rounded to whole DXP units. Convert.ToInt32
                // rounds halves to even, so 12.5 becomes 12 and 13.5 becomes 14.
                globalTransformation = BodyTransformation
                    .FromTransformationMatrix(component.Transformation)
                    .ConvertTranslation(d => Convert.ToInt32(measurementUnitsService.ConvertFromInventorUnits(d, BoardUnitType.DXPUnits)));
            }

            var boardComponent = new BoardComponent
            {
                ComponentType = componentType,
                Component = component,
                Designator = designator,
                Id = id,
                IsMcadUsesOwn3dBody = isMcadUsesOwn3dBody,
                IsLocked = component.IsLocked,
                HasConstraints = component.Instance != null && component.Instance.Constraints.Count > 0,
                PartOfEnclosure = isenclosurePart
            };

            // Placement and side are worked out from the Z range before the component is stored.
            boardGeometryService.ConvertTransformAndApplyToComponent(boardComponent, boardZRange, globalTransformation);

            componentType.Components.Add(boardComponent);
        }

        /// <summary>
        /// Walks an occurrence path in the active assembly from the top-level name downwards,
        /// multiplying each child's transform onto its parent's. For example, path ["A:1","B:1"]
        /// gives T(A:1) * T(B:1). It returns null for an empty path, for no active assembly
        /// document, and when any name along the path is missing.
        /// </summary>
        private BodyTransformation GetGlobalTransformForOccurrenceByPath(IReadOnlyList<string> path)
        {
            using (var scopeLogger = new ScopesLogger(errorHandlingService, false))
            {
                if (path == null || !path.Any())
                {
                    errorHandlingService.Logger.Error("Enclosure path is empty");
                    return null;
                }
                
                scopeLogger.Trace($"Computing global transform for part by path: {string.Join("/", path)}");
                
                var assembly = hostingService.McadApplication?.ActiveDocument as AssemblyDocument;
                // The first name is looked up among the top-level occurrences only; later names
                // are looked up within the previous occurrence's definition.
                var occurrence = assembly?.ComponentDefinition.Occurrences.get_ItemByName(path.First());
                if (occurrence == null)
                {
                    return null;
                }
                
                var globalTransform = transformService.ConvertInventorMatrixToTransformation(occurrence.Transformation);
                
                foreach (var occurrenceName in path.Skip(1))
                {
                    var innerOccurrence = occurrence.Definition.Occurrences.get_ItemByName(occurrenceName);
                    if (innerOccurrence != null)
                    {
                        globalTransform *= transformService.ConvertInventorMatrixToTransformation(innerOccurrence.Transformation);
                        occurrence = innerOccurrence;
                    }
                    else
                    {
                        errorHandlingService.Logger.Error($"Couldn't find occurrence with name {occurrenceName}");
                        return null;
                    }
                }

                return globalTransform;
            }
        }

        /// <summary>
        /// Builds the type data for a component, or returns the type already cached for the same
        /// key. A cache miss also fixes the 3D model data. The Parasolid file is written to the
        /// export folder when the part uses its own model and the translator reports that an export
        /// is needed.
        /// </summary>
        private BoardComponentType MakeComponentType(IInventorComponentProxy component, string componentsFolder, Dictionary<string, BoardComponentType> componentTypesCache, ServerSettingsLazyCache serverSettingsCache, bool isenclosurePart = false)
        {
            var idFromItem = component.GetComponentTypeId(serverSettingsCache);
            var hasComponentTypeCCID = component.GetComponentTypeHasCCID(serverSettingsCache);

            var calculatedComponentType = new BoardComponentType
            {
                BodyShape = GetComponentShape(component),
                Id = hasComponentTypeCCID ? string.Empty : idFromItem,
                CompanyComponentId = hasComponentTypeCCID ? idFromItem : string.Empty,
                Properties = isenclosurePart ? new Tuple<string, string>[0] : GetComponentTypeProperties(component),
                ItemGuid = component.GetComponentTypeParameter(ParamsStorage.ComponentTypeParameterItemGuid),
                RevisionGuid = component.GetComponentTypeParameter(ParamsStorage.ComponentTypeParameterRevisionGuid)
            };
            var componentType = calculatedComponentType;

            if (isenclosurePart && component.TryGetPartDocument(out PartDocument partDocument))
            {
                // Enclosure types are identified by their part file name without extension, which
                // replaces the item id.
                componentType.Id = Path.GetFileNameWithoutExtension(partDocument.FullFileName);
            }

            // Component types are deduplicated by Id, or by company component id when Id is empty.
            // The first component with a given key fixes the model data, and later components
            // reuse that cached instance.
            var cacheKey = string.IsNullOrEmpty(componentType.Id) ? componentType.CompanyComponentId : componentType.Id;
            if (componentTypesCache.TryGetValue(cacheKey, out var foundInDictionaryComponentType))
            {
                return foundInDictionaryComponentType;
            }
            componentTypesCache.Add(cacheKey, componentType);

            // Name chain: the stored part name, then the type id from the item, then the type's
            // Id. The chosen name is used for the .x_t file name and both model names.
            var baseModelName = component.GetComponentTypeParameter(ParamsStorage.ComponentTypeParameterPartName);
            if (baseModelName == null)
            {
                baseModelName = component.GetComponentTypeId(serverSettingsCache);
                if (baseModelName == null)
                {
                    baseModelName = componentType.Id;
                }
            }

            var ext = ".x_t";
            var fileName = Path.Combine(componentsFolder, $"{baseModelName}{ext}");
            var fileHash = String.Empty;
            
            // Parts whose 3D model comes from the library are never exported here; they rely on
            // the stored hash below.
            if (!component.GetIsUses3dModelFromAdLibrary())
            {
                // Check if model in porjects import/export folder exists and if it is need to export to it.
                if (component.TryGetPartDocument(out PartDocument partDoc) &&
                    parasolidTranslator.IsNeedToExport(partDoc, fileName, out fileHash))
                {
                    // When no export is needed, fileHash keeps whatever IsNeedToExport returned
                    // through its out parameter.
                    fileHash = parasolidTranslator.ExportToParasolidFile(partDoc, fileName);
                }
            }

            // An empty hash after the export step falls back to the hash stored in the component
            // type parameters.
            if (String.IsNullOrEmpty(fileHash))
            {
                fileHash = component.GetComponentTypeParameter(ParamsStorage.ComponentTypeParameterFileHash);
            }

            componentType.BodyShape.ModelData = new Board3dBodyModelData
            {
                ModelDisplayName = baseModelName,
                ModelPartName = baseModelName,
                ModelIdOnServer = component.GetComponentTypeParameter(ParamsStorage.ComponentTypeParameterIdOnServer),
                ModelFileHash = fileHash,
                ModelFileExtension = ext,
                ModelFilePath = fileName
            };

            return componentType;
        }

        /// <summary>
        /// Gives each type a placeholder footprint: a square centred on the origin with half-side
        /// equal to 0.002 Inventor units converted to DXP units. Height comes from the component.
        /// Components with no Inventor instance are marked hidden.
        /// </summary>
        private ComponentBodyShape GetComponentShape(IInventorComponentProxy componentProxy)
        {
            var dimensionOffset = (int)measurementUnitsService.ConvertFromInventorUnits(0.002, BoardUnitType.DXPUnits);
            return new ComponentBodyShape
            {
                Shape = new PolylineShape
                {
                    Points = new[]
                    {
                        new BoardPoint(-dimensionOffset, -dimensionOffset, 0),
                        new BoardPoint(+dimensionOffset, -dimensionOffset, 0),
                        new BoardPoint(+dimensionOffset, +dimensionOffset, 0),
                        new BoardPoint(-dimensionOffset, +dimensionOffset, 0)
                    }
                },
                Height = componentProxy.Height,
                IsHidden = componentProxy.Instance == null
            };
        }

        /// <summary>
        /// Returns the board thickness in Inventor units, read from the outline extrude's distance
        /// extent. When the board is flagged as not including solder, the top and bottom copper
        /// collaboration layer thicknesses are added.
        /// </summary>
        public double GetBoardThickness(AssemblyDocument assembly)
        {
            var boardOutlineExtrude = assembly.GetBoardOutlineFeature();
            if (boardOutlineExtrude == null)
            {
                throw new InformationMessageException(LocalizedStrings.BoardExtrusionCannotBeFound);
            }

            var thickness = 0.0;
            // Any other extent type, or a distance value that is not a double, leaves thickness at
            // 0.0 and only logs a warning.
            if ((boardOutlineExtrude?.Extent as DistanceExtent) is DistanceExtent distanceExtent &&
                    distanceExtent.Distance.Value is double doubleValue)
            {
                thickness = doubleValue;
            }

            if (thickness == 0.0)
            {
                errorHandlingService.LogWarning(string.Format(LocalizedStrings.WarningFailedRetrieveBoardThickness, "BoardFrontPlane"));
            }

            // Layers are added only when the parameter parses as false. A missing or unparseable
            // parameter leaves the thickness unchanged.
            if (bool.TryParse(boardOutlineExtrude.GetParameter(ParamsStorage.BoardContainsSolderThickness), out bool containSolder)
                && containSolder == false)
            {
                var layers = assembly.GetCopperLayersFromAssembly(shapeConverter);
                foreach (var layer in layers)
                {
                    if (!layer.IsCopperCollaborationLayer())
                    {
                        continue;
                    }

                    if (layer.IsTopLayer() || layer.IsBottomLayer())
                    {
                        // Layer thickness is stored in DXP units, so it is converted back before
                        // being added to the Inventor-unit total.
                        thickness += measurementUnitsService.ConvertToInventorUnits(layer.Thickness, BoardUnitType.DXPUnits);
                    }
                }
            }

            return thickness;
        }

        /// <summary>
        /// Gives the Z band in DXP units used to decide top or bottom placement. The upper bound is
        /// board thickness minus the top solder layer thickness. The lower bound is the bottom
        /// solder layer thickness. For example, thickness 1600 with solder layers of 20 each gives
        /// (1580, 20).
        /// </summary>
        private BoardZRange GetComponentZRangeFromAssembly(AssemblyDocument assembly)
        {
            var boardOutlineExtrude = assembly.GetBoardOutlineFeature();
            if (boardOutlineExtrude == null)
            {
                throw new InformationMessageException(LocalizedStrings.BoardExtrusionCannotBeFound);
            }

            var boardThicknessValue = measurementUnitsService.ConvertFromInventorUnits(GetBoardThickness(assembly), BoardUnitType.DXPUnits);
            var copperLayers = assembly.GetCopperLayersFromAssembly(shapeConverter);
            var bottomSolderLayerThickness =
                copperLayers.FirstOrDefault(layer => layer.PlatformLayerID == BoardCopperLayer.BottomSolderLayerId)
                    ?.Thickness ?? 0;
            var topSolderLayerThickness =
                copperLayers.FirstOrDefault(layer => layer.PlatformLayerID == BoardCopperLayer.TopSolderLayerId)
                    ?.Thickness ?? 0;

            return new BoardZRange(boardThicknessValue - topSolderLayerThickness, bottomSolderLayerThickness);
        }

        private Tuple<string, string>[] GetComponentTypeProperties(IInventorComponentProxy componentDoc)
        {
            return new Tuple<string, string>[] { };
        }
        #endregion
    }
}
