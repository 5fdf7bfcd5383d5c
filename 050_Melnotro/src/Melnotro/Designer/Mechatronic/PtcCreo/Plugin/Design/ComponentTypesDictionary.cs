/*
 * Collects the components of a board assembly into board component types, each keyed by a type id,
 * during construction. The constructor walks the export scope assembly depth-first, adds stored
 * serialized components and enclosure bodies, then exports each task: ExportComponent assigns a
 * unique designator from the shared designators set, finds or creates the type through
 * AddCreoComponentType, and AppendComponentToType places the component using a transform and a
 * board Z-range. Variants are then read from the imported tasks. The public members read the
 * filled dictionary, and ExportMissing3dModels later writes part files for types still lacking
 * one.
 */
namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;

    using Melnotro.Designer.Mechatronic.Contracts;
    using Melnotro.Designer.Mechatronic.Contracts.Composition;
    using Melnotro.Designer.Mechatronic.Contracts.Design.Board;
    using Melnotro.Designer.Mechatronic.Contracts.Settings.Caching;
    using Melnotro.Designer.Mechatronic.Contracts.Utilities;
    using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting;
    using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Interfaces;
    using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Settings;
    using Melnotro.Designer.Mechatronic.Plugin.Common.Properties;

    using CreoApp.CreoHost;

    using LinearAlgebra.Matricies;

    internal class ComponentTypesDictionary
    {
        /// <summary>
        /// Feature type value that CollectComponents uses to pick component features out of an
        /// assembly's feature list; features of any other type are skipped.
        /// </summary>
        private const int ComponentFeatureType = 1000;

        private readonly BoardContext boardContext;
        private readonly IErrorHandlingService errorHandlingService;
        private readonly IBoardGeometryService boardGeometryService;
        private readonly IDocumentService documentService;
        private readonly ICreoHostingService creoHostingService;
        private readonly IRepositoryService repositoryService;
        private readonly CreoSettingsService settingsService;
        /// <summary>
        /// Keyed by the id from GetComponentTypeId; each entry pairs the Creo model of the first
        /// component exported under that id with the board type whose Components list grows as
        /// later components with the same id are appended.
        /// </summary>
        private readonly Dictionary<string, CreoComponentType> componentTypesByIds = new Dictionary<string, CreoComponentType>();
        /// <summary>
        /// Designators already taken, compared case-insensitively, so "R1" and "r1" collide;
        /// ExportComponent both checks and fills this set.
        /// </summary>
        private readonly HashSet<string> designators = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        private readonly IDesignChangesPolicy designChangesPolicy;

        /// <summary>
        /// Built once from the board root assembly and handed to every component proxy; also
        /// converts Creo values to board units for Z-ranges and placements.
        /// </summary>
        private GeometryTransformService transformService;
        /// <summary>
        /// Assigned at the end of the constructor from the full task list.
        /// </summary>
        private List<BoardVariant> componentVariants;

        /// <summary>
        /// Does all collection and export up front, so the public properties only read results. The
        /// component list is assembled from three sources (assembly walk, serialized storage,
        /// enclosures) before any task is exported, so designator clashes are detected across all
        /// of them. A failure on one enclosure or one component is logged and the rest continue.
        /// </summary>
        public ComponentTypesDictionary(
            BoardContext boardContext,
            BoardAssembly board,
            IComponentCompositionService compositionService,
            ServerSettingsLazyCache serverSettingsCache,
            SerializedCreoComponentStorage storage)
        {
            this.boardContext = boardContext;
            this.errorHandlingService = compositionService.Resolve<IErrorHandlingService>();
            this.designChangesPolicy = compositionService.Resolve<IDesignChangesPolicy>();
            this.boardGeometryService = compositionService.Resolve<IBoardGeometryService>();
            this.documentService = compositionService.Resolve<IDocumentService>();
            this.creoHostingService = compositionService.Resolve<ICreoHostingService>();
            this.settingsService = compositionService.Resolve<CreoSettingsService>();
            this.repositoryService = compositionService.Resolve<IRepositoryService>();

            // Must exist before CollectComponents and the enclosure loop, since each
            // SimpleCreoComponentProxy is given this instance.
            this.transformService = new GeometryTransformService(board.RootAssembly);

            // When the root names a scope root through "MelnotroMCAD_ScopeRoot" and it resolves to
            // an assembly, only that sub-assembly is walked; otherwise the whole root is walked.
            var exportScopeRoot = this.GetExportScopeRoot(board.RootAssembly);
            if (exportScopeRoot == null)
            {
                exportScopeRoot = board.RootAssembly;
            }

            // Starts from a 4x4 identity matrix; CollectComponents multiplies in each
            // sub-assembly's position as it descends.
            var components = this.CollectComponents(
                board,
                exportScopeRoot,
                DoubleMatrix.Identity(4),
                serverSettingsCache);

            // Stored components are classed as imported, so they take their type id from
            // "MelnotroMCAD_ComponentTypeID" and take part in variant collection.
            if (storage != null)
            {
                foreach (var component in storage.GetSerializedComponents())
                {
                    components.Add(new AssemblyComponentExportTask()
                    {
                        Component = component,
                        AsmCompononentKind = AssemblyComponentKind.importedComponent
                    });
                }
            }

            // Enclosure bodies whose component is not an assembly component are logged as warnings
            // and skipped; the rest become local-component tasks carrying the enclosure body,
            // which AppendComponentToType uses to choose the enclosure placement and designator.
            foreach (var enclosureBody in this.documentService.EnclosureModels)
            {
                var enclosureComponent = enclosureBody.Component as ProAssemblyComponent;
                if (enclosureComponent == null)
                {
                    this.errorHandlingService.LogWarning(string.Format(LocalizedStrings.Enclosure_cant_be_resolved_0_, enclosureBody.Name));
                    continue;
                }

                try
                {
                    components.Add(new AssemblyComponentExportTask()
                    {
                        Component = new SimpleCreoComponentProxy(enclosureComponent, this.transformService),
                        AsmCompononentKind = AssemblyComponentKind.localComponent,
                        EnclosureBody = enclosureBody
                    });
                }
                catch (Exception ex)
                {
                    this.errorHandlingService.LogError("Error while export enslosure " + enclosureBody.Name, ex);
                }
            }

            // Exports in list order: walked components, then stored ones, then enclosures. When
            // two tasks share a stored designator the later one throws and is logged, leaving the
            // earlier one exported.
            foreach (var exportTask in components)
            {
                try
                {
                    this.ExportComponent(exportTask, board, serverSettingsCache);
                }
                catch (Exception ex)
                {
                    this.errorHandlingService.LogError("Error while export component ", ex);
                }
            }

            // Reads the whole task list again, including tasks whose export failed, so variants
            // come from component properties regardless of export success.
            this.componentVariants = CollectBoardVariants(components);
        }

        /// <summary>
        /// Builds the Z-range for a single-region board from the outline extrude depths, converted
        /// to board units, then adjusted by layer thicknesses; a missing layer counts as 0. With
        /// solder mask, ZTop loses the thickness of the TopSolderLayerId layer and ZBottom gains
        /// that of the BottomSolderLayerId layer. Otherwise the first true-copper layers push
        /// outwards: with ZTop 1600, ZBottom 0 and copper layers of 35 each, the result is built
        /// from 1635 and -35.
        /// </summary>
        private BoardZRange GetComponentZRange(ProAssemblyComponent boardOutlineComponent, ProFeature boardRegionExtrude)
        {
            var modelStringProperty = DocumentProperties.GetModelStringProperty(boardOutlineComponent.ComponentModel.AsPart(), "MelnotroMCAD_ContainSolder");
            // An absent or empty property counts as containing solder mask, so only an explicit
            // value other than "1" switches to the copper-layer rule.
            var containSolderMask = string.IsNullOrEmpty(modelStringProperty) || modelStringProperty == "1";

            var planarParams = ExtrudeFactory.ExtractParameters(boardRegionExtrude);
            // Depth-to goes in first and depth-from second, and each value is passed through
            // CreoToAd so the range is in board units.
            var planarRange = new BoardZRange(
                                    planarParams.DepthToValue,
                                    planarParams.DepthFromValue)
                            .Convert(v => this.transformService.CreoToAd(v));

            var layers = BoardDecalLayeringFactory.RetriveAllCopperLayersFromBoardComponent(boardOutlineComponent);

            if (containSolderMask)
            {
                // Thickness of the layer with the matching platform id, or 0 when the board has no
                // such layer.
                var topSolderLayer = layers.FirstOrDefault(layer => layer.PlatformLayerID == BoardCopperLayer.BottomSolderLayerId)?.Thickness ?? 0;
                var bottomSolderLayer = layers.FirstOrDefault(layer => layer.PlatformLayerID == BoardCopperLayer.TopSolderLayerId)?.Thickness ?? 0;

                return new BoardZRange(
                    planarRange.ZTop - bottomSolderLayer,
                    planarRange.ZBottom + topSolderLayer);
            }

            // Layers must be both on the given side and true copper; the first match on each side
            // is taken.
            var topLayer = layers.FirstOrDefault(l => l.IsTopLayer() && l.IsTrueCopper())?.Thickness ?? 0;
            var bottomLayer = layers.FirstOrDefault(l => l.IsBottomLayer() && l.IsTrueCopper())?.Thickness ?? 0;

            return new BoardZRange(
                planarRange.ZTop + topLayer,
                planarRange.ZBottom - bottomLayer);
        }

        /// <summary>
        /// Builds a new list on each read, so callers can change the list without touching the
        /// dictionary, though the BoardComponentType objects themselves are the same instances.
        /// </summary>
        public List<BoardComponentType> ComponentTypes
        {
            get
            {
                return this.componentTypesByIds.Values
                    .Select(v => v.PcbComponentType)
                    .ToList();
            }
        }

        /// <summary>
        /// Maps each type id to the model of the first component exported under it; the value is
        /// null for a type built from a proxy without an instance. A new dictionary is built on
        /// each read.
        /// </summary>
        public Dictionary<string, ProModel> ComponentModelsIndex
        {
            get
            {
                return this.componentTypesByIds
                    .ToDictionary(i => i.Key, i => i.Value.Model);
            }
        }

        /// <summary>
        /// Returns the list built in the constructor itself, not a copy.
        /// </summary>
        public IEnumerable<BoardVariant> ComponentVariants
        {
            get
            {
                return this.componentVariants;
            }
        }

        /// <summary>
        /// Searches every type's components in turn, rebuilding ComponentTypes on each call, and
        /// matches case-insensitively; returns null when nothing matches. Enclosure components hold
        /// a combined designator, so they are only found by that combined form.
        /// </summary>
        public BoardComponent GetBoardComponentByDesignator(string designator)
        {
            var component = this.ComponentTypes
                .SelectMany(type => type.Components)
                .FirstOrDefault(component => component.Designator.Equals(designator, StringComparison.OrdinalIgnoreCase));

            return component;
        }

        /// <summary>
        /// Writes a 3D part file, into the context's downloaded models folder, for each type that
        /// has a Creo model, at least one placed component and no model file path. Types with a
        /// server model id are handled only when their model also has "MelnotroMCAD_MbaPartType".
        /// Types without one whose model uses a library 3D model get an empty part instead. With a
        /// custom coordinate system, types whose export could not use it are returned in
        /// unconvertedModelsByCsys.
        /// </summary>
        public void ExportMissing3dModels(
            ProAssembly boardAssembly,
            BoardContext boardContext,
            PartsLibrary partsLibrary,
            out List<BoardComponentType> unconvertedModelsByCsys)
        {
            using (var logger = new ScopesLogger(this.errorHandlingService))
            {
                // Assigned first so the out list exists, empty, even when no type needs exporting.
                unconvertedModelsByCsys = new List<BoardComponentType>();

                foreach (var typeByIds in this.componentTypesByIds.Values)
                {
                    var creoModel = typeByIds.Model;
                    if (creoModel == null)
                    {
                        continue;
                    }

                    var hasServerTypeProp = false;
                    // hasServerTypeProp stays false for types with no server model id, which
                    // routes library-backed models to the empty-part export below.
                    if (!string.IsNullOrEmpty(typeByIds.PcbComponentType.BodyShape.ModelData.ModelIdOnServer))
                    {
                        hasServerTypeProp = !string.IsNullOrEmpty(DocumentProperties.GetModelStringProperty(creoModel, "MelnotroMCAD_MbaPartType"));
                        if (!hasServerTypeProp)
                        {
                            continue;
                        }
                    }

                    BoardComponentType pcbModel = typeByIds.PcbComponentType;
                    var pcb3dModel = pcbModel.BodyShape.ModelData;
                    // A type whose components all failed to append has an empty list and is left
                    // unexported.
                    if (string.IsNullOrEmpty(pcb3dModel.ModelFilePath)
                        && pcbModel.Components.Any())
                    {
                        if (!hasServerTypeProp && creoModel.IsUses3dModelFromAdLibrary())
                        {
                            logger.Debug("Exporting empty model: " + pcb3dModel.ModelDisplayName);
                            partsLibrary.ExportEmptyPart(pcb3dModel, creoModel, boardContext.DownloadedModelsFolderPath);

                            continue;
                        }

                        logger.Debug("Exporting real model: " + pcb3dModel.ModelDisplayName);

                        // Kept to tell, after export, whether the part was written with a
                        // different extension.
                        var oldModelExtension = pcb3dModel.ModelFileExtension;
                        // Without a custom coordinate system the part is exported in its own frame
                        // and never lands in the unconverted list.
                        if (string.IsNullOrEmpty(this.settingsService.CustomCoordinateSystem))
                        {
                            partsLibrary.ExportNewPart(
                                pcb3dModel,
                                creoModel,
                                boardContext.DownloadedModelsFolderPath);
                        }
                        else
                        {
                            partsLibrary.ExportNewPart(
                                pcb3dModel,
                                creoModel,
                                boardContext.DownloadedModelsFolderPath,
                                this.settingsService.CustomCoordinateSystem,
                                out var wasConvertedBySelectedCsys);
                            if (wasConvertedBySelectedCsys == false)
                            {
                                unconvertedModelsByCsys.Add(pcbModel);
                            }
                        }

                        if (hasServerTypeProp) // model from repository
                        {
                            // ModelIdOnServer is cleared only when this export changed the
                            // extension to ".x_t"; for example ".step" to ".x_t" clears it, while
                            // ".x_t" to ".x_t" keeps it.
                            if (pcb3dModel.ModelFileExtension == ".x_t" && pcb3dModel.ModelFileExtension != oldModelExtension)
                            {
                                pcb3dModel.ModelIdOnServer = null;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Looks up the assembly named by the board's "MelnotroMCAD_ScopeRoot" property; returns
        /// null when the property is empty, no model is retrieved, or the model is not an assembly,
        /// and the constructor then falls back to the root assembly.
        /// </summary>
        private ProAssembly GetExportScopeRoot(ProModel boardAssembly)
        {
            string scopeRootProperty = DocumentProperties.GetModelStringProperty(boardAssembly, "MelnotroMCAD_ScopeRoot");
            if (string.IsNullOrEmpty(scopeRootProperty))
            {
                return null;
            }

            var asmModel = ProModel.RetrieveByName(scopeRootProperty, ProModel.MdlType.PRO_ASSEMBLY);
            return asmModel?.AsAssembly();
        }

        /// <summary>
        /// CollectComponents recurses into unmarkedAssembly, turns importedComponent and
        /// localComponent into export tasks, and drops every other kind.
        /// </summary>
        private enum AssemblyComponentKind
        {
            empty,
            boardPart,
            copperLayer,
            importedComponent,
            localComponent,
            unmarkedAssembly,
            interLayer
        }

        /// <summary>
        /// Decides in a fixed order. A null component or model is empty. A "MelnotroMCAD_PartType"
        /// value, or when missing a server id read under the DMS name with native MCAD models on,
        /// selects copper layer, inter layer or imported. Then an assembly model is
        /// unmarkedAssembly, a non-part is empty, an outline part is boardPart. Remaining parts are
        /// local, except that with proxy recognition enabled and unrecognized models handled as
        /// free bodies, parts using a library 3D model count as imported.
        /// </summary>
        private AssemblyComponentKind ClassifyAssemblyComponent(ProAssemblyComponent component, ServerSettingsLazyCache serverSettingsCache)
        {
            if (component == null || component.ComponentModel == null)
            {
                return AssemblyComponentKind.empty;
            }

            string type = DocumentProperties.GetModelStringProperty(component.ComponentModel, "MelnotroMCAD_PartType");
            // Taken before the type checks so the part tests below can reuse it; it is null when
            // the model is not a part.
            var modelPart = component.ComponentModel.AsPart();

            if (string.IsNullOrEmpty(type))
            {
                // Consulted only when the type property is missing; any non-empty server id marks
                // the component as imported.
                string serverId = serverSettingsCache.UseNativeMCADModels && !string.IsNullOrEmpty(serverSettingsCache.DMSComponentName)
                    ? DocumentProperties.GetLongStringProperty(component, serverSettingsCache.DMSComponentName)
                    : null;
                if (!string.IsNullOrEmpty(serverId))
                {
                    type = "Component";
                }
            }

            // A type value other than the three listed falls through to the structural checks
            // below, as if the component were unmarked.
            if (!string.IsNullOrEmpty(type))
            {
                if (type == "CopperLayer")
                {
                    return AssemblyComponentKind.copperLayer;
                }

                if (type == "InterLayer")
                {
                    return AssemblyComponentKind.interLayer;
                }

                if (type == "Component")
                {
                    return AssemblyComponentKind.importedComponent;
                }
            }

            // Checked before the part tests so sub-assemblies without a type property are walked
            // into rather than exported.
            if (component.ComponentModel.AsAssembly() != null)
            {
                return AssemblyComponentKind.unmarkedAssembly;
            }

            if (modelPart == null)
            {
                return AssemblyComponentKind.empty;
            }

            if (modelPart.IsOutline)
            {
                return AssemblyComponentKind.boardPart;
            }

            // Both flags must be on for library model use to decide the kind; otherwise every
            // remaining part is local.
            bool isRecognitionEnabledByServerSettings = serverSettingsCache.EnableComponentsRecognition && serverSettingsCache.ComponentRecognitionType == ComponentRecognitionType.Proxy;
            bool isAvoidAdlibraryComponents = designChangesPolicy.HandleUnrecognizedModelAsFree3dBody;

            if (isRecognitionEnabledByServerSettings && isAvoidAdlibraryComponents)
            {
                bool isUses3dModelFromAdLibrary = component.ComponentModel.IsUses3dModelFromAdLibrary();
                if (!isUses3dModelFromAdLibrary)
                {
                    return AssemblyComponentKind.localComponent;
                }

                return AssemblyComponentKind.importedComponent;
            }

            return AssemblyComponentKind.localComponent;
        }

        /// <summary>
        /// Walks one assembly's component features depth-first and returns tasks for imported and
        /// local components in feature order, recursing into unmarked sub-assemblies with their
        /// accumulated position. regionName passes down to children and is replaced when, on a
        /// multi-region board, a sub-assembly's display name matches a region rigid assembly.
        /// </summary>
        private List<AssemblyComponentExportTask> CollectComponents(
            BoardAssembly board,
            ProAssembly assembly,
            DoubleMatrix matrix,
            ServerSettingsLazyCache serverSettingsCache,
            string regionName = null)
        {
            var componentExportTasks = new List<AssemblyComponentExportTask>();
            var assemblyInspector = new AssemblyInspector(assembly);
            var allAsmComponents = assemblyInspector
                .GetFeatures()
                .Where(f => f.FeatureType == ComponentFeatureType);

            foreach (var componentFeature in allAsmComponents)
            {
                var component = ProAssemblyComponent.FromFeature(componentFeature);
                var assemblyComponentType = this.ClassifyAssemblyComponent(component, serverSettingsCache);
                switch (assemblyComponentType)
                {
                    case AssemblyComponentKind.unmarkedAssembly:
                        var childAssembly = component.ComponentModel.AsAssembly();
                        string childRegionName = regionName;

                        if (board.IsMultiregion && board.RegionRigidAssemblies != null)
                        {
                            // With no match, FirstOrDefault yields a default pair whose key is
                            // null, which keeps the inherited region name.
                            var rrTemp = board.RegionRigidAssemblies.FirstOrDefault(kv => kv.Value.DisplayName == childAssembly.DisplayName);
                            if (!string.IsNullOrEmpty(rrTemp.Key))
                            {
                                childRegionName = rrTemp.Key;
                            }
                        }

                        // Composes this component's position with the parent's accumulated matrix;
                        // at the top level the parent is identity, so the product is just the
                        // component's own position.
                        var opPosition = GeometryTransformService.ConvertCreoTransformToDoubleMatrix(component.Position) * matrix;
                        var tasks = this.CollectComponents(board, childAssembly, opPosition, serverSettingsCache, childRegionName);
                        componentExportTasks.AddRange(tasks);
                        break;
                    case AssemblyComponentKind.importedComponent:
                    case AssemblyComponentKind.localComponent:
                        // Each proxy gets the region name in effect at this depth, null outside
                        // any region assembly.
                        componentExportTasks.Add(new AssemblyComponentExportTask
                        {
                            Component = new SimpleCreoComponentProxy(component, this.transformService, regionName),
                            AsmCompononentKind = assemblyComponentType
                        });
                        break;
                    // Empty, board part, copper layer and inter layer components produce no task.
                    default:
                        break;
                }
            }

            return componentExportTasks;
        }

        /// <summary>
        /// Picks the key that groups components into one type. Imported components use
        /// "MelnotroMCAD_ComponentTypeID". Local ones use the property named by CompanyComponentId
        /// under company id recognition; under proxy recognition they use that property for library
        /// models and the model name otherwise, so every instance of one part file shares a type.
        /// An empty result falls back to the instance's model name.
        /// </summary>
        private string GetComponentTypeId(ICreoComponentProxy component, AssemblyComponentKind assemblyComponentType, ServerSettingsLazyCache serverSettingsCache)
        {
            string typeId = null;
            switch (assemblyComponentType)
            {
                case AssemblyComponentKind.importedComponent:
                    typeId = component.GetLongStringProperty("MelnotroMCAD_ComponentTypeID");
                    break;
                case AssemblyComponentKind.localComponent:
                    switch (serverSettingsCache.ComponentRecognitionType)
                    {
                        case ComponentRecognitionType.CompanyID:
                            typeId = component.GetStringProperty(serverSettingsCache.CompanyComponentId);
                            break;
                        case ComponentRecognitionType.Proxy:
                            bool isUses3dModelFromAdLibrary = component.GetIsUses3dModelFromAdLibrary();
                            if (isUses3dModelFromAdLibrary)
                            {
                                typeId = component.GetStringProperty(serverSettingsCache.CompanyComponentId);
                            }
                            else
                            {
                                typeId = component.Instance.ComponentModel.ModelName;
                            }

                            break;
                        default:
                            break;
                    }

                    break;
                default:
                    break;
            }

            // Also covers imported components lacking the type id property, and any kind other
            // than imported or local; the result is null when there is no instance.
            if (string.IsNullOrEmpty(typeId))
            {
                typeId = component.Instance?.ComponentModel.ModelName;
            }

            return typeId;
        }

        /// <summary>
        /// Gives the task a designator, registers it, and appends the component to the type for its
        /// type id. A missing "MelnotroMCAD_Component" value is generated, suffixed if taken, and
        /// written back. A stored designator already registered throws InformationMessageException,
        /// which the constructor logs; its message depends on whether the designator equals the
        /// component name. Tasks with no type id keep their designator but add no board component.
        /// </summary>
        private void ExportComponent(AssemblyComponentExportTask exportTask, BoardAssembly board, ServerSettingsLazyCache serverSettingsCache)
        {
            var designator = exportTask.Component.GetStringProperty("MelnotroMCAD_Component");
            if (string.IsNullOrEmpty(designator))
            {
                // For example, when "R5" is generated and already registered, MakeUniqueDesignator
                // turns it into "R5_1".
                designator = this.MakeDesignatorForNewComponent(exportTask.Component.Instance);

                if (this.designators.Contains(designator))
                {
                    designator = this.MakeUniqueDesignator(designator, this.designators);
                }

                // Written back under "MelnotroMCAD_Component", so the designator is stored on the
                // component itself.
                DocumentProperties.SetStringProperty(exportTask.Component, "MelnotroMCAD_Component", designator, 80);
            }

            // A generated designator always passes here, since it was made unique above; a stored
            // one that repeats means two components carry the same value.
            if (this.designators.Contains(designator))
            {
                throw new InformationMessageException(string.Equals(designator, exportTask.Component.Name, StringComparison.OrdinalIgnoreCase)
                    ? $"Duplicate designators detected: {designator}. All the component designators must be unique."
                    : $"Possible component \"{designator}\" copy detected: \"{exportTask.Component.Name}\". It is not allowed to copy components on Creo side.");
            }

            // Renames the Creo item to the designator when they differ, ignoring case, keeping
            // item names and designators aligned.
            if (exportTask.Component.Instance != null && !string.Equals(designator, exportTask.Component.Name, StringComparison.OrdinalIgnoreCase))
            {
                exportTask.Component.Instance.ModelItemName = designator;
            }

            // Registered before the type id lookup, so even a task that yields no type id reserves
            // its designator.
            designators.Add(designator);

            var typeId = this.GetComponentTypeId(exportTask.Component, exportTask.AsmCompononentKind, serverSettingsCache);

            if (string.IsNullOrEmpty(typeId))
            {
                return;
            }

            // The first component with a new type id creates the type; later ones reuse it.
            if (!this.componentTypesByIds.TryGetValue(typeId, out var creoComponentType))
            {
                creoComponentType = this.AddCreoComponentType(exportTask, typeId, serverSettingsCache);
            }

            this.AppendComponentToType(creoComponentType, board, exportTask, designator);
        }

        /// <summary>
        /// Returns the first non-empty of item name, model display name, model name and
        /// "MelnotroMCAD_ModelDisplayName", or "UNKNOWN" when all are empty; null when the instance
        /// has no model.
        /// </summary>
        private string MakeDesignatorForNewComponent(ProAssemblyComponent component)
        {
            if (component.ComponentModel == null)
            {
                return null;
            }

            var designator = component.ModelItemName;
            if (!string.IsNullOrEmpty(designator))
            {
                return designator;
            }

            designator = component.ComponentModel.DisplayName;
            if (!string.IsNullOrEmpty(designator))
            {
                return designator;
            }

            designator = component.ComponentModel.ModelName;
            if (!string.IsNullOrEmpty(designator))
            {
                return designator;
            }

            designator = DocumentProperties.GetModelStringProperty(component.ComponentModel, "MelnotroMCAD_ModelDisplayName");
            if (!string.IsNullOrEmpty(designator))
            {
                return designator;
            }

            return "UNKNOWN";
        }

        /// <summary>
        /// Appends _1, _2 and so on until the name is free; with "U1_1" and "U1_2" taken, base "U1"
        /// yields "U1_3". The set is only read here; the caller registers the result.
        /// </summary>
        private string MakeUniqueDesignator(string baseName, HashSet<string> existdesignators)
        {
            var ind = 1;
            var designator = baseName + '_' + ind;
            while (existdesignators.Contains(designator))
            {
                ind++;
                designator = baseName + '_' + ind;
            }

            return designator;
        }

        /// <summary>
        /// Builds the board component for one task and adds it to the type's Components list after
        /// computing its placement relative to the board and its Z-range. Placement comes from the
        /// enclosure path transforms for enclosures, from the position re-read through the custom
        /// coordinate system for non-library models when one is set, and from the proxy's
        /// transformation otherwise. If an enclosure or board path cannot be resolved, an error is
        /// logged and nothing is added.
        /// </summary>
        private void AppendComponentToType(CreoComponentType creoComponentType, BoardAssembly board, AssemblyComponentExportTask exportTask, string designator)
        {
            using (var logger = new ScopesLogger(this.errorHandlingService, false))
            {
                // Joins type id and designator, so type "CAP0603" and designator "C3" give
                // "CAP0603_C3"; enclosures use their own identifier instead.
                string id = $"{creoComponentType.PcbComponentType.Id}_{designator}";

                // True when the component does not use a library 3D model.
                bool isNotUsesOwn3dBody = !exportTask.Component.GetIsUses3dModelFromAdLibrary();

                // A proxy without an instance has no constraints, so it is neither locked by
                // constraint nor constrained.
                var constraints = exportTask.Component.Instance != null
                    ? exportTask.Component.Instance.GetConstraints().ToList()
                    : new List<ProComponentConstraint>();

                var isEnclosure = exportTask.EnclosureBody != null;

                // IsLocked comes from any FIX constraint or the proxy's own lock flag;
                // HasConstraints from any constraint of another type, so a component can be both.
                var component = new BoardComponent
                {
                    ComponentType = creoComponentType.PcbComponentType,
                    Component = exportTask.Component,
                    Designator = isEnclosure ? exportTask.EnclosureBody.GetDesignator() + " " + string.Join("_", exportTask.EnclosureBody.PathToComponent) : designator,
                    Id = isEnclosure ? exportTask.EnclosureBody.GetIdentifier() : id,
                    BoardRegionName = exportTask.Component.BoardRegion,
                    IsMcadUsesOwn3dBody = isNotUsesOwn3dBody,
                    IsLocked = constraints.Any(constraint => constraint.ConstraintType == ProComponentConstraint.Constraint.FIX) || exportTask.Component.IsLocked,
                    HasConstraints = constraints.Any(constraint => constraint.ConstraintType != ProComponentConstraint.Constraint.FIX),
                    PartOfEnclosure = isEnclosure
                };

                BodyTransformation transformInland;

                if (isEnclosure)
                {
                    // Enclosure and board are both resolved by path from the active document, so
                    // their transforms share one frame; failing either returns before the
                    // component is added.
                    var enclosureGlobalTransform = this.GetGlobalTransformForComponentByPath(exportTask.EnclosureBody.PathToComponent);
                    if (enclosureGlobalTransform == null)
                    {
                        this.errorHandlingService.Logger.Error("Couldn't resolve enclosure by path for part: " + designator);
                        return;
                    }

                    var boardAssemblyGlobalTransform = this.GetGlobalTransformForComponentByPath(this.documentService.ActiveProjectContext.AssemblyInstancePath);
                    if (boardAssemblyGlobalTransform == null)
                    {
                        this.errorHandlingService.Logger.Error("Couldn't resolve board assembly by path while exporting enclosure part with name: " + designator);
                        return;
                    }

                    // The inverse of the board's global transform times the enclosure's gives the
                    // enclosure relative to the board.
                    transformInland = boardAssemblyGlobalTransform.Inversed * enclosureGlobalTransform;
                    logger.Debug($"Computing placement for enclosure part {designator} relative to board: scaleX = {transformInland.ScaleX}, scaleY = {transformInland.ScaleY}, scaleZ = {transformInland.ScaleZ}");
                }
                else if (!string.IsNullOrEmpty(this.settingsService.CustomCoordinateSystem) && exportTask.Component.Instance != null && !exportTask.Component.GetIsUses3dModelFromAdLibrary())
                {
                    var creoTransform = exportTask.Component.Instance.Position;
                    var model = exportTask.Component.Instance.ComponentModel;

                    logger.Debug($"Attempting to read position for component {component}, using custom coordinate system with name {this.settingsService.CustomCoordinateSystem}");
                    // On failure the original position is kept and only a warning is logged, so
                    // the component is still placed.
                    if (GeometryTransformService.TryConvertComponentPositionByCoordinateSystem(
                            creoTransform, model, this.settingsService.CustomCoordinateSystem, true, out var transformWorld))
                    {
                        logger.Debug("Successfully read custom coordinate system");
                        creoTransform = transformWorld;
                    }
                    else
                    {
                        this.errorHandlingService.Logger.Warn("Failed to read custom coordinate system");
                    }
                    
                    transformInland = GeometryTransformService.ConvertCreoTransformToTransformation(creoTransform);
                }
                else
                {
                    transformInland = BodyTransformation.FromTransformationMatrix(exportTask.Component.Transformation);
                }

                // Applies CreoToAd to the translation of whichever transform was chosen above.
                transformInland = transformInland.ConvertTranslation(v => this.transformService.CreoToAd(v));

                // Multi-region boards use the planar of the component's region, or a locked region
                // when it has none.
                BoardZRange zRange;
                if (board.IsMultiregion == false)
                {
                    var extrude = board.BoardOutlineExtrude;
                    var pad = board.BoardOutlineComponent;
                    zRange = this.GetComponentZRange(pad, extrude);
                }
                else
                {
                    zRange = this.GetComponentZRangeMultiregion(board, component.BoardRegionName);
                }

                this.boardGeometryService.ConvertTransformAndApplyToComponent(
                        component,
                        zRange,
                        transformInland);

                creoComponentType.PcbComponentType.Components.Add(component);
            }
        }

        /// <summary>
        /// Builds a region's Z-range from its planar thickness and solder layer thicknesses. An
        /// empty or unknown region name falls back, by calling itself, to the first planar whose
        /// "IsLocked3d" property is "true", and to the default range when none is locked. Layers
        /// come from the outline part of the region's rigid assembly; if that cannot be found a
        /// warning is logged and both thicknesses stay 0.
        /// </summary>
        private BoardZRange GetComponentZRangeMultiregion(
            BoardAssembly boardAssembly,
            string boardRegionName)
        {
            ProFeature planarRegion;

            if (string.IsNullOrEmpty(boardRegionName)
                || !boardAssembly.RegionRigidPlanars.TryGetValue(boardRegionName, out planarRegion))
            {
                // With no locked planar, FirstOrDefault returns a pair with a null Value, which
                // the check below catches.
                var foundLockedRegion = boardAssembly.RegionRigidPlanars.FirstOrDefault(
                    pair => DocumentProperties.GetStringProperty(pair.Value, "IsLocked3d") == "true");

                if (foundLockedRegion.Value != null)
                {
                    return this.GetComponentZRangeMultiregion(boardAssembly, foundLockedRegion.Key);
                }

                return default(BoardZRange);
            }

            var top = 0;
            var bottom = 0;
            ProPart boardOutlineComponent = null;
            ProAssemblyComponent boardOutlineComponentInstr = null;
            ProAssembly boardAsmCache;

            // Needs both the region's rigid assembly and an outline part inside it; either miss
            // leaves both thicknesses at 0.
            if (boardAssembly.RegionRigidAssemblies.TryGetValue(boardRegionName, out boardAsmCache)
                && boardAsmCache.TryFindOutlinePart(out boardOutlineComponent, out boardOutlineComponentInstr))
            {
                var layers = BoardDecalLayeringFactory.RetriveAllCopperLayersFromBoardComponent(boardOutlineComponentInstr);
                bottom = layers.FirstOrDefault(layer => layer.PlatformLayerID == BoardCopperLayer.BottomSolderLayerId)?.Thickness ?? 0;
                top = layers.FirstOrDefault(layer => layer.PlatformLayerID == BoardCopperLayer.TopSolderLayerId)?.Thickness ?? 0;
            }
            else
            {
                this.errorHandlingService.Logger.Warn($"Could not retrieve layers info for region {boardRegionName}, while computing board Z-range for components");
            }

            var planarParams = PlanarFactory.ExtractParameters(planarRegion);
            // With BottomSolderLayerId thickness 10, TopSolderLayerId thickness 20 and a planar
            // thickness converting to 1600, the arguments are -20 and 10 - 1600 = -1590.
            var zBottom = -top;
            var zTop = bottom - this.transformService.CreoToAd(planarParams.Thickness);

            return new BoardZRange(zBottom, zTop);
        }
        
        /// <summary>
        /// Resolves a path of ids inside the active document's assembly and multiplies the
        /// positions of each intermediate component and then the target, starting from the empty
        /// transformation. Returns null with a logged error for an empty path or an unresolved
        /// target, and null without logging when the active document is not an assembly.
        /// </summary>
        private BodyTransformation GetGlobalTransformForComponentByPath(List<string> modelIdPath)
        {
            using (var logger = new ScopesLogger(this.errorHandlingService, false))
            {
                if (modelIdPath == null || !modelIdPath.Any())
                {
                    this.errorHandlingService.Logger.Error("Enclosure path is empty");
                    return null;
                }

                var activeDoc = this.creoHostingService.ActiveDoc;
                ProAssembly boardAssembly = activeDoc.AsAssembly();
                if (boardAssembly == null)
                {
                    return null;
                }

                logger.Trace("Computing global transform for part by path: " + string.Join("/", modelIdPath));

                List<ProAssemblyComponent> pathComponents = new List<ProAssemblyComponent>();

                var target = boardAssembly.GetComponentByPath(modelIdPath, pathComponents);
                if (target == null)
                {
                    this.errorHandlingService.Logger.Error("Couldn't find occurrence with path " + string.Join("/", modelIdPath));
                    return null;
                }

                // Multiplies left to right along the path, each intermediate component's position
                // before the target's own.
                var result = BodyTransformation.Empty;

                foreach (var enclosureComponent in pathComponents)
                {
                    result *= GeometryTransformService.ConvertCreoTransformToTransformation(enclosureComponent.Position);
                }

                result *= GeometryTransformService.ConvertCreoTransformToTransformation(target.Position);

                return result;
            }
        }

        /// <summary>
        /// Creates the board type for a new id from the first task carrying it, registers it and
        /// returns it. The body shape starts as one point at the origin, with height from
        /// "BodyShapeHeight" (0 if absent), hidden when the proxy has no instance. Company
        /// component id is filled only with recognition enabled, following the same company id and
        /// proxy rules as GetComponentTypeId. The display name falls back to the model name.
        /// </summary>
        private CreoComponentType AddCreoComponentType(AssemblyComponentExportTask exportTask, string componentTypeId, ServerSettingsLazyCache serverSettingsCache)
        {
            var pcbComponentType = new BoardComponentType
            {
                BodyShape = new ComponentBodyShape
                {
                    Shape = new PolylineShape
                    {
                        Points = new[] { new BoardPoint(0, 0, 0) }
                    },
                    Height = exportTask.Component.GetIntegerProperty("BodyShapeHeight") ?? 0,
                    IsHidden = exportTask.Component.Instance == null
                },
                Id = componentTypeId,
                ItemGuid = DocumentProperties.GetModelStringProperty(exportTask.Component, "MelnotroMCAD_ItemGuid"),
                RevisionGuid = DocumentProperties.GetModelStringProperty(exportTask.Component, "MelnotroMCAD_RevisionGuid"),
                Properties = DocumentProperties.GetModelStringProperties(exportTask.Component, false),
            };

            // The DMS component name is recorded only while native MCAD models are in use.
            if (serverSettingsCache.UseNativeMCADModels)
            {
                // Native MCAD part
                pcbComponentType.DMSComponentName = exportTask.Component.GetLongStringProperty(serverSettingsCache.DMSComponentName);
            }

            // Only local and imported tasks qualify; enclosure tasks are local, so they qualify
            // too.
            if (serverSettingsCache.EnableComponentsRecognition)
            {
                if (exportTask.AsmCompononentKind == AssemblyComponentKind.localComponent || exportTask.AsmCompononentKind == AssemblyComponentKind.importedComponent)
                {
                    switch (serverSettingsCache.ComponentRecognitionType)
                    {
                        case ComponentRecognitionType.CompanyID:
                            pcbComponentType.CompanyComponentId = exportTask.Component.GetStringProperty(serverSettingsCache.CompanyComponentId);
                            break;
                        case ComponentRecognitionType.Proxy:
                            if (exportTask.Component.GetIsUses3dModelFromAdLibrary() == false)
                            {
                                pcbComponentType.CompanyComponentId = exportTask.Component.Instance.ComponentModel.ModelName;
                            }
                            else
                            {
                                pcbComponentType.CompanyComponentId = exportTask.Component.GetStringProperty(serverSettingsCache.CompanyComponentId);
                            }

                            break;
                        default:
                            this.errorHandlingService.LogWarning($"Unknown value of component recognition type, actual value - {serverSettingsCache.ComponentRecognitionType}");
                            break;
                    }
                }
            }

            var displayName = DocumentProperties.GetModelStringProperty(exportTask.Component, "MelnotroMCAD_ModelDisplayName");
            if (string.IsNullOrEmpty(displayName) && exportTask.Component.Instance != null)
            {
                displayName = exportTask.Component.Instance.ComponentModel.ModelName;
            }

            pcbComponentType.BodyShape.ModelData = new Board3dBodyModelData
            {
                ModelDisplayName = displayName,
                ModelIdOnServer = DocumentProperties.GetModelStringProperty(exportTask.Component, "MelnotroMCAD_ModelIDonServer"),
                ModelFileHash = exportTask.Component.GetLongStringProperty("MelnotroMCAD_HashData")
            };

            var creoComponentType = new CreoComponentType
            {
                Model = exportTask.Component.Instance?.ComponentModel,
                PcbComponentType = pcbComponentType
            };

            // Dictionary.Add throws on a duplicate key; ExportComponent calls this only after
            // TryGetValue misses, so each id is added once.
            this.componentTypesByIds.Add(componentTypeId, creoComponentType);

            return creoComponentType;
        }

        /// <summary>
        /// Pairs the Creo model with the board type built from it; ExportMissing3dModels and
        /// ComponentModelsIndex read the model.
        /// </summary>
        private class CreoComponentType
        {
            public ProModel Model { get; set; }

            public BoardComponentType PcbComponentType { get; set; }
        }

        /// <summary>
        /// One unit of export work: the proxy, how it was classified, and the enclosure body, set
        /// for enclosure tasks only.
        /// </summary>
        private class AssemblyComponentExportTask
        {
            public ICreoComponentProxy Component { get; set; }
            public AssemblyComponentKind AsmCompononentKind { get; set; }
            public EnclosureBody EnclosureBody { get; set; }
        }

        /// <summary>
        /// Turns the "MelnotroMCAD_ComponentVariant" value of each imported task into
        /// single-variation variants, one per '@'-separated entry, with '#' between fields. The
        /// first field gives both kind and type id, the last the variant name. For designator "R1",
        /// "Fitted_in_Variant#V1@ABC#V2" gives "V1" with a Fitted variation whose type id is
        /// "Fitted_in_Variant", and "V2" with an Alternate variation whose type id is "ABC".
        /// Variants with the same name stay separate entries.
        /// </summary>
        private List<BoardVariant> CollectBoardVariants(IEnumerable<AssemblyComponentExportTask> components)
        {
            List<BoardVariant> variants = new List<BoardVariant>();
            // Any text other than the two markers counts as Alternate, and that same text is used
            // as the replacement type id.
            Func<string, ComponentVariation.Kind> converter = str =>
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

            foreach (var creoComponent in components)
            {
                if (creoComponent.AsmCompononentKind != AssemblyComponentKind.importedComponent)
                {
                    continue;
                }

                var altData = DocumentProperties.GetLongStringProperty(creoComponent.Component, "MelnotroMCAD_ComponentVariant");
                if (string.IsNullOrEmpty(altData))
                {
                    continue;
                }

                // Read from the stored property, which ExportComponent writes for components it
                // processed that lacked one.
                var designator = DocumentProperties.GetStringProperty(creoComponent.Component, "MelnotroMCAD_Component");
                var entries = altData.Split('@');
                foreach (var entry in entries)
                {
                    // An entry without '#' has one field, which becomes both type id and variant
                    // name; an empty entry, such as from a trailing '@', gives an Alternate
                    // variation with empty id and name.
                    var vals = entry.Split('#');
                    var variation = new ComponentVariation
                    {
                        Designator = designator,
                        VariantKind = converter(vals.First()),
                        ComponentTypeId = vals.First(),
                        Location = default(BoardPoint),
                        Rotation = 0
                    };

                    var variant = new BoardVariant
                    {
                        Name = vals.Last(),
                        Variations = new List<ComponentVariation>()
                        {
                            variation
                        }
                    };

                    variants.Add(variant);
                }
            }

            return variants;
        }
    }
}
