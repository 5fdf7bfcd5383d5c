/*
 * Applies component changes from a board design to the rigid-region parts of an NX assembly.
 * ApplyComponentChangesToRigidRegions keeps only component-related changes. For each rigid region
 * it removes tagged children with no loaded prototype, then sends every change to an add, remove,
 * placement, lock, appearance or region handler, filtered to components whose region name matches.
 * An addition either places a physical NX component or, for hidden types, records a serialized
 * placeholder in the region's component storage. A physical component reuses an existing part, or
 * a new part is created by importing the 3D model, with an extruded outline as fallback.
 * Appearance and region changes run as a removal followed by an addition, and one lazy
 * server-settings cache is shared by all regions in a call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Globalization;
using System.IO;
using System.Linq;
using Melnotro.Designer.Mcad.NXAddIn.Design;
using Melnotro.Designer.Mcad.NXAddIn.Design.Serialization;
using Melnotro.Designer.Mcad.NXAddIn.Enumerations;
using Melnotro.Designer.Mcad.NXAddIn.HostApplication;
using Melnotro.Designer.Mcad.NXAddIn.Mapping;
using Melnotro.Designer.Mcad.NXAddIn.NXStorage;
using Melnotro.Designer.Mcad.NXAddIn.Proxies;
using Melnotro.Designer.Mcad.NXAddIn.Tools;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Analitycs;
using Melnotro.Designer.Mechatronic.Contracts.Design.Board;
using Melnotro.Designer.Mechatronic.Contracts.Design.Changes;
using Melnotro.Designer.Mechatronic.Contracts.Settings.Caching;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using Melnotro.Designer.Mechatronic.Core.Utils;
using Melnotro.Designer.Mechatronic.Plugin.Common;
using Melnotro.Designer.Mechatronic.Plugin.Common.Properties;
using LinearAlgebra.Matricies;
using NXOpen;
using NXOpen.Assemblies;
using NXOpen.GeometricUtilities;

using DesignChangeType = Melnotro.Designer.Mechatronic.Contracts.DataChangeType;

namespace Melnotro.Designer.Mcad.NXAddIn.NXCollaboration
{
    /// <summary>
    /// Exported component that applies component changes of the board design to the NX assembly.
    /// </summary>
    [Export]
    public class ComponentAppender
    {
        /// <summary>
        /// Injected services, read-only for the appender's lifetime. settingsService and
        /// measurementUnitsService decide whether a component type is hidden, and
        /// measurementUnitsService also converts fallback heights into NX units.
        /// </summary>
        private readonly ISettingsService settingsService;
        private readonly IMeasurementUnitsService measurementUnitsService;
        private readonly IErrorHandlingService errorHandlingService;
        private readonly IBoardGeometryService boardGeometryService;
        private readonly IServerSettingsService serverSettingsService;
        private readonly IServerConnectionService serverConnectionService;
        /// <summary>
        /// transformService converts board transforms into NX coordinates; hostingService gives
        /// access to the NX session's display and work parts.
        /// </summary>
        private readonly TransformService transformService;
        private readonly HostingService hostingService;
        /// <summary>
        /// shapeConverter draws a board outline into a sketch when a fallback solid has to be
        /// built.
        /// </summary>
        private readonly MelnotroToNXShapeConverter shapeConverter;
        private readonly IAnalyticsService analyticsService;
        private readonly LocalPartFactory newFileFactory;

        /// <summary>
        /// Called by MEF to build the exported instance; each dependency is stored as given.
        /// </summary>
        [ImportingConstructor]
        public ComponentAppender(ISettingsService settingsService, IMeasurementUnitsService measurementUnitsService, 
            IErrorHandlingService errorHandlingService, IBoardGeometryService boardGeometryService,
            IServerSettingsService serverSettingsService, IServerConnectionService serverConnectionService, TransformService transformService, 
            HostingService hostingService, MelnotroToNXShapeConverter shapeConverter, IAnalyticsService analyticsService, 
            LocalPartFactory newFileFactory)
        {
            this.settingsService = settingsService;
            this.measurementUnitsService = measurementUnitsService;
            this.errorHandlingService = errorHandlingService;
            this.boardGeometryService = boardGeometryService;
            this.serverSettingsService = serverSettingsService;
            this.serverConnectionService = serverConnectionService;
            this.transformService = transformService;
            this.hostingService = hostingService;
            this.shapeConverter = shapeConverter;
            this.analyticsService = analyticsService;
            this.newFileFactory = newFileFactory;
        }

        /// <summary>
        /// Applies every component, component type and 3D body model change to each rigid region of
        /// the assembly. Each change is offered to every region. The per-region filter makes the
        /// add, placement, lock, appearance and region handlers act only on components whose
        /// BoardRegionName equals that region's name. Removal instead looks designators up in the
        /// region's own assembly and skips those not found there.
        /// </summary>
        public void ApplyComponentChangesToRigidRegions(
            ProjectData projectData,
            IDesignData boardData,
            AssemblyProxy assemblyProxy,
            IList<DesignChangeItem> changes,
            ModelAttributesMapping attributesMapping)
        {
            // Only these three object types reach the handlers; a change of any other object type
            // is dropped here rather than logged as unsupported.
            var componentChanges = changes.Where(x => x.ObjectType == DataChangeObjectType.Component
                                                      || x.ObjectType == DataChangeObjectType.ComponentType
                                                      || x.ObjectType == DataChangeObjectType.Component3dBodyModel).ToList();
            // Returning early avoids switching the displayed part and building the settings cache
            // when nothing applies.
            if (!componentChanges.Any())
            {
                return;
            }

            var regions = assemblyProxy.GetRegions().ToArray();
            // Created once per call and passed to every handler, so server settings are fetched
            // lazily and shared by all regions and changes.
            var serverSettingsCache = new ServerSettingsLazyCache(serverSettingsService, serverConnectionService, errorHandlingService, false);

            // Regions of any other proxy type are skipped.
            foreach (var region in regions.OfType<RigidRegionProxy>())
            {
                var regionName = region.RegionName;
                // Makes the region part the displayed part before its components are edited.
                hostingService.McadSession.Parts.SetDisplay(region.Part, false, false, out _);

                // Holds the region's serialized (non-physical) components; handlers add, update
                // and remove entries in it by designator.
                var storage = new SerializedNxComponentStorage(region.Component, errorHandlingService);

                // The root component of the region part's assembly is wrapped to get the assembly
                // part and board component that every handler below works on.
                var rootRigidRegion = new RigidRegionProxy(region.Part.ComponentAssembly.RootComponent);
                // Runs once per region, before any change is applied to it.
                EraseZombieComponents(rootRigidRegion.Part);
                // regionName is a fresh local on each iteration, so each lambda checks its own
                // region; a component on region "Flex1" passes only the filter built for the
                // region named "Flex1".
                Func<BoardComponent, bool> filter = component => component.BoardRegionName == regionName;

                var asmPart = rootRigidRegion.Part;
                var board = rootRigidRegion.BoardComponent;

                foreach (var change in componentChanges)
                {
                    DataChangeType changeType = change.ChangeType;
                    // Layer and designator changes are accepted without action; any other unlisted
                    // type is only logged, and processing continues with the next change.
                    switch (changeType)
                    {
                        case DesignChangeType.AddComponent:
                            ApplyComponentAdditionChange(projectData, boardData, change, filter, asmPart, board, serverSettingsCache, storage, attributesMapping);
                            break;
                        case DesignChangeType.RemoveComponent:
                            ApplyComponentRemovalChange(change, asmPart, board, storage);
                            break;
                        case DesignChangeType.PlacementChange:
                            ApplyComponentPlacementChange(projectData, boardData, change, filter, asmPart, board, storage);
                            break;
                        case DesignChangeType.LockStateChange:
                            ApplyComponentLockedStateChange(projectData, boardData, change, filter, asmPart, board, storage);
                            break;
                        case DesignChangeType.ChangeComponentAppearance:
                            ApplyComponentAppearanceChange(projectData, change, filter, boardData, asmPart, serverSettingsCache, storage, board, componentChanges, attributesMapping);
                            break;
                        case DesignChangeType.BoardRegionChange:
                            ApplComponentBoardRegionChange(projectData, change, filter, boardData, asmPart, serverSettingsCache, storage, board, attributesMapping);
                            break;
                        case DesignChangeType.LayerChange:
                            // do nothing
                            break;
                        case DesignChangeType.ChangeComponentDesignator:
                            // do nothing
                            break;
                        default:
                            errorHandlingService.LogError("Unsupported change type: " + change.ChangeType);
                            break;
                    }

                }

            }
        }

        /// <summary>
        /// Builds the list of components that one add change concerns. This is the changed board
        /// object if it is a component, otherwise every component of a newly added component type.
        /// Anything else gives an empty list, which makes the later call do nothing. The region
        /// filter then drops components of other regions before the shared addition routine places
        /// them.
        /// </summary>
        private void ApplyComponentAdditionChange(
                                                   ProjectData projectData,
                                                   IDesignData boardData,
            DesignChangeItem change,
            Func<BoardComponent, bool> filter,
            Part asmPart,
            Component board,
            ServerSettingsLazyCache serverSettingsCache,
            SerializedNxComponentStorage storage,
            ModelAttributesMapping attributesMapping)
        {
            var boardComponents = new List<BoardComponent>();

            if (change.BoardObject is BoardComponent boardComponent)
            {
                boardComponents.Add(boardComponent);
            }
            else if (change.NewObject is BoardComponentType newComponentType)
            {
                boardComponents.AddRange(newComponentType.Components);
            }

            if (filter != null)
            {
                boardComponents = boardComponents.Where(filter).ToList();
            }

            ApplyComponentAdditionChanges(
                projectData,
                boardData,
                boardComponents,
                asmPart,
                board,
                serverSettingsCache,
                storage,
                attributesMapping);
        }

        /// <summary>
        /// Fills a newly created component part from the model file and decides whether it counts
        /// as broken. A part already flagged with the fallback parameter "1" is reported broken
        /// regardless of the import result. Otherwise, after import, a part with no visible body
        /// gets an extruded outline solid and is flagged. A failed import of an unflagged part is
        /// therefore reported broken only when it left no visible body.
        /// </summary>
        private void ImportOrUseFallback(Part part, string sourceFilePath, BoardComponent boardComponent, out bool isBrokenModel)
        {
            isBrokenModel = part.GetParameter(
                                   "Melnotro_NX_CollaborationAttribSet",
                                   ParamsStorage.ComponentTypeParameterIsFallback,
                                   false)
                               == "1";

            Import(part, sourceFilePath, out var isParasolidFailed);
            if (isBrokenModel == false)
            {
                isBrokenModel = CheckComponentShapeReplaceFallback(part, boardComponent.ComponentType.BodyShape);
                if (isBrokenModel)
                {
                    part.SetParameter(
                        "Melnotro_NX_CollaborationAttribSet",
                        ParamsStorage.ComponentTypeParameterIsFallback,
                        "1");
                    return;
                }
            }
            else if (isParasolidFailed)
            {
                isBrokenModel = true;
            }
        }

        /// <summary>
        /// Imports the model file into the given part. The part is made both display and work part
        /// during the import, and the two parts saved first are restored afterwards. A failed
        /// commit is logged and reported through isParasolidFailed instead of being thrown, and the
        /// importer is destroyed either way.
        /// </summary>
        private void Import(Part part, string sourceFilePath, out bool isParasolidFailed)
        {
            var prevWork = hostingService.McadSession.Parts.Display;
            var display = hostingService.McadSession.Parts.Work;

            hostingService.McadSession.Parts.SetDisplay(part, false, true, out _);
            hostingService.McadSession.Parts.SetWork(part);

            var importer = part.ImportManager.CreateParasolidImporter();
            importer.FileName = sourceFilePath;
            isParasolidFailed = false;
            try
            {
                importer.Commit();
            }
            catch (Exception e)
            {
                isParasolidFailed = true;
                errorHandlingService.Logger.Error(e, string.Format(Properties.LocalizedStrings.MessageFailedToImportComponentFromParasolid0, part.FullPath));
            }
            finally
            {
                importer.Destroy();
            }

            hostingService.McadSession.Parts.SetDisplay(prevWork, false, false, out _);
            hostingService.McadSession.Parts.SetWork(display);
        }

        /// <summary>
        /// Removes direct children of the assembly root whose prototype is not a loaded Part (a
        /// null prototype included) and whose component-type parameter equals the Component tag
        /// that the addition routine writes. ToArray takes a snapshot first, so removing components
        /// does not alter the sequence being iterated. Children without that tag stay in place.
        /// </summary>
        public void EraseZombieComponents(Part assemblyPart)
        {
            var componentType = Tools.EnumConverter.EnumToString(CollaborationComponentType.Component);
            foreach (var component in assemblyPart.ComponentAssembly.RootComponent
                                                  .GetChildren()
                                                  .Where(c => c.Prototype is Part == false)
                                                  .Where(c => c.GetParameter(
                                                                  "Melnotro_NX_ComponentAttribSet",
                                                                  ParamsStorage.ComponentParameterType,
                                                                  false)
                                                              == componentType)
                                                  .ToArray())
            {
                assemblyPart.ComponentAssembly.RemoveComponent(component);
            }
        }

        /// <summary>
        /// Places each given board component into the assembly part and skips free 3D bodies
        /// entirely. For every other component it resolves an optional DMS model and computes the
        /// NX placement. It then creates a physical NX component, by reusing an available part or
        /// by creating, importing and saving a new one. Hidden component types instead get a
        /// serialized placeholder kept in the region storage. Designator, type, outline, region and
        /// lock data are then written onto the result. A failure for one component is logged and
        /// the loop continues with the next.
        /// </summary>
        public void ApplyComponentAdditionChanges(
                                                   ProjectData projectData,
                                                   IDesignData boardData,
                                                   IEnumerable<BoardComponent> boardComponents,
                                                   Part asmPart,
                                                   Component board,
                                                   ServerSettingsLazyCache serverSettingsCache,
                                                   SerializedNxComponentStorage storage,
                                                   ModelAttributesMapping attributesMapping)
        {
            // Scoped logger for this batch, disposed when the batch ends; the debug messages below
            // go through it.
            using (var logger = new ScopesLogger(MechatronicAddIn.ErrorHandlingService))
            {
                var assemblyManager = AssemblyManager.GetInstance();

                var session = assemblyManager.GetSession();

                // Two DMS modes, read once per batch. The first makes the cached-part lookup and
                // new part creation go through the DMS; the second closes and reopens each newly
                // saved part before adding it.
                var tcUsedAdLocalLibraryComponents = ImportExportSettings.IsTeamcenterModeWithTeamcenterComponents;
                var tcUseCreatedLocalComponents = ImportExportSettings.IsTeamcenterModeWithLocalComponents;

                foreach (var boardComponent in boardComponents)
                {
                    if (!boardComponent.IsFree3DBody)
                    {
                        // Kept for UpdateComponentParameters, which stores the model's display
                        // name, part name, server id and file hash.
                        var modelData = boardComponent.ComponentType.BodyShape.ModelData;
                        // Hidden types never get a physical part: they skip the DMS lookup and
                        // become serialized placeholders further down.
                        var hideComponent = BoardComponentTypeUtils.IsComponentTypeToBeHidden(boardComponent.ComponentType, settingsService, measurementUnitsService);

                        var boardComponentType = boardComponent.ComponentType;
                        var teamcenterPartName = "";

                        bool useTeamcenterModel = false;
                        // A non-empty DMS path means the type should use a model from the data
                        // management system instead of importing its own model file.
                        var dmsModelPathName = BoardComponentTypeUtils.GetDmsModelPathName(boardComponentType, serverSettingsCache);
                        if (!hideComponent && !string.IsNullOrEmpty(dmsModelPathName))
                        {
                            logger.Debug("Trying to use the Teamcenter model from " + dmsModelPathName);
                            // In DMS mode the path is split at its last colon into folder and part
                            // name: "Lib/Passives:CAP_0603" gives folder "Lib/Passives" and part
                            // "CAP_0603". A path with no colon, or one ending in a colon such as
                            // "Lib:", is looked up as a part identifier instead. The result is
                            // tested with IsNullOrEmpty below.
                            if (ImportExportSettings.IsTeamCenterMode)
                            {
                                //Get the last index of the character ':'
                                var index = dmsModelPathName.LastIndexOf(':');

                                //Check if : is in the model path
                                if (index != -1 && index < dmsModelPathName.Length - 1)
                                {
                                    //Find in teamcenter by folder and part name
                                    teamcenterPartName = TeamCenterFileExtensions.FindPartInFolderAndReturnDbPath(dmsModelPathName.Substring(0, index), dmsModelPathName.Substring(index + 1));
                                }
                                else
                                {
                                    //Try to look by part identifier
                                    logger.Debug("Getting teamcenter model by part identifier");
                                    //Get the part
                                    teamcenterPartName = TeamCenterFileExtensions.FindPartByPartIdentifierAndReturnDbPath(dmsModelPathName);
                                }

                                // With the ignore option set, a component whose DMS model is not
                                // found is not placed at all. The warning lists the designators of
                                // the whole batch, and continue moves on to the next component.
                                if (attributesMapping.IgnoreComponentsWithoutDmsModels && string.IsNullOrEmpty(teamcenterPartName))
                                {
                                    //Populate a list of the components that won't be inserted
                                    errorHandlingService.LogWarning("The placement of components from the MCAD’s data management system is ON, but the following components are not found in that system and haven’t placed to the PCB:" + string.Join(",", boardComponents.Select(c => c.Designator)) + " of type " + boardComponent.ComponentType.InternalId + ". Expected DMS model is " + dmsModelPathName + ".");
                                    continue;
                                }
                            }
                            else
                            {
                                // Outside DMS mode the path is ignored, teamcenterPartName stays
                                // empty, and the warning below is logged.
                                logger.Debug("Model from teamcenter cannot be used if teamcenter is not used");
                            }

                            // useTeamcenterModel is set only when a DMS part was found. It
                            // switches the placement to the inner body transform and replaces the
                            // full parameter set with just the type id and the DMS name.
                            if (string.IsNullOrEmpty(teamcenterPartName))
                            {
                                errorHandlingService.LogWarning("Model for components of type " + boardComponentType.Id + " cannot be obtained from Teamcenter");
                            }
                            else
                            {
                                useTeamcenterModel = true;
                            }
                        }

                        //Avoid the creation of the component in nx if the option ignore components without dms models is set
                        if (ImportExportSettings.IsTeamCenterMode && attributesMapping.IgnoreComponentsWithoutDmsModels && !hideComponent && string.IsNullOrEmpty(dmsModelPathName))
                        {
                            //Populate a list of the components that won't be inserted
                            errorHandlingService.LogWarning("The placement of components from the MCAD’s data management system is ON, but the following components are not found in that system and haven’t placed to the PCB:" + string.Join(",", boardComponents.Select(c => c.Designator)) + " of type " + boardComponent.ComponentType.InternalId + ".");
                        }
                        else
                        {
                            // Reached unless DMS mode and the ignore option are on while a visible
                            // component's type has no DMS path at all; that case only logs a
                            // warning and places nothing. The Z range comes from the component's
                            // own board region, so components in different regions sit at their
                            // region's height.
                            var boardZRange = boardData.GetBoardRegionZRange(boardComponent.BoardRegionName);
                            
                            logger.Debug(boardComponent.GetPlacementInfoString());
                            // The inner body transform is used when the geometry service asks for
                            // it or when a DMS model is placed; otherwise the component transform
                            // is used. Both are then converted from PCB to NX coordinates and into
                            // an NX coordinate system for insertion.
                            var transform = (boardGeometryService.IsUseInnerBodyTransformationForBoardComponent(boardComponent) || useTeamcenterModel)
                                ? boardComponent.GetInnerBodyTransformationOnBoard(boardZRange, errorHandlingService)
                                : boardComponent.GetComponentTransformationOnBoard(boardZRange);

                            transform = transformService.TranslationPcbToNX(transform);
                            var nxCoordinateSystem = transformService.ConvertDoubleMatrixToNXCoordSystem(transform);

                            // model3dFilePath is the import source. The part file is named after
                            // the generated model name with illegal path characters removed, so a
                            // name "C0603" in folder F gives Path.Combine(F, "C0603.prt").
                            var model3dFilePath = boardComponent.ComponentType.BodyShape.ModelData.ModelFilePath;
                            var modelName = boardComponent.ComponentType.GenerateMcadModelName(
                                serverSettingsCache,
                                errorHandlingService);
                            modelName = modelName.RemoveIllegalPathChars();

                            var assemblyFolder = ImportExportSettings.GetImportedComponentPartsFolderPath(asmPart);
                            var partFilePath = Path.Combine(assemblyFolder, modelName + ".prt");
                            // asmPart is made the work part before any component is added to it,
                            // if another part currently holds that role.
                            if (session.Parts.Work != asmPart)
                            {
                                session.Parts.SetWork(asmPart);
                            }

                            // newComponent ends up as a physical proxy or a serialized
                            // placeholder; isBrokenModel can only be set on the path that creates
                            // and imports a new part.
                            INxComponentProxy newComponent = null;
                            bool isBrokenModel = false;

                            try
                            {
                                if (!hideComponent)
                                {
                                    // A DMS part found above takes priority. Otherwise, in
                                    // DMS-component mode, the model name is looked up in the
                                    // assembly folder; in local mode there is no primary file.
                                    var primaryComponentFile = teamcenterPartName;

                                    if (string.IsNullOrEmpty(primaryComponentFile))
                                    {
                                        primaryComponentFile = tcUsedAdLocalLibraryComponents ? TeamCenterFileExtensions.FindPartInFolderAndReturnDbPath(assemblyFolder, modelName) : null;
                                    }

                                    // Cached component?
                                    var isCached = tcUsedAdLocalLibraryComponents
                                        ? !string.IsNullOrEmpty(primaryComponentFile)
                                        : hostingService.GetOrLoadPart(partFilePath) != null;

                                    // In DMS-component mode a part counts as available when a
                                    // primary file was found; otherwise it does when the hosting
                                    // service returns or loads a part for partFilePath. Outside
                                    // DMS mode, an available part whose file does not exist at
                                    // partFilePath is only logged at debug level and is still
                                    // reused.
                                    if (isCached && !ImportExportSettings.IsTeamCenterMode && System.IO.File.Exists(partFilePath) == false)
                                    {
                                        errorHandlingService.Logger.Debug(
                                            $"Part {modelName} was found in session but was not saved at expected location: {partFilePath}.");
                                    }

                                    if (isCached)
                                    {
                                        NXObject componentObject = null;
                                        // FindPart is tried before Open, so the load status
                                        // exists, and is disposed, only when Open runs.
                                        if (tcUsedAdLocalLibraryComponents)
                                        {
                                            // Ensure that we use an instance of the already unique part in the session having this file path
                                            PartLoadStatus loadStatus = null;
                                            var part = TeamCenterPartsExtension.FindPart(primaryComponentFile) ??
                                                session.Parts.Open(primaryComponentFile, out loadStatus);
                                            loadStatus?.Dispose();
                                            componentObject = TeamCenterPartsExtension.AddNewComponentToAssembly(asmPart, part, nxCoordinateSystem);
                                        }
                                        else
                                        {
                                            // Local mode adds an instance of the part file
                                            // directly at the computed coordinate system.
                                            componentObject = AssemblyManager.AddComponent(asmPart, partFilePath, nxCoordinateSystem);
                                        }

                                        // A null result is reported as an error.
                                        if (componentObject == null)
                                        {
                                            errorHandlingService.LogError(Properties.LocalizedStrings.MessageCannotAddComponentPartToAssembly);
                                        }

                                        newComponent = new SimpleNxComponentProxy(componentObject as Component);
                                    }
                                    else
                                    {
                                        // No reusable part exists, so a new part is created,
                                        // through the DMS or as a local file at partFilePath. It
                                        // is filled by import or fallback, saved, and then added
                                        // as a component.
                                        var componentPart = tcUsedAdLocalLibraryComponents ?
                                            TeamCenterPartsExtension.CreatePart(assemblyFolder, modelName, ModelType.ComponentPart, attributesMapping, boardComponent.ComponentType) :
                                            MixedMode.Execute(() => assemblyManager.CreateNewPart(partFilePath), true);

                                        ImportOrUseFallback(componentPart, model3dFilePath, boardComponent, out isBrokenModel);

                                        // Save component file as *.prt
                                        MixedMode.Execute(() => componentPart.Save(BasePart.SaveComponents.False, BasePart.CloseAfterSave.False), false);

                                        // In DMS-with-local-components mode the saved part is
                                        // closed with its whole tree and reopened from
                                        // partFilePath before it is added to the assembly.
                                        if (tcUseCreatedLocalComponents)
                                        {
                                            //Become this part as pinned non local part for transfer data
                                            MixedMode.Execute(() =>
                                                componentPart.Close(
                                                    BasePart.CloseWholeTree.True,
                                                    BasePart.CloseModified.CloseModified,
                                                    null), false);
                                            // Open saved file
                                            hostingService.McadSession.Parts.Open(partFilePath, out var _);
                                        }

                                        var rootComponent = tcUsedAdLocalLibraryComponents ?
                                            TeamCenterPartsExtension.AddNewComponentToAssembly(asmPart, componentPart, nxCoordinateSystem) as Component :
                                            AssemblyManager.AddComponent(asmPart, partFilePath, nxCoordinateSystem) as Component;

                                        if (rootComponent == null)
                                        {
                                            errorHandlingService.LogError(Properties.LocalizedStrings.MessageCannotCreateComponentPart);
                                        }

                                        newComponent = new SimpleNxComponentProxy(rootComponent);
                                    }
                                }
                                else
                                {
                                    // Hidden component types get no NX geometry: only the NX-space
                                    // transform is kept in a serialized placeholder, which goes
                                    // into the region storage at the end.
                                    var serializedNxComponent = new SerializedNxComponent
                                    {
                                        Transformation = transform
                                    };

                                    newComponent = serializedNxComponent;
                                }

                                // The work part is checked again before parameters and constraints
                                // are written, because the creation steps above open, close and
                                // switch parts.
                                if (assemblyManager.GetSession().Parts.Work != asmPart)
                                {
                                    assemblyManager.GetSession().Parts.SetWork(asmPart);
                                }

                                // The designator is the key that the placement, lock and removal
                                // handlers use to find this component again.
                                newComponent.Designator = boardComponent.Designator;
                                // Components with their own model get the Component type tag that
                                // EraseZombieComponents matches on; DMS-model components are left
                                // without it.
                                if (!useTeamcenterModel)
                                {
                                    var componentType = Tools.EnumConverter.EnumToString(CollaborationComponentType.Component);
                                    NXStorage.ComponentExtension.SetComponentParameter(
                                        newComponent,
                                        ParamsStorage.ComponentParameterType,
                                        componentType, true);
                                }

                                try
                                {
                                    // Outline points are stored as consecutive integer parameters,
                                    // X then Y, each keyed by ParamsStorage.BodyShape combined
                                    // with a running index that starts at 1. For points (10,20)
                                    // and (30,40), indices 1, 2, 3 and 4 receive 10, 20, 30 and
                                    // 40. An NXException here is only logged, and the component is
                                    // kept.
                                    int i = 0;
                                    var polygonPreviewPoints = boardGeometryService.GetShapeOutlinePoints(new[] { boardComponent.ComponentType.BodyShape.Shape });
                                    foreach (var boardPoint in polygonPreviewPoints)
                                    {
                                        newComponent.SetIntParameter(ParamsStorage.BodyShape + ++i, boardPoint.X, false);
                                        newComponent.SetIntParameter(ParamsStorage.BodyShape + ++i, boardPoint.Y, false);
                                    }
                                }
                                catch (NXException e)
                                {
                                    errorHandlingService.Logger.Error(
                                        $"Cannot update preview extents for {partFilePath} due to {e.Message}", e);
                                }
                                
                                // A broken model is reported to analytics and as a warning tied to
                                // the designator, but the component stays in the assembly.
                                if (isBrokenModel)
                                {
                                    analyticsService.TrackEvent("CoDesigner.MCAD.Pull.BrokenModel");
                                    errorHandlingService.LogWarning(
                                        string.Format(LocalizedStrings.MessageModelWasNotProperlyImported, boardComponent.ComponentType.Id),
                                        objectDesignator: boardComponent.Designator);
                                }

                                // Components with their own model get the full type and model
                                // parameter set. DMS-model components receive only the type id and
                                // the DMS component-name parameter set to the DMS path.
                                if (!useTeamcenterModel)
                                {
                                    if (!UpdateComponentParameters(newComponent,
                                            boardComponent.ComponentType,
                                            modelData,
                                            serverSettingsCache))
                                    {
                                        errorHandlingService.LogWarning(
                                            string.Format(Properties.LocalizedStrings.MessageFailedToUpdateComponentParameters0,
                                                partFilePath));
                                    }
                                }
                                else
                                {
                                    SetComponentTypeParameter(newComponent, boardComponentType.Id, false);
                                    NXStorage.ComponentExtension.SetComponentParameter(
                                        newComponent,
                                        serverSettingsCache.DMSComponentName,
                                        dmsModelPathName,
                                        false
                                        );
                                }

                                // The region name parameter is written for every added component,
                                // physical or placeholder.
                                NXStorage.ComponentExtension.SetComponentParameter(
                                    newComponent,
                                    "BoardRegion",
                                    boardComponent.BoardRegionName,
                                    false);

                                // The instance name comes from the assembly manager, which is
                                // given the designator together with the board and the storage.
                                newComponent.SetName(assemblyManager.GetVerifiedComponentName(
                                    asmPart,
                                    board,
                                    storage,
                                    boardComponent.Designator));

                                // A locked physical component gets a constraint through
                                // AddFixConstraint; a placeholder only carries the IsLocked flag.
                                if (boardComponent.IsLocked)
                                {
                                    if (newComponent.Instance != null)
                                    {
                                        assemblyManager.AddFixConstraint(newComponent.Instance, asmPart);
                                    }
                                    else
                                    {
                                        newComponent.IsLocked = true;
                                    }
                                }

                                if (!hideComponent)
                                {
                                    // This component was added to assembly from a file
                                    // so proxy in SerializedNxComponentStorage should not exist, since it will be doubled
                                }
                                else
                                {
                                    // This component was created in process of collaboration
                                    storage.AddOrUpdateSerializedComponent(newComponent);
                                }
                            }
                            catch (Exception e)
                            {
                                // Any failure for this component is logged with its intended part
                                // path, and the loop moves on.
                                errorHandlingService.LogError(
                                    string.Format(LocalizedStrings.Failed_add_component__0_,
                                        partFilePath), e);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Moves an already placed component to its new board position. The updated component is
        /// taken from NewObject, else looked up by Id, else by designator. The change is ignored
        /// when none is found, when it lies in another region, or when no assembly component
        /// carries the old designator. A physical instance is repositioned in NX, while a
        /// placeholder only has its stored transform replaced.
        /// </summary>
        public void ApplyComponentPlacementChange(
                                                   ProjectData project,
                                                   IDesignData boardData,
            DesignChangeItem change,
            Func<BoardComponent, bool> filter,
            Part assembly,
            Component boardComponent,
            SerializedNxComponentStorage storage)
        {
            using (var logger = new ScopesLogger(MechatronicAddIn.ErrorHandlingService))
            {
                var changedObject = change.BoardObject;
                if (!(changedObject is BoardComponent))
                {
                    return;
                }

                if (!(change.NewObject is BoardComponent newComponent))
                {
                    newComponent = boardData.GetComponentById(((BoardComponent)changedObject).Id);
                }

                if (newComponent == null)
                {
                    newComponent = boardData.GetBoardObjectByDesignator(changedObject.Designator) as BoardComponent;
                }

                if (newComponent == null)
                {
                    return;
                }

                if (filter != null && filter(newComponent) == false)
                {
                    return;
                }

                var proxy = AssemblyManager.GetInstance().GetAllComponents(assembly, boardComponent, storage, false)
                    .FirstOrDefault(c => c.Designator == changedObject.Designator);
                if (proxy == null)
                {
                    return;
                }

                //For some reason GetIsUses3dModelFromAdLibrary is inverted
                var use3dModelFromAdLibrary = proxy.GetIsUses3dModelFromAdLibrary() == false;
                // A raw model from the ECAD side means the incoming placement already includes the
                // inner body transform; a missing type, shape or model data counts as false.
                var includesBodyTransform = newComponent.ComponentType?.BodyShape?.ModelData?.IsEcadProvidesRaw3dModel ?? false;

                var placementDetails = $"Applying placement change for component {newComponent}. ";
                if (use3dModelFromAdLibrary)
                    placementDetails += "The component uses own 3D model, ";
                else
                    placementDetails += "The component uses AD 3D model, ";
                if (includesBodyTransform)
                    placementDetails += $"incoming placement includes inner body transform";
                else
                    placementDetails += $"incoming placement does not include inner body transform";

                logger.Debug(placementDetails);
                // The component's own region gives the Z range, the same as on addition, so
                // components in stacked regions keep their heights.
                var zRange = boardData.GetBoardRegionZRange(newComponent.BoardRegionName);

                // The inner body transform applies when the component uses its own model or the
                // raw model includes it; otherwise the plain component transform is used.
                var transform = (use3dModelFromAdLibrary || includesBodyTransform)
                    ? newComponent.GetInnerBodyTransformationOnBoard(zRange, errorHandlingService)
                    : newComponent.GetComponentTransformationOnBoard(zRange);
                transform = transformService.TranslationPcbToNX(transform);

                if (proxy.Instance != null)
                {
                    TransformationUtils.ApplyPositionToPhysicalComponent(proxy.Instance, transform, transformService, hostingService);
                }
                else
                {
                    proxy.Transformation = transform;
                }
            }
        }

        /// <summary>
        /// Removes the components named by a change. Designators come from the board object if
        /// present, else from ObjectDesignator, else from AssociatedComponentDesignator split on
        /// ';' and spaces, so "R1; R2 C3" gives R1, R2 and C3. Each match is removed from the
        /// assembly if physical, or from the serialized storage otherwise, and unknown designators
        /// are skipped.
        /// </summary>
        private void ApplyComponentRemovalChange(DesignChangeItem change, Part assembly, Component boardComponent, SerializedNxComponentStorage storage)
        {
            var assemblyManager = AssemblyManager.GetInstance();

            // The component list is read once before the loop, and each designator takes only the
            // first matching component.
            var components = assemblyManager.GetAllComponents(assembly, boardComponent, storage, false);
            var designators = new List<string>();
            if (change.BoardObject != null)
            {
                designators.Add(change.BoardObject.Designator);
            }
            else if (!string.IsNullOrEmpty(change.ObjectDesignator))
            {
                designators.Add(change.ObjectDesignator);
            }
            else
            {
                designators.AddRange(change.AssociatedComponentDesignator.Split(new[] { ';', ' ' }, StringSplitOptions.RemoveEmptyEntries));
            }

            foreach (var designator in designators)
            {
                var removedComponent = components.FirstOrDefault(c => c.Designator == designator);
                if (removedComponent == null)
                {
                    continue;
                }

                if (removedComponent.Instance != null)
                {
                    assembly.ComponentAssembly.RemoveComponent(removedComponent.Instance);
                }
                else
                {
                    storage.RemoveSerializedComponentFromStorage(removedComponent.Designator);
                }
            }
        }

        /// <summary>
        /// Syncs the locked state of one component, resolving the updated component and the
        /// assembly proxy in the same order as the placement handler.
        /// </summary>
        private void ApplyComponentLockedStateChange(
                                                      ProjectData project,
                                                      IDesignData boardData,
            DesignChangeItem change,
            Func<BoardComponent, bool> filter,
            Part asmPart,
            Component boardComponent,
            SerializedNxComponentStorage storage)
        {
            var changedObject = change.BoardObject;
            if (!(changedObject is BoardComponent))
            {
                return;
            }

            var assemblyManager = AssemblyManager.GetInstance();
            if (!(change.NewObject is BoardComponent newComponent))
            {
                newComponent = boardData.GetComponentById(((BoardComponent)changedObject).Id);
            }

            if (newComponent == null)
            {
                newComponent = boardData.GetBoardObjectByDesignator(changedObject.Designator) as BoardComponent;
            }

            if (newComponent == null)
            {
                return;
            }

            if (filter != null && filter(newComponent) == false)
            {
                return;
            }

            var proxy = assemblyManager.GetAllComponents(asmPart, boardComponent, storage, false).FirstOrDefault(c => c.Designator == changedObject.Designator);
            if (proxy == null)
            {
                return;
            }

            // Locking a physical instance that already has any constraint adds nothing, so no
            // second constraint is created; unlocking calls DeleteFixConstraint.
            if (proxy.Instance != null)
            {
                if (newComponent.IsLocked
                    && proxy.Instance.GetConstraints().Any())
                {
                    // do not re-lock if locking was done from NX side
                    return;
                }

                if (newComponent.IsLocked)
                {
                    assemblyManager.AddFixConstraint(proxy.Instance, asmPart);
                }
                else
                {
                    assemblyManager.DeleteFixConstraint(proxy.Instance, asmPart);
                }
            }
            else
            {
                // Placeholders carry only the flag.
                proxy.IsLocked = newComponent.IsLocked;
            }
        }

        /// <summary>
        /// Handles a component moving between board regions as a removal in the old region and an
        /// addition in the new one. The method runs once per region: it removes the old component
        /// when it belongs here and adds the new one when it belongs here. A move from "A" to "B"
        /// is removed during region A's pass and added during region B's pass. With a null filter
        /// nothing happens.
        /// </summary>
        private void ApplComponentBoardRegionChange(
            ProjectData projectData,
            DesignChangeItem changeItem,
            Func<BoardComponent, bool> filter,
            IDesignData boardData, 
            Part asmPart, 
            ServerSettingsLazyCache serverSettingsCache, 
            SerializedNxComponentStorage storage, 
            Component boardComponent,
            ModelAttributesMapping attributesMapping)
        {
            var oldComponent = changeItem.BoardObject as BoardComponent;
            if (filter != null && filter(oldComponent))
            {
                // A removal change is built from the old component, so the removal handler finds
                // it by its old designator.
                var updatedChange = new DesignChangeItem
                {
                    ComponentId = oldComponent.ComponentType.Id,
                    ObjectDesignator = oldComponent.Designator,
                    BoardObject = oldComponent,
                    ChangeType = DesignChangeType.RemoveComponent
                };
                ApplyComponentRemovalChange(updatedChange, asmPart, boardComponent, storage);
            }

            var newComponent = changeItem.NewObject as BoardComponent;
            if (filter != null && filter(newComponent))
            {
                ApplyComponentAdditionChanges(projectData, boardData, new[] { newComponent }, asmPart, boardComponent,
                    serverSettingsCache, storage, attributesMapping);
            }
        }

        /// <summary>
        /// Re-creates a component with its new appearance. The change is first updated from all
        /// component changes of this call, then the existing instance is removed by designator. An
        /// addition then runs with the same change, filtered to this region.
        /// </summary>
        private void ApplyComponentAppearanceChange(
                                                     ProjectData projectData,
                                                     DesignChangeItem changeItem,
            Func<BoardComponent, bool> filter, 
            IDesignData boardData, 
            Part asmPart, 
            ServerSettingsLazyCache serverSettingsCache,
            SerializedNxComponentStorage storage, 
            Component boardComponent, 
            List<DesignChangeItem> boardObjectChangeItems,
            ModelAttributesMapping attributesMapping)
        {
            changeItem.UpdateAppearanceChange(boardObjectChangeItems);

            ApplyComponentRemovalChange(changeItem, asmPart, boardComponent, storage);
            ApplyComponentAdditionChange(projectData, boardData, changeItem, filter, asmPart, boardComponent,
                serverSettingsCache, storage, attributesMapping);
        }

        /// <summary>
        /// Gives a part with no visible body a fallback solid and returns true. It returns false
        /// for a null part or when any unblanked body exists. The solid is the component outline,
        /// sketched on the XY plane through the origin and extruded along +Z from 0 to the body
        /// height as a new body.
        /// </summary>
        private bool CheckComponentShapeReplaceFallback(Part part, Melnotro.Designer.Mechatronic.Contracts.ComponentBodyShape shape)
        {
            if (part == null)
                return false;

            if (part.Bodies.ToArray().Where(b => !b.IsBlanked).Any() == false)
            {
                Plane plane = part.Planes.CreatePlane(new Point3d(0, 0, 0), new Vector3d(0, 0, 1), SmartObject.UpdateOption.WithinModeling);

                // The temporary plane only anchors the sketch and is destroyed once the sketch
                // exists; the builder is destroyed right after its commit.
                SketchInPlaceBuilder sip_sb = part.Sketches.CreateSketchInPlaceBuilder2(null);
                sip_sb.PlaneReference = plane;
                Sketch sketch = (Sketch)sip_sb.Commit();
                sketch.Activate(Sketch.ViewReorient.False);
                sip_sb.Destroy();
                plane.DestroyPlane();

                // The height is converted from board coordinates to NX units. It is clamped to at least one mil
                // so that a zero or negative height still gives a solid. For example, a height of
                // 0 gives a 1-mil tall block.
                var height = Math.Max(Tools.Precision.OneMil, measurementUnitsService.ConvertToNXUnits(shape.Height, BoardUnitType.Coords));
                shapeConverter.CreateSketchFromShape(shape.Shape, ref sketch, false);
                FeatureUtils.CreateExtrude(sketch, new Tuple<double, double>(0.0, height), BooleanOperation.BooleanType.Create, new Body[1], FeatureOptions.BodyStyle.Solid, Sense.Forward, true);

                return true;
            }
            return false;
        }

        /// <summary>
        /// Overload for proxies: a placeholder with no NX instance, or an instance whose prototype
        /// is not a Part, gives false and leaves the part unchanged.
        /// </summary>
        private bool CheckComponentShapeReplaceFallback(INxComponentProxy comp, Melnotro.Designer.Mechatronic.Contracts.ComponentBodyShape shape)
        {
            if (comp.Instance == null)
                return false;

            var part = comp.Instance.Prototype as Part;
            return CheckComponentShapeReplaceFallback(part, shape);
        }

        /// <summary>
        ///     Sets parameters for newly added component
        /// </summary>
        /// <returns>
        ///     Returns true when parameters were updated; otherwise false
        /// </returns>
        private bool UpdateComponentParameters(
            INxComponentProxy component,
            BoardComponentType componentType,
            Board3dBodyModelData modelData,
            ServerSettingsLazyCache serverSettingsCache)
        {
            // key and value track the parameter being written, so the catch block can log which
            // step failed.
            string key = null;
            string value = null;

            try
            {
                // Old type properties are deleted before the current ones are written, so
                // properties absent from the new type do not remain; when Properties is null the
                // existing ones are left untouched.
                if (componentType.Properties != null)
                {
                    component.DeleteComponentTypeProperties();

                    foreach (var property in componentType.Properties)
                    {
                        key = property.Item1;
                        value = property.Item2;
                        component.SetComponentTypeProperty(property.Item1, property.Item2);
                    }
                }

                key = ParamsStorage.ComponentTypeParameterId;
                value = componentType.Id;
                component.SetComponentTypeParameter(ParamsStorage.ComponentTypeParameterId, componentType.Id);

                key = ParamsStorage.ComponentTypeParameterItemGuid;
                value = componentType.ItemGuid;
                component.SetComponentTypeParameter(ParamsStorage.ComponentTypeParameterItemGuid, componentType.ItemGuid);

                key = ParamsStorage.ComponentTypeParameterRevisionGuid;
                value = componentType.RevisionGuid;
                component.SetComponentTypeParameter(ParamsStorage.ComponentTypeParameterRevisionGuid, componentType.RevisionGuid);

                key = ParamsStorage.ComponentTypeParameterDisplayName;
                value = modelData.ModelDisplayName;
                component.SetComponentTypeParameter(ParamsStorage.ComponentTypeParameterDisplayName, modelData.ModelDisplayName);

                key = ParamsStorage.ComponentTypeParameterPartName;
                value = modelData.ModelPartName;
                component.SetComponentTypeParameter(ParamsStorage.ComponentTypeParameterPartName, modelData.ModelPartName);

                key = ParamsStorage.ComponentTypeParameterIdOnServer;
                value = modelData.ModelIdOnServer;
                component.SetComponentTypeParameter(ParamsStorage.ComponentTypeParameterIdOnServer, modelData.ModelIdOnServer);

                key = ParamsStorage.ComponentTypeParameterFileHash;
                value = modelData.ModelFileHash;
                component.SetComponentTypeParameter(ParamsStorage.ComponentTypeParameterFileHash, modelData.ModelFileHash);

                // The height is written with invariant culture, so 1.5 is stored as "1.5" on every
                // system locale, never "1,5".
                key = ParamsStorage.BodyShapeHeight;
                value = componentType.BodyShape.Height.ToString(CultureInfo.InvariantCulture);
                component.SetComponentTypeParameter(
                    ParamsStorage.BodyShapeHeight,
                    componentType.BodyShape.Height.ToString(CultureInfo.InvariantCulture));

                // The company component id is written only when recognition is enabled, the type
                // has a CCID and a parameter name is configured. The recognition mode must also
                // use provided CAD models, or use default models while
                // GetIsUses3dModelFromAdLibrary returns true.
                if (serverSettingsCache.EnableComponentsRecognition &&
                    componentType.HasCCID &&
                    !string.IsNullOrEmpty(serverSettingsCache.CompanyComponentId))
                {
                    if (serverSettingsCache.ComponentRecognitionType == ComponentRecognitionType.UsingPropertyAndProvidedCADModels ||
                        (serverSettingsCache.ComponentRecognitionType == ComponentRecognitionType.UsingPropertyAndDefault3DModels &&
                            component.GetIsUses3dModelFromAdLibrary()))
                    {
                        key = serverSettingsCache.CompanyComponentId;
                        value = componentType.CompanyComponentId;

                        component.SetComponentParameter(serverSettingsCache.CompanyComponentId,
                            componentType.CompanyComponentId, true);
                    }
                }

                return true;
            }
            catch (Exception e)
            {
                // On failure the last attempted key and value go to the debug log. The error names
                // the component by its NX display name, or by designator for a placeholder, and
                // the false result makes the caller log a warning.
                errorHandlingService.Logger.Debug(key + ": " + value);
                var name = component.Designator;
                if (component.Instance != null)
                {
                    name = component.Instance.DisplayName;
                }

                errorHandlingService.Logger.Error(e,
                    string.Format(Properties.LocalizedStrings.MessageFailedToUpdateComponentParameters0, name));
            }

            return false;
        }

        /// <summary>
        /// Writes only the type id parameter, as used for DMS-model components; a failure is
        /// downgraded to a warning naming the component, so placement goes on.
        /// </summary>
        private void SetComponentTypeParameter(INxComponentProxy newComponent, string componentTypeId, bool setToModel = true)
        {
            try
            {
                newComponent.SetComponentParameter(ParamsStorage.ComponentTypeParameterId, componentTypeId, setToModel);
            }
            catch (Exception e)
            {
                var component = newComponent.Instance != null ? newComponent.Instance.DisplayName : newComponent.Designator;
                errorHandlingService.LogWarning(
                    "Failed to set parameter '" + ParamsStorage.ComponentTypeParameterId + "' for '" + component + "': " +
                    e.Message);
            }
        }
    }
}
