/*
 * Synchronises an external board design with Inventor assemblies in both directions: it pulls
 * design changes into an assembly and builds design data back out of one. A pull enters through
 * ApplyChangesToBoard or ApplyChangesToProject. Both reach ApplyChangesToBoardInternal, which
 * downloads missing models and lets BoardConstructor apply the board changes. It then applies
 * component changes, component-type shape changes and variant changes, and finally updates the
 * assembly and the copper layers. A read enters through GetDesignData or GetDesignDataForProject
 * and reaches GetDesignDataInternal, which uses BoardExporter to collect components, holes,
 * cutouts, areas and board data into one result. The storage field holds the board part's
 * serialized hidden-component storage, and every component helper reads it, so it must be set
 * before they run.
 */
using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Plugin.Common;
using Melnotro.Designer.Mechatronic.Contracts.Analitycs;
using Melnotro.Designer.Mechatronic.Contracts.Design.Board;
using Melnotro.Designer.Mechatronic.Contracts.Design.Changes;
using Melnotro.Designer.Mechatronic.Contracts.Issues;
using Melnotro.Designer.Mechatronic.Contracts.Properties;
using Melnotro.Designer.Mechatronic.Contracts.Settings.Caching;
using Melnotro.Designer.Mechatronic.Contracts.Composition;
using Melnotro.Designer.Mechatronic.Contracts.Sketches;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using Melnotro.Designer.Mechatronic.Core.Utils;
using Melnotro.Designer.Mechatronic.Design;
using Inventor;
using Melnotro.Designer.Mcad.InventorAddIn.Extensions;
using Melnotro.Designer.Mcad.InventorAddIn.InventorStorage;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Melnotro.Designer.Mcad.InventorAddIn.Design;
using Melnotro.Designer.Mcad.InventorAddIn.Design.Serialization;
using Melnotro.Designer.Mcad.InventorAddIn.Enumerations;
using Melnotro.Designer.Mcad.InventorAddIn.InventorCollaboration;
using Melnotro.Designer.Mcad.InventorAddIn.Properties;
using Melnotro.Designer.Mcad.InventorAddIn.Tools;
using BoardComponentTypeUtils = Melnotro.Designer.Mechatronic.Contracts.Utilities.BoardComponentTypeUtils;

namespace Melnotro.Designer.Mcad.InventorAddIn
{
    /// <summary>
    /// Exported through MEF as the IBoardDesignService part. Every [Import] field below is filled
    /// by the composition container after construction, so none of them may be used from a
    /// constructor.
    /// </summary>
    [Export(typeof(IBoardDesignService))]
    internal class BoardDesignService : IBoardDesignService
    {
        /// <summary>
        /// Static, so it is shared by every instance and is not reset anywhere in this class. It
        /// counts how many updated-components folder names GetUpdatedComponentsFilePath has handed
        /// out. Once it is above zero, RetrieveDestinationFilePathForUpdatedComponents sends every
        /// later shape update to a new numbered folder.
        /// </summary>
        private static int updateCounter;

        [Import]
        private HostingService hostingService;
        [Import]
        private IMeasurementUnitsService measurementUnitsService;
        [Import]
        private IComponentCompositionService compositionService;
        [Import]
        private IRepositoryService repositoryService;
        [Import]
        private IServerConnectionService serverConnectionService;
        [Import]
        private IErrorHandlingService errorHandlingService;
        [Import]
        private IBoardGeometryService boardGeometryService;
        [Import]
        private IDesignShapeService shapeService;
        [Import]
        private IDocumentService documentService;
        [Import]
        private ISettingsService settingsService;
        [Import]
        private IDesignChangesPolicy designChangesPolicy;
        [Import]
        private IAnalyticsService analyticsService;
        [Import]
        private ISketchSmartModificationService sketchSmartModificationService;

        /// <summary>
        /// Backing field for the lazy TransformService property. Several helpers read this field
        /// directly, so they only see a value after the property has been read once in the same
        /// flow. The pull path reads the property when it builds BoardConstructor, and the read
        /// path reads it when it builds BoardExporter.
        /// </summary>
        private TransformService transformService;

        /// <summary>
        /// Built on first access with the current host application. If hostingService or its
        /// application is null at that moment, a null application is passed in and kept for the
        /// life of this instance.
        /// </summary>
        private TransformService TransformService =>
            transformService ?? (transformService = new TransformService(hostingService?.McadApplication, measurementUnitsService));

        private ParasolidTranslator parasolidTranslator;

        /// <summary>
        /// Same lazy pattern as TransformService. The translator is created once and then reused
        /// for every import, both in ImportComponentType and in ApplyComponentShapeChange.
        /// </summary>
        private ParasolidTranslator ParasolidTranslator =>
            parasolidTranslator ?? (parasolidTranslator = new ParasolidTranslator(hostingService?.McadApplication));
        /// <summary>
        /// Set per operation. It is created from the board part before component changes, then
        /// saved and cleared in a finally block afterwards. GetDesignDataInternal replaces it on
        /// each read and leaves it set.
        /// </summary>
        private SerializedInventorComponentStorage storage;
        
        /// <summary>
        /// Picks the target assembly through GetTargetAssemblyDoc and runs the whole pull inside a
        /// ScopesLogger that is disposed when the using statement ends. The freshPull flag is
        /// passed through only so the rigid-flex warning can be raised.
        /// </summary>
        public void ApplyChangesToBoard(object configuration, IDesignData boardData,
                                        IList<DesignChangeItemsViewModel> changes,
                                        ServerSettingsLazyCache serverSettingsCache, bool isSubAssembly,
                                        UiProgressData progressData = null, bool freshPull = false)
        {
            using (new ScopesLogger(errorHandlingService, true))
                ApplyChangesToBoardInternal(GetTargetAssemblyDoc(), boardData, changes, serverSettingsCache, progressData, freshPull);
        }

        /// <summary>
        /// In multi-board mode only the active document is used, and the result is null if that
        /// document is not an assembly. Otherwise the project context's assembly is preferred over
        /// the active document. If neither is an assembly, a new assembly named "NewBoard" is
        /// created in the default projects folder, so this branch never returns null. The cast to
        /// object gives both ternary branches a common type.
        /// </summary>
        private AssemblyDocument GetTargetAssemblyDoc()
        {
            if (IsMultiBoard())
                return hostingService.McadApplication?.ActiveDocument as AssemblyDocument;

            return (documentService.ActiveProjectContext != null ? (object)documentService.ActiveProjectContext.ProjectAssembly : hostingService.McadApplication?.ActiveDocument) 
                   as AssemblyDocument ?? hostingService.CreateNewAssemblyDocument(hostingService.DefaultProjectsFolder, "NewBoard");
        }

        private bool IsMultiBoard()
        {
            // The property pattern matches only when a context exists and its IsMultiboard is
            // true, so a null context counts as single-board.
            return documentService.ActiveProjectContext is { IsMultiboard: true };
        }

        /// <summary>
        /// Resolves the project's assembly first through DocumentService, then by the project's
        /// ModelName. If both lookups fail, it returns quietly and applies nothing. The cast
        /// requires the imported IDocumentService to be the concrete DocumentService, or it throws
        /// InvalidCastException. freshPull keeps its default of false here, so the rigid-flex
        /// warning is never raised on this path.
        /// </summary>
        public void ApplyChangesToProject(ProjectData project, IDesignData boardData, IList<DesignChangeItemsViewModel> changes,
                                          ServerSettingsLazyCache serverSettingsCache, UiProgressData progressData = null)
        {
            using (new ScopesLogger(errorHandlingService, true))
            {
                var projectPath = project.ModelName;
                var projectAssembly = ((DocumentService)documentService).GetAssemblyByProject(project) ?? hostingService.GetAssemblyByName(projectPath);

                if (projectAssembly == null) return;

                ApplyChangesToBoardInternal(projectAssembly, boardData, changes, serverSettingsCache, progressData);
            }
        }

        /// <summary>
        /// Gives callers an empty sequence, never null.
        /// </summary>
        public IEnumerable<Board3dBodyModelData> Get3DModelsToUpload(IDesignData designData)
        {
            return Enumerable.Empty<Board3dBodyModelData>();
        }

        /// <summary>
        /// Reads from whatever assembly is active, and passes showErrors as false, so
        /// skipped-component warnings and other shown errors are suppressed. The result is null
        /// when no assembly is active.
        /// </summary>
        public IDesignData GetDesignData(DesignDataConfiguration configuration, ServerSettingsLazyCache serverSettingsCache, UiProgressData progressData = null)
        {
            var assemblyConfig = configuration.ApplicationSpecificConfiguration;
            var projectAssembly = hostingService.ActiveAssembly();

            return null == projectAssembly ? null : GetDesignDataInternal(projectAssembly, false, serverSettingsCache, progressData);
        }

        /// <summary>
        /// Uses the same two-step assembly lookup as ApplyChangesToProject, with showErrors set to
        /// true. The result is null when the project's assembly cannot be found.
        /// </summary>
        public IDesignData GetDesignDataForProject(ProjectData project, ServerSettingsLazyCache serverSettingsCache, bool forceModelsUpdate, UiProgressData progressData = null)
        {
            var projectPath = project.ModelName;
            var projectAssembly = ((DocumentService) documentService).GetAssemblyByProject(project) ?? hostingService.GetAssemblyByName(projectPath);

            return null == projectAssembly ? null : GetDesignDataInternal(projectAssembly, true, serverSettingsCache, progressData);
        }

        /// <summary>
        /// Validates the active assembly, not the passed design, which supplies only the file name
        /// for the issues. A missing assembly or a missing board occurrence adds an error and
        /// returns false. Otherwise it returns true, optionally after adding one notification that
        /// lists the named features of the board part.
        /// </summary>
        public bool IsDesignValid(object configuration, IDesignData design, List<IssueDescriptor> errors, List<IssueDescriptor> warnings, List<IssueDescriptor> notifications)
        {
            var doc = hostingService.ActiveAssembly();
            if (doc == null)
            {
                errors.Add(new IssueDescriptor(design.DesignFileName, BoardObjectType.Project, LogEntry.LogType.Load, LogEntry.Status.Error, "No active document"));
                return false;
            }

            var occurrence = doc.FindBoard();
            if (occurrence == null)
            {
                errors.Add(new IssueDescriptor(design.DesignFileName, BoardObjectType.Project, LogEntry.LogType.Load, LogEntry.Status.Error, "Board cannot be found"));
                return false;
            }

            // When the board's definition is not a part document, partDocument is null. The
            // null-conditional then skips the whole feature scan, and validation still succeeds.
            var partDocument = occurrence.Definition.Document as PartDocument;
            if (partDocument?.GetBoardOutlineFeature() != null)
            {
                // The list is filled from each feature collection in turn, so the names appear
                // grouped by feature kind in this fixed order, not in model-tree order.
                var unsupportedFeatures = new List<string>();
                unsupportedFeatures.AddRange(partDocument.ComponentDefinition.Features.AliasFreeformFeatures.Cast<AliasFreeformFeature>().Select(f => f.Name));
                unsupportedFeatures.AddRange(partDocument.ComponentDefinition.Features.BendPartFeatures.Cast<BendPartFeature>().Select(f => f.Name));
                unsupportedFeatures.AddRange(partDocument.ComponentDefinition.Features.BossFeatures.Cast<BossFeature>().Select(f => f.Name));
                unsupportedFeatures.AddRange(partDocument.ComponentDefinition.Features.BoundaryPatchFeatures.Cast<BoundaryPatchFeature>().Select(f => f.Name));
                unsupportedFeatures.AddRange(partDocument.ComponentDefinition.Features.ChamferFeatures.Cast<ChamferFeature>().Select(f => f.Name));
                unsupportedFeatures.AddRange(partDocument.ComponentDefinition.Features.CircularPatternFeatures.Cast<CircularPatternFeature>().Select(f => f.Name));
                unsupportedFeatures.AddRange(partDocument.ComponentDefinition.Features.ClientFeatures.Cast<ClientFeature>().Select(f => f.Name));
                unsupportedFeatures.AddRange(partDocument.ComponentDefinition.Features.CoilFeatures.Cast<CoilFeature>().Select(f => f.Name));
                unsupportedFeatures.AddRange(partDocument.ComponentDefinition.Features.CombineFeatures.Cast<CombineFeature>().Select(f => f.Name));
                unsupportedFeatures.AddRange(partDocument.ComponentDefinition.Features.CoreCavityFeatures.Cast<CoreCavityFeature>().Select(f => f.Name));
                unsupportedFeatures.AddRange(partDocument.ComponentDefinition.Features.DeleteFaceFeatures.Cast<DeleteFaceFeature>().Select(f => f.Name));
                unsupportedFeatures.AddRange(partDocument.ComponentDefinition.Features.DirectEditFeatures.Cast<DirectEditFeature>().Select(f => f.Name));
                unsupportedFeatures.AddRange(partDocument.ComponentDefinition.Features.EmbossFeatures.Cast<EmbossFeature>().Select(f => f.Name));
                unsupportedFeatures.AddRange(partDocument.ComponentDefinition.Features.ExtendFeatures.Cast<ExtendFeature>().Select(f => f.Name));
                unsupportedFeatures.AddRange(partDocument.ComponentDefinition.Features.FaceDraftFeatures.Cast<FaceDraftFeature>().Select(f => f.Name));
                unsupportedFeatures.AddRange(partDocument.ComponentDefinition.Features.FaceOffsetFeatures.Cast<FaceOffsetFeature>().Select(f => f.Name));
                unsupportedFeatures.AddRange(partDocument.ComponentDefinition.Features.FilletFeatures.Cast<FilletFeature>().Select(f => f.Name));
                unsupportedFeatures.AddRange(partDocument.ComponentDefinition.Features.FreeformFeatures.Cast<FreeformFeature>().Select(f => f.Name));
                unsupportedFeatures.AddRange(partDocument.ComponentDefinition.Features.GrillFeatures.Cast<GrillFeature>().Select(f => f.Name));
                unsupportedFeatures.AddRange(partDocument.ComponentDefinition.Features.KnitFeatures.Cast<KnitFeature>().Select(f => f.Name));
                unsupportedFeatures.AddRange(partDocument.ComponentDefinition.Features.LipFeatures.Cast<LipFeature>().Select(f => f.Name));
                unsupportedFeatures.AddRange(partDocument.ComponentDefinition.Features.LoftFeatures.Cast<LoftFeature>().Select(f => f.Name));
                unsupportedFeatures.AddRange(partDocument.ComponentDefinition.Features.MidSurfaceFeatures.Cast<MidSurfaceFeature>().Select(f => f.Name));
                unsupportedFeatures.AddRange(partDocument.ComponentDefinition.Features.MirrorFeatures.Cast<MirrorFeature>().Select(f => f.Name));
                unsupportedFeatures.AddRange(partDocument.ComponentDefinition.Features.MoveFaceFeatures.Cast<MoveFaceFeature>().Select(f => f.Name));
                unsupportedFeatures.AddRange(partDocument.ComponentDefinition.Features.MoveFeatures.Cast<MoveFeature>().Select(f => f.Name));
                unsupportedFeatures.AddRange(partDocument.ComponentDefinition.Features.RectangularPatternFeatures.Cast<RectangularPatternFeature>().Select(f => f.Name));
                unsupportedFeatures.AddRange(partDocument.ComponentDefinition.Features.ReferenceFeatures.Cast<ReferenceFeature>().Select(f => f.Name));
                unsupportedFeatures.AddRange(partDocument.ComponentDefinition.Features.ReplaceFaceFeatures.Cast<ReplaceFaceFeature>().Select(f => f.Name));
                unsupportedFeatures.AddRange(partDocument.ComponentDefinition.Features.RestFeatures.Cast<RestFeature>().Select(f => f.Name));
                unsupportedFeatures.AddRange(partDocument.ComponentDefinition.Features.RevolveFeatures.Cast<RevolveFeature>().Select(f => f.Name));
                unsupportedFeatures.AddRange(partDocument.ComponentDefinition.Features.RibFeatures.Cast<RibFeature>().Select(f => f.Name));
                unsupportedFeatures.AddRange(partDocument.ComponentDefinition.Features.RuledSurfaceFeatures.Cast<RuledSurfaceFeature>().Select(f => f.Name));
                unsupportedFeatures.AddRange(partDocument.ComponentDefinition.Features.RuleFilletFeatures.Cast<RuleFilletFeature>().Select(f => f.Name));
                unsupportedFeatures.AddRange(partDocument.ComponentDefinition.Features.SculptFeatures.Cast<SculptFeature>().Select(f => f.Name));
                unsupportedFeatures.AddRange(partDocument.ComponentDefinition.Features.ShellFeatures.Cast<ShellFeature>().Select(f => f.Name));
                unsupportedFeatures.AddRange(partDocument.ComponentDefinition.Features.SketchDrivenPatternFeatures.Cast<SketchDrivenPatternFeature>().Select(f => f.Name));
                unsupportedFeatures.AddRange(partDocument.ComponentDefinition.Features.SnapFitFeatures.Cast<SnapFitFeature>().Select(f => f.Name));
                unsupportedFeatures.AddRange(partDocument.ComponentDefinition.Features.SplitFeatures.Cast<SplitFeature>().Select(f => f.Name));
                unsupportedFeatures.AddRange(partDocument.ComponentDefinition.Features.SweepFeatures.Cast<SweepFeature>().Select(f => f.Name));
                unsupportedFeatures.AddRange(partDocument.ComponentDefinition.Features.ThickenFeatures.Cast<ThickenFeature>().Select(f => f.Name));
                unsupportedFeatures.AddRange(partDocument.ComponentDefinition.Features.ThreadFeatures.Cast<ThreadFeature>().Select(f => f.Name));
                unsupportedFeatures.AddRange(partDocument.ComponentDefinition.Features.TrimFeatures.Cast<TrimFeature>().Select(f => f.Name));
                // Aggregate throws on an empty sequence, and the Any check rules that out. For
                // example, features "Fillet1" and "Shell1" produce the line "Fillet1, Shell1"
                // after the header text.
                if (unsupportedFeatures.Any())
                    notifications.Add(new IssueDescriptor(design.DesignFileName, BoardObjectType.Project, LogEntry.LogType.Load, LogEntry.Status.Warning, "Warning: The following features in the board part are not supported and will not be sent to ECAD:" + Environment.NewLine + unsupportedFeatures.Aggregate((a, b) => a + ", " + b)));
            }
            // True even when the unsupported-feature notification was added, because that
            // notification is informational only.
            return true;
        }

        public bool SupportsApplication(HostingApplicationType applicationId)
        {
            return applicationId == HostingApplicationType.Inventor;
        }

        /// <summary>
        /// Candidates are models that have a local file path but no server id yet. Missing files
        /// and existing-but-empty files are each logged and left out, and the rest are pushed
        /// together with the current connection status. For example, of three candidates with one
        /// missing file and one empty file, two warnings are logged and one model is pushed.
        /// </summary>
        public void Upload3DModels(IDesignData designData, bool forceModelsUpdate)
        {
            var allModelsToUpload = designData.GetAll3dBodyModels().Where(m =>
                    string.IsNullOrEmpty(m.ModelIdOnServer) && !string.IsNullOrEmpty(m.ModelFilePath)).ToList();
            var wrongFilesInSavedModels = allModelsToUpload.Where(m => File.Exists(m.ModelFilePath) && m.ModelFilePath.IsEmptyFile()).ToList();
            var notFoundModels = allModelsToUpload.Where(m => !File.Exists(m.ModelFilePath)).ToList();
            foreach (var model in notFoundModels)
            {
                errorHandlingService.Logger.Warn($"Could not upload model with path '{model.ModelFilePath}' - file not found.");
            }
            foreach (var model in wrongFilesInSavedModels)
            {
                errorHandlingService.Logger.Warn($"Skip upload model with path '{model.ModelFilePath}' - file is empty.");
            }
            // Except compares the model objects themselves and also drops duplicates, so each
            // model is pushed at most once.
            var correctFilesInSavedModels = allModelsToUpload.Except(notFoundModels).Except(wrongFilesInSavedModels).ToList();
            repositoryService.Push3dBodyModels(
                serverConnectionService.CheckConnectionStatus(), correctFilesInSavedModels);
        }

        /// <summary>
        /// Performs the full pull in a fixed order. First it checks for a sketch edit session and
        /// leaves any in-place edit. Then it sets the cutouts, downloads models, rebuilds the
        /// board, and applies component, type and variant changes while change events are blocked.
        /// Last, it unblocks the events, updates the assembly, adds copper layers when allowed, and
        /// cleans up decals and the palette.
        /// </summary>
        private void ApplyChangesToBoardInternal(AssemblyDocument assembly, IDesignData boardData,
                                                 IList<DesignChangeItemsViewModel> changes,
                                                 ServerSettingsLazyCache serverSettingsCache,
                                                 UiProgressData progressData, bool freshPull = false)
        {
            using (new ScopesLogger(errorHandlingService))
            {
                var editObj = hostingService.McadApplication.ActiveEditObject;
                // An open sketch edit session would receive the edits, so the pull is refused
                // before anything in the assembly has been touched, and only a message box is
                // shown.
                if (hostingService.McadApplication.ActiveEditObject is PlanarSketch || hostingService.McadApplication.ActiveEditObject is Sketch3D)
                {
                    System.Windows.Forms.MessageBox.Show(
                        $"In-place sketch edit session is active in current assembly document!\nPlease end edit session and retry pull changes from ECAD side.",
                        PlatformStrings.PlatformName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Raised only on a fresh pull of multi-region data. Later incremental pulls of the
                // same board do not repeat it.
                if (freshPull && boardData.IsMultiRegion())
                {
                    errorHandlingService.LogWarning(LocalizedStrings.LimitedRigidFlexSupportWarning);
                }

                // Exiting to the top level makes the later edits act on the top assembly and not
                // on a sub-occurrence that is being edited in place.
                if (assembly.ComponentDefinition.ActiveOccurrence != null)
                    assembly.ComponentDefinition.ActiveOccurrence.ExitEdit(ExitTypeEnum.kExitToTop);

                // Close active command if any (handling UI commands only)
                if (hostingService.McadApplication.CommandManager.SelectionActive)
                    hostingService.McadApplication.CommandManager.StopActiveCommand();

                // The route-tool-path cutouts are logged and stored on the assembly before
                // BoardConstructor runs, so the board rebuild can see them.
                RouteToolPathUtils.DisplayRouteToolPathInfo(errorHandlingService, boardData);
                var cutouts = RouteToolPathUtils.GetRouteToolPathCutouts(boardData);

                assembly.SetRouteToolPathCutouts(cutouts);

                // Change events stay blocked while models are imported and board and component
                // changes are applied. The block is lifted only just before the final assembly
                // update. A finally block lifts it if an exception is thrown before that point.
                hostingService.BlockChangeEvent = true;
                // Declared outside the try block so that it can still be used after the finally,
                // for the copper update and for decal cleanup.
                BoardConstructor boardConstructor;
                try
                {

                progressData?.Update("Import Missing 3D Models", true, -1);

                StandardAddInServer.ErrorHandlingService.Logger.Info("Import folder path: " + ImportExportSettings.GetImportFolderPath(assembly));
                StandardAddInServer.ErrorHandlingService.Logger.Info("Export folder path: " + ImportExportSettings.GetExportFolderPath(assembly));
                StandardAddInServer.ErrorHandlingService.Logger.Info("Imported Component Parts folder path: " + ImportExportSettings.GetImportedComponentPartsFolderPath(assembly));
                StandardAddInServer.ErrorHandlingService.Logger.Info("Copper folder path: " + ImportExportSettings.GetCopperFolderPath(assembly));

                // Models must be on disk before the board and component changes run. Component
                // additions read ModelPartName and ModelFilePath from the model data that this
                // step refreshes.
                Update3dModels(boardData, changes, ImportExportSettings.GetDownloadedModelsFolderPath(assembly), ImportExportSettings.GetImportFolderPath(assembly));

                boardConstructor = new BoardConstructor(hostingService.McadApplication,
                    TransformService, measurementUnitsService, errorHandlingService, boardGeometryService, shapeService, sketchSmartModificationService);

                boardConstructor.ApplyBoardChanges(boardData, changes, assembly, progressData);

                errorHandlingService.Logger.Info($"Project variant is {boardData.DesignVariantName}");

                // Component work runs only when at least one component, component-type or
                // free-body item exists. The inner finally saves and clears storage even if a
                // change throws. The exception then still reaches the outer finally, which lifts
                // the event block.
                var componentChangesCount = ComponentChangesCount(changes);
                if (componentChangesCount > 0)
                {
                    try
                    {
                        var boardOccurrence = assembly.FindBoard();
                        var partDocument = boardOccurrence.Definition?.Document as PartDocument;
                        storage = new SerializedInventorComponentStorage(partDocument, errorHandlingService);
                        progressData?.StartNewProgress("Applying Component Changes...", componentChangesCount);
                        // Component changes run before the shape changes, so a shape replacement
                        // finds any components that were just added or renamed.
                        ApplyComponentChanges(boardData, changes, assembly, serverSettingsCache, progressData);
                        ApplyComponentTypeChanges(boardData, changes, assembly, serverSettingsCache, progressData);
                    }
                    finally
                    {
                        if (storage != null)
                        {
                            storage.Save();
                            storage = null;
                        }
                    }
                }
                // Runs whether or not component changes were counted, because variant items have
                // their own object types that ComponentChangesCount does not include.
                ProcessComponentVariants(changes, assembly, progressData);
                }
                finally
                {
                    hostingService.BlockChangeEvent = false;
                }
                // The update runs after the block is lifted, so that change events raised by the
                // update are not suppressed.
                assembly.Update();

                // Copper is applied only when the local setting is on and the server allows the
                // named feature. Vias follow their own setting inside the same call, and a second
                // assembly update takes in the new copper bodies.
                if (Settings.Default.EnableCopperCollaboration && serverConnectionService.IsFeatureAllowed("Melnotro_AFS_MCAD_AdvancedGeometry"))
                {
                    analyticsService.TrackEvent("CoDesigner.MCAD.Pull.CopperEnabled");
                    if (Settings.Default.EnableViasCollaboration)
                        analyticsService.TrackEvent("CoDesigner.MCAD.Pull.ViasEnabled");
                    boardConstructor.UpdateCopperLayers(boardData, changes, assembly, Settings.Default.EnableViasCollaboration, progressData);
                    assembly.Update();
                }

                // Decal cleanup and the palette restore run only on a pull that completes. An
                // exception earlier in the pull skips both.
                boardConstructor.DeleteTemporaryDecalImages();
                StandardAddInServer.RestoreCoDesignerPaletteAfterPullAsNeeded();
            }
        }

        /// <summary>
        /// Decides which variant's models to fetch, downloads the ones that are missing, and then
        /// points changed body shapes at the freshly downloaded files.
        /// </summary>
        private void Update3dModels(IDesignData boardData, IEnumerable<DesignChangeItemsViewModel> changes,
                                    string importedComponentsFolderPath, string targetProjectFolder)
        {
            using var logger = new ScopesLogger(errorHandlingService, false);

            var databaseChange =
                changes.SelectMany(vm => vm.Changes).FirstOrDefault(item => item.ChangeType == DataChangeType.DatabaseChange);
            // The first DatabaseChange item in the change set, if any, overrides the board's own
            // variant for both the id and the name. For example, an item with UniqueID "v2" makes
            // the download use "v2" even when the board reports another variant.
            var downloadVariantId = databaseChange?.UniqueID ?? boardData.DesignVariantId;
            var downloadVariantName = databaseChange?.VariantName ?? boardData.DesignVariantName;

            // The height threshold setting is read in mils and converted to board coordinates.
            // Models for the variant that fall below it are not requested.
            var minimalHeight =
                measurementUnitsService.UnitToCoord(BoardUnitType.Mils,
                    (double)Settings.Default.IgnoreComponentsSmallerThanHeight);
            var notAvailableModels = boardData
                .GetAll3dBodyModelsForVariantId(downloadVariantId, minimalHeight)
                .ToList();

            // Only the message depends on the variant id: an empty id is reported as the
            // no-variations case. The download call itself runs even when the list is empty.
            if (notAvailableModels.Count > 0)
                logger.Debug(!string.IsNullOrEmpty(downloadVariantId)
                    ? $"Downloading missing models for variant {downloadVariantName} with Id = {downloadVariantId}."
                    : "Downloading missing models for [No variations] variant.");

            repositoryService.DownloadMissing3dBodyModels(serverConnectionService.CheckConnectionStatus(),
                notAvailableModels.ToList(), importedComponentsFolderPath, targetProjectFolder);

            // Collects the model data of every component whose body shape changed. Distinct on the
            // shapes means that a shape shared by several components is updated once.
            var versionChanges = changes.SelectMany(model => model.Changes)
                                                .Where(item => item.ChangeType == DataChangeType.AppearanceChanged &&
                                                               item.ChangeSubType == DataChangeSubType.BodyShapeChanged)
                                                .Select(item => item.BoardObject)
                                                .OfType<BoardComponent>()
                                                .Select(component => component.ComponentType.BodyShape)
                                                .Distinct()
                                                .Select(shape => shape.ModelData)
                                                .ToList();

            //update brandom shape files with those which we already pulled
            foreach (var data in versionChanges)
            {
                // Matched by server model id. Shapes with no downloaded counterpart keep their
                // previous file data.
                var modelData = notAvailableModels.FirstOrDefault(model => model.ModelIdOnServer == data.ModelIdOnServer);
                if (modelData == null) continue;

                data.ModelFilePath = modelData.ModelFilePath;
                data.ModelPartName = modelData.ModelPartName;
                data.ModelDisplayName = modelData.ModelDisplayName;
                data.ModelFileExtension = modelData.ModelFileExtension;
            }
        }

        /// <summary>
        /// Applies per-component variant settings found by designator. RemoveComponent clears the
        /// component type's variant, while AddComponent and ChangeComponent set it to the item's
        /// VariantName. Any other change type, and any designator not found in the assembly, is
        /// ignored.
        /// </summary>
        private void ProcessComponentVariants(IList<DesignChangeItemsViewModel> changes, AssemblyDocument assembly,
                                              UiProgressData progressData)
        {
            var variantComponentChanges = GetComponentVariantChanges(changes);

            if (!variantComponentChanges.Any()) return;

            foreach (var variantChange in variantComponentChanges)
            {
                string designator = variantChange.ObjectDesignator;
                var comp = assembly.FindComponentByDesignator(storage, transformService, designator);
                if (comp != null)
                {
                    // Null when the board object is not a component or has no type, and that null
                    // is then passed through to the variant call.
                    string componentTypeId = (variantChange.BoardObject as BoardComponent)?.ComponentType?.Id;
                    if (variantChange.ChangeType == DataChangeType.RemoveComponent)
                    {
                        comp.RemoveComponentVariant(componentTypeId);
                    }
                    else if (variantChange.ChangeType == DataChangeType.AddComponent ||
                             variantChange.ChangeType == DataChangeType.ChangeComponent)
                    {
                        string variantId = variantChange.VariantName;
                        comp.SetComponentVariant(componentTypeId, variantId);
                    }
                }
            }
        }

        /// <summary>
        /// Reads the board origin as two named assembly work planes. The cast assumes that each
        /// plane's definition is an AssemblyWorkPlaneDef and throws otherwise.
        /// </summary>
        private BoardPoint GetOffsetMcadToEcadBoardOrigin(AssemblyDocument assembly)
        {
            var planeX =
                assembly.ComponentDefinition.FindPlaneByName(DesignConstants.EcadOriginRefPlaneNameX);

            var planeY =
                assembly.ComponentDefinition.FindPlaneByName(DesignConstants.EcadOriginRefPlaneNameY);

            // When either origin plane is missing, the result is NoPoint.
            if (planeX == null || planeY == null)
                return BoardPoint.NoPoint;

            var originX = ((AssemblyWorkPlaneDef)planeX.Definition).OriginPoint;
            var originY = ((AssemblyWorkPlaneDef)planeY.Definition).OriginPoint;

            // Each offset is taken from one plane: X from the X plane's origin and Y from the Y
            // plane's origin. Both are converted to board coordinates as the board constructor
            // placed the planes and truncated to int, and Z is always 0.
            return new BoardPoint(TransformService.ConvertInventorToCoord(originX.X), TransformService.ConvertInventorToCoord(originY.Y), 0);
        }

        /// <summary>
        /// Builds the design data for one assembly. It requires a board occurrence, returning null
        /// with a logged error when there is none. It collects components, holes, cutouts and
        /// areas, then fills board data, variants, copper, vias, offsets and transforms into one
        /// InventorBoardDesingData.
        /// </summary>
        private IDesignData GetDesignDataInternal(AssemblyDocument assembly, bool showErrors, ServerSettingsLazyCache serverSettingsCache, UiProgressData progressData = null)
        {
            // Reading the TransformService property here also initialises the transformService
            // field that InventorBoardDesingData and GetAllSupportedTransforms receive later in
            // this method.
            var boardExporter = new BoardExporter(TransformService, ParasolidTranslator, compositionService, errorHandlingService, serverSettingsCache, boardGeometryService, documentService, hostingService);

            var occurrence = assembly.FindBoard();
            if (occurrence == null)
            {
                errorHandlingService.LogError("Board part is missing");
                return null;
            }
            // Storage is rebuilt from the board part on every read. Corrupted storage only
            // produces a warning, and collection continues with whatever the storage exposes.
            storage = new SerializedInventorComponentStorage(occurrence?.Definition?.Document as PartDocument, errorHandlingService);
            if (storage.IsStorageCorrupted)
                errorHandlingService.LogWarning(
                    Melnotro.Designer.Mechatronic.Plugin.Common.Properties.LocalizedStrings
                        .Warning_unable_read_hidden_components);

            var components = boardExporter.CollectBoardComponentsFromAssembly(assembly, storage, showErrors);
            var issuedComponents = components?.ToList();
            // Components whose type model cannot be uploaded are removed from the result whether
            // or not showErrors is set. The flag controls only whether a warning is logged for
            // each one.
            var skippedComponents = issuedComponents.Where(BoardComponentTypeUtils.IsMcadComponentTypeModelUnableToUpload).ToList();
            if (showErrors)
            {
                foreach (var skippedComponent in skippedComponents)
                    errorHandlingService.LogWarning(string.Format(Melnotro.Designer.Mechatronic.Plugin.Common.Properties.LocalizedStrings.Part__0_not_sent_to_ecad_because_no_physical_geometry, skippedComponent.BodyShape.ModelData.ModelDisplayName));
            }

            var holes = boardExporter.CollectBoardHolesFromAssembly(assembly, null);
            // The board thickness is converted to board coordinates (as the cutouts' depths are
            // read) and truncated to int before cutouts are collected.
            var cutouts = boardExporter.CollectBoardCutoutsFromAssembly(assembly, null,
                TransformService.ConvertInventorToCoord(boardExporter.GetBoardThickness(assembly)), showErrors);

            // Only the keys of the returned area map go into the result.
            var boardAreas = assembly.GetAllBoardAreas(boardExporter.ShapeConverter, false, showErrors).Keys;

            var filteredComponents = issuedComponents.Except(skippedComponents).ToList();

            var result =
                new InventorBoardDesingData(transformService, filteredComponents, holes, cutouts, boardAreas, errorHandlingService);
            // Passed by ref, so the exporter may fill or replace the result object before the
            // remaining properties are assigned.
            boardExporter.GetBoardDataFromAssembly(assembly, null, ref result, showErrors);

            result.Variants = boardExporter.GetComponentVariantsFromAssembly(assembly);
            result.CopperLayers = assembly.GetCopperLayersFromAssembly(boardExporter.ShapeConverter);
            result.BoardLayers = new List<BoardLayer>();
            // Both variant parameters fall back to an empty string when the assembly does not have
            // them.
            result.DesignVariantId = assembly.GetParameter(ParamsStorage.ProjectParameterVariantId) ?? "";
            result.DesignVariantName = assembly.GetParameter(ParamsStorage.ProjectParameterVariantName) ?? "";
            // Only presence is reported here: an empty array when any via exists, and null when
            // none exists.
            result.Vias = assembly.IsAnyViaPresent() ? new BoardVia[0] : null;
            result.CopperLayersOffsets = assembly.GetCopperLayersZOffsetsFromAssembly(boardExporter.ShapeConverter);
            result.BoardOffsetMcadToEcadOrigin = GetOffsetMcadToEcadBoardOrigin(assembly);
            // Uses the same mils threshold conversion as Update3dModels, so reading and pulling
            // agree on which components count as too small.
            result.MinimalHeightComponentsShown =
                measurementUnitsService.UnitToCoord(BoardUnitType.Mils,
                    (double)Settings.Default.IgnoreComponentsSmallerThanHeight);
            result.PointTransformSets = assembly.GetAllSupportedTransforms(transformService,
                boardExporter.ShapeConverter);
            // These side effects run after the result is complete: a settings-mismatch warning and
            // a save of the enclosure components.
            UpdateCopperAndViasToSettingsCorrespondance(assembly, serverSettingsCache);
            documentService.SaveEnclouseComponents();
            return result;
        }

        /// <summary>
        /// Compares the copper and via settings with what the board file actually contains, and
        /// logs at most one warning. The checks run in order and the first match returns. For
        /// example, copper off, vias on and copper present skips the first two checks and logs the
        /// copper warning.
        /// </summary>
        private void UpdateCopperAndViasToSettingsCorrespondance(AssemblyDocument assembly, ServerSettingsLazyCache serverSettingsCache)
        {
            bool copperInSettings = Settings.Default.EnableCopperCollaboration;
            bool viasInSettings = Settings.Default.EnableViasCollaboration;
            bool copperInBoardFile = assembly.IsAnyTrueCopperLayerExistsAndNotSuppressed();
            // The same helper, restricted to the inter-layer and via layer names, detects vias in
            // place of general copper.
            bool viasInBoardFile = assembly.IsAnyTrueCopperLayerExistsAndNotSuppressed(DesignConstants.InterLayerName, DesignConstants.ViaLayerName);

            if (!copperInSettings && !viasInSettings && copperInBoardFile && viasInBoardFile)
            {
                errorHandlingService.LogWarning(Melnotro.Designer.Mechatronic.Plugin.Common.Properties.LocalizedStrings.WarningCopperAndViasArePeresetButSettignsIsOff,
                    LogEntry.LogType.Push);
                return;
            }

            if (copperInSettings && !viasInSettings && viasInBoardFile)
            {
                errorHandlingService.LogWarning(Melnotro.Designer.Mechatronic.Plugin.Common.Properties.LocalizedStrings.WarningViasIArePresentButSettingsIsOff,
                    LogEntry.LogType.ViasAtEagleSide);
                return;
            }

            if (!copperInSettings && copperInBoardFile)
            {
                errorHandlingService.LogWarning(Melnotro.Designer.Mechatronic.Plugin.Common.Properties.LocalizedStrings.WarningCopperIsPresentButSettingsIsOff,
                    LogEntry.LogType.CopperAtEagleSide);
                return;
            }
        }

        /// <summary>
        /// Takes every component, component-type and free-body item and applies each one through
        /// the switch, incrementing progress once per item. Appearance changes are moved to the end
        /// so that they act on the assembly as left by additions, removals and moves. For example,
        /// [Appearance A, Add B, Move C] runs as Add B, Move C, Appearance A.
        /// </summary>
        private void ApplyComponentChanges(IDesignData boardData, IList<DesignChangeItemsViewModel> changes, AssemblyDocument asmDoc, ServerSettingsLazyCache serverSettingsCache, UiProgressData progressData)
        {
            using var logger = new ScopesLogger(errorHandlingService, false);
            var changesList = changes
                .SelectMany(c => c.Changes)
                .Where(x => x.ObjectType == DataChangeObjectType.Component || x.ObjectType == DataChangeObjectType.ComponentType || x.ObjectType ==DataChangeObjectType.FreeBoardBody)
                .ToList();
            var changesAppearance = changesList.Where(item => item.ChangeType == DataChangeType.AppearanceChanged).ToList();
            
            // Except keeps distinct items only, so a duplicated non-appearance item is applied
            // once. Appearance duplicates stay, because they are appended with Concat.
            foreach (var change in changesList.Except(changesAppearance).Concat(changesAppearance).ToList())
            {
                logger.Debug($"Applying change {change}");
                progressData?.IncProgress();
                switch (change.ChangeType)
                {
                    case DataChangeType.AddComponent:
                        ApplyComponentAdditionChange(boardData, change, asmDoc, serverSettingsCache);
                        break;
                    case DataChangeType.RemoveComponent:
                        ApplyComponentRemovalChange(change, asmDoc);
                        break;
                    case DataChangeType.MoveComponent:
                        ApplyComponentPlacementChange(boardData, change, asmDoc);
                        break;
                    case DataChangeType.ChangeComponent:
                        ApplyComponentPropChange(change, asmDoc, serverSettingsCache);
                        break;
                    case DataChangeType.ChangeComponentLockedState:
                        ApplyComponentLockedStateChange(boardData, change, asmDoc);
                        break;
                    case DataChangeType.AppearanceChanged:
                        ApplyComponentAppearanceChange(change, boardData, asmDoc, serverSettingsCache, changesList);
                        break;
                    // Shape changes are left to ApplyComponentTypeChanges, which runs after this
                    // loop.
                    case DataChangeType.ChangeComponentShape:
                        break;
                    // An unknown change type is logged, and the loop goes on with the remaining
                    // items.
                    default:
                        errorHandlingService.LogError("Unsupported change type: " +change.ChangeType);
                        break;
                }
            }
        }

        /// <summary>
        /// An appearance change is applied as a remove followed by a fresh add, after the item has
        /// been updated against the full list of component items.
        /// </summary>
        private void ApplyComponentAppearanceChange(DesignChangeItem changeItem, IDesignData boardData, AssemblyDocument asmDoc, ServerSettingsLazyCache serverSettingsCache, List<DesignChangeItem> boardObjectChangeItems)
        {
            DesignChangeUtils.UpdateAppearanceChange(changeItem, boardObjectChangeItems);
            ApplyComponentRemovalChange(changeItem, asmDoc);
            ApplyComponentAdditionChange(boardData, changeItem, asmDoc, serverSettingsCache);
        }

        /// <summary>
        /// Resolves the incoming component from NewObject, then by id, then by designator. It finds
        /// the assembly component by the old designator and copies the locked flag across. Any
        /// failed lookup returns with no change.
        /// </summary>
        private void ApplyComponentLockedStateChange(IDesignData boardData, DesignChangeItem change, AssemblyDocument asmDoc)
        {
            var changedObject = change.BoardObject;
            if (!(changedObject is BoardComponent changedComponent))
                return;

            if (!(change.NewObject is BoardComponent newComponent))
                newComponent = boardData.GetComponentById(changedComponent.Id);

            if (newComponent == null)
                newComponent = boardData.GetBoardObjectByDesignator(changedComponent.Designator) as BoardComponent;

            if (newComponent == null)
                return;

            var inventorComponent = asmDoc.GetAllComponents(storage, transformService).FirstOrDefault(c => c.Designator == changedObject.Designator);

            if (inventorComponent == null)
                return;

            // Only locking is restricted. Unlocking is always applied to any component that was
            // found.
            if (newComponent.IsLocked)
            {
                // Allow component to have port mates, but not position mates
                // Components with port mates will automatically fall into a locked state when saved
                if (inventorComponent.Instance == null || inventorComponent.Instance.Constraints.Count > 0)
                    return;
            }

            inventorComponent.IsLocked = newComponent.IsLocked;
        }

        /// <summary>
        /// Refreshes the body height parameter for the changed type. If the item carries a new
        /// object, it renames the assembly component found by the old designator. Under the
        /// CCID-only recognition settings, it also marks that component as associated by CCID.
        /// </summary>
        private void ApplyComponentPropChange(DesignChangeItem changeItem, AssemblyDocument asmDoc, ServerSettingsLazyCache serverSettingsCache)
        {
            var assemblyComponents = asmDoc.GetAllComponents(storage, transformService).ToList();
            var newComponentType = changeItem.BoardComponentType;
            // The body height parameter is refreshed on every assembly component of the changed
            // type, matched by designator, before any rename below (a designator change has no type).
            foreach (var component in newComponentType?.Components.Select(component => component.Designator) ?? Enumerable.Empty<string>())
            {
                assemblyComponents.FirstOrDefault(proxy => proxy.Designator == component)?.SetIntParameter(ParamsStorage.BodyShapeHeight, newComponentType.BodyShape.Height);
            }

            var changedObject = changeItem.BoardObject;
            if (changedObject == null)
                return;

            // A null NewObject means there is no rename and no CCID marking, so only the height
            // refresh above takes effect.
            var newComp = changeItem.NewObject as BoardObject;
            if (newComp != null)
            {
                var inventorComponent = assemblyComponents.FirstOrDefault(c => c.Designator == changedObject.Designator);
                if (inventorComponent != null)
                {
                    // The designator is changed before the occurrence is renamed. The cast assumes
                    // that every component with an instance is a SimpleInventorComponentProxy.
                    inventorComponent.Designator = newComp.Designator;
                    if (inventorComponent.Instance != null)
                    {
                        (inventorComponent as SimpleInventorComponentProxy).UpdateName(asmDoc.GetVerifiedComponentOccurrenceName(newComp.Designator));
                    }
                }

                // This may happen if board contains "broken models", which did not associated with any component types loaded from ecad.
                // In away to avoid broken model logic - set ccid on them if needed and mark them as ccid associated.
                // 3dBody AKA Unrecognized Component logic will not work in away as we change board type during board's lifetime
                if (newComp is BoardComponent newComponent && 
                    changedObject is BoardComponent &&
                     designChangesPolicy.HandleUnrecognizedModelAsFree3dBody && 
                     serverSettingsCache.EnableComponentsRecognition &&
                     serverSettingsCache.ComponentRecognitionType == ComponentRecognitionType.UseCompanyComponentIdOnly &&
                     !newComponent.IsFree3DBody)
                {
                    // If no component with the old designator was found, inventorComponent is null
                    // here and the call is skipped.
                    inventorComponent?.SetIsMarkedAsAssociatedByCCID(true);
                }
            }
        }

        /// <summary>
        /// Detects an imported part with no real volume. If any side of the occurrence's range box
        /// is shorter than 0.00001 model units, it adds an extrusion built from the shape data and
        /// returns true. For example, a box of 2 by 3 by 0 fails on Z, so the extrusion is added.
        /// </summary>
        private bool CheckComponentShapeReplaceFallback(ComponentOccurrence comp, ComponentBodyShape shape)
        {
            var box = comp.RangeBox;
            double eps = 0.00001;

            double x_size = Math.Abs(box.MaxPoint.X - box.MinPoint.X);
            double y_size = Math.Abs(box.MaxPoint.Y - box.MinPoint.Y);
            double z_size = Math.Abs(box.MaxPoint.Z - box.MinPoint.Z);

            if (x_size < eps || y_size < eps || z_size < eps)
            {
                // use fallback for that component - fill at least something from shape data
                var converter = new MelnotroInventorShapeConverter(transformService, measurementUnitsService, errorHandlingService);
                converter.AddShapeExtrusionForPart(shape, comp);
                return true;
            }
            
            return false;
        }

        /// <summary>
        /// Adds one board component. Free bodies and non-components are skipped. A visible type
        /// becomes a new occurrence, either reusing an existing part of the same type or importing
        /// its model. A hidden type becomes a serialized component held in storage. Both kinds then
        /// get the designator, the body parameters, type parameters and the locked state.
        /// </summary>
        private void ApplyComponentAdditionChange(IDesignData boardData, DesignChangeItem change, AssemblyDocument asmDoc, ServerSettingsLazyCache serverSettingsCache)
        {
            using var logger = new ScopesLogger(StandardAddInServer.ErrorHandlingService);

            var occurrences = asmDoc.ComponentDefinition.Occurrences;
            var changedObject = change.BoardObject;
            if (changedObject.ObjectType != BoardObjectType.Component)
                return;

            var component = changedObject as BoardComponent;
            if (component.IsFree3DBody)
                return;

            var isComponentTypeToBeHidden = component.ComponentType.IsComponentTypeToBeHidden(settingsService, measurementUnitsService);
            var componentTypeModel3DData = component.ComponentType.BodyShape.ModelData;
            var regionZRange = boardData.GetBoardRegionZRange();

            logger.Debug(component.GetPlacementInfoString());

            // Picks the inner-body or the plain component transform according to the geometry
            // service, then converts it from board to Inventor space. The Inventor matrix is
            // needed for the occurrence, while a hidden component keeps the double matrix.
            var matrix = boardGeometryService.IsUseInnerBodyTransformationForBoardComponent(component, false)
                ? component.GetInnerBodyTransformationOnBoard(regionZRange, errorHandlingService)
                : component.GetComponentTransformationOnBoard(regionZRange);
            matrix = transformService.TranslationPcbToInventor(matrix);

            var matrixInv = transformService.ConvertDoubleMatrixToInventorMatrix(matrix);

            var designator = component.Designator;
            try
            {
                bool useFallback = false;
                IInventorComponentProxy inventorComponent;
                if (!isComponentTypeToBeHidden)
                {
                    var path = string.Empty;

                    // Reuses the part file of any existing component of the same type that has an
                    // occurrence. Only when none exists is the model imported, and only then is
                    // the fallback check possible.
                    var existingComponent = asmDoc.GetComponentsByTypeId(storage, component.ComponentType.Id, transformService, serverSettingsCache)?.Where(proxy => proxy.Instance != null).FirstOrDefault();

                    useFallback = existingComponent == null;

                    if (useFallback)
                    {
                        //check if model wwas attempted to downloaded - download it manualy on AddComponentChange
                        if (componentTypeModel3DData.ModelPartName == null) return;

                        logger.Debug("Importing component model " + componentTypeModel3DData.ModelDisplayName);
                        path = ImportComponentType(component.ComponentType, serverSettingsCache, asmDoc);
                    }
                    else if (existingComponent.TryGetPartDocument(out var depRefDoc))
                    {
                        path = depRefDoc.FullFileName;
                        // The designator is replaced by the reused part path so that a failure
                        // message names the file. The component itself still receives
                        // component.Designator below.
                        designator = path;
                    }

                    inventorComponent = new SimpleInventorComponentProxy(occurrences.Add(path, matrixInv), transformService);
                }
                else
                {
                    // Hidden types never get an occurrence. The serialized component is stored at
                    // the end of this method.
                    inventorComponent = new SerializedInventorComponent() {Transformation = matrix};
                }
                inventorComponent.SetCollaborationComponentType(CollaborationComponentType.Component);
                inventorComponent.Designator = component.Designator;
                
                // The outline vertices are stored as numbered parameters, each X followed by its
                // Y. For example, points (10,20) and (30,40) give suffixes 1=10, 2=20, 3=30 and
                // 4=40 after the BodyShape prefix.
                int bodyShapeVertexCount = 0;
                inventorComponent.SetIntParameter(ParamsStorage.BodyShapeHeight, component.ComponentType.BodyShape.Height);
                foreach (var point in boardGeometryService.GetShapeOutlinePoints(new[] { component.ComponentType.BodyShape.Shape }))
                {
                    inventorComponent.SetIntParameter($"{ParamsStorage.BodyShape}{++bodyShapeVertexCount}", point.X);
                    inventorComponent.SetIntParameter($"{ParamsStorage.BodyShape}{++bodyShapeVertexCount}", point.Y);
                }

                if (!isComponentTypeToBeHidden && inventorComponent.TryGetPartDocument(out var partDocument))
                {
                    // The fallback flag lives on the part document. Once it is set, every later
                    // occurrence of that part, including reused ones, gets the yellow appearance,
                    // the analytics event and the warning.
                    var fallbackIsSet = partDocument.GetComponentTypeParameterIsSet(ParamsStorage.ComponentTypeParameterIsFallback);

                    if (!fallbackIsSet && useFallback)
                    {
                        fallbackIsSet = CheckComponentShapeReplaceFallback(inventorComponent.Instance, component.ComponentType.BodyShape);
                        if (fallbackIsSet)
                        {
                            partDocument.SetComponentTypeParameter(ParamsStorage.ComponentTypeParameterIsFallback, "1");
                        }
                    }
                    if (fallbackIsSet)
                    {
                        analyticsService.TrackEvent("CoDesigner.MCAD.Pull.BrokenModel");
                        MelnotroInventorShapeConverter.ApplyAppearance(inventorComponent.Instance, "Clear - Yellow");
                        errorHandlingService.LogWarning(string.Format(Melnotro.Designer.Mechatronic.Plugin.Common.Properties.LocalizedStrings.MessageModelWasNotProperlyImported, component.ComponentType.Id),
                            LogEntry.LogType.Load, change.ObjectDesignator);
                    }
                }

                // The verified designator name is appended in braces to the occurrence's own name.
                // Serialized components have no instance and skip this.
                if (inventorComponent.Instance != null)
                    inventorComponent.Instance.Name += "{" + asmDoc.GetVerifiedComponentOccurrenceName(component.Designator) + "}";
                
                UpdateComponentTypeParameters(inventorComponent, component.ComponentType, componentTypeModel3DData, serverSettingsCache);
                inventorComponent.IsLocked = component.IsLocked;

                if (isComponentTypeToBeHidden)
                    storage.AddOrUpdateSerializedComponent(inventorComponent);

                logger.Debug($"Adding component {component} " +
                             $"into {(string.IsNullOrEmpty(component.BoardRegionName) ? "root assembly" : component.BoardRegionName + " region")} " +
                             $"{(component.IsMcadUsesOwn3dBody ? "(uses own body)" : $"(uses AD body) {(component.ComponentType?.BodyShape?.ModelData?.IsEcadProvidesRaw3dModel == true ? "(applies footprint transform)" : "(ignores footprint transform)")}")}");
            }
            catch (Exception e)
            {
                errorHandlingService.LogError(string.Format(Melnotro.Designer.Mechatronic.Plugin.Common.Properties.LocalizedStrings.Failed_add_component__0_, designator), e);
            }
        }

        /// <summary>
        /// Removes the first assembly component with the item's designator. An occurrence is
        /// deleted, while a serialized one is dropped from storage. If no component matches,
        /// nothing happens.
        /// </summary>
        private void ApplyComponentRemovalChange(DesignChangeItem change, AssemblyDocument asmDoc)
        {
            var inventorComponents = asmDoc.GetAllComponents(storage, transformService);
            var changedObject = change.BoardObject;
            var removedComponent = inventorComponents.FirstOrDefault(c => c.Designator == changedObject.Designator);

            if (removedComponent != null)
            {
                if (removedComponent.Instance != null)
                    removedComponent.Instance.Delete();
                else
                {
                    storage.RemoveSerializedComponentFromStorage(removedComponent.Designator);
                }
            }
        }

        /// <summary>
        /// Resolves the incoming component in the same order as the locked-state change, then moves
        /// the assembly component found by the old designator. Any failed lookup leaves the
        /// assembly unchanged.
        /// </summary>
        private void ApplyComponentPlacementChange(IDesignData boardData, DesignChangeItem change, AssemblyDocument asmDoc)
        {
            using var logger = new ScopesLogger(StandardAddInServer.ErrorHandlingService);

            var changedObject = change.BoardObject;
            if (!(changedObject is BoardComponent changedComponent))
                return;

            if (!(change.NewObject is BoardComponent newComponent))
                newComponent = boardData.GetComponentById(changedComponent.Id);

            if (newComponent == null)
                newComponent = boardData.GetBoardObjectByDesignator(changedComponent.Designator) as BoardComponent;

            if (newComponent == null)
                return;

            var component = asmDoc.GetAllComponents(storage, transformService).FirstOrDefault(c => c.Designator == changedObject.Designator);

            if (component != null)
            {
                var isUses3dModelFromAdLibrary = !component.GetIsUses3dModelFromAdLibrary();
                bool isUsesRawFrom3dFileFromAdLibrary = newComponent.ComponentType?.BodyShape?.ModelData?.IsEcadProvidesRaw3dModel == true;
                logger.Debug($"Applying placement change for component {newComponent}. " + 
                             (isUses3dModelFromAdLibrary ? "The component uses own 3D model, " : "The component uses AD 3D model, ") + 
                             (isUsesRawFrom3dFileFromAdLibrary ? "incoming placement includes inner body transform" : "incoming placement does not include inner body transform"));
                
                var regionZRange = boardData.GetBoardRegionZRange();
                // The inner-body transform is used when the negated library-model flag is true or
                // when the type's model is a raw model. Otherwise the plain component transform is
                // used. Either result is converted to Inventor space before it is assigned.
                var matrix = isUses3dModelFromAdLibrary || isUsesRawFrom3dFileFromAdLibrary ? newComponent.GetInnerBodyTransformationOnBoard(regionZRange, errorHandlingService) : newComponent.GetComponentTransformationOnBoard(regionZRange);
                matrix = transformService.TranslationPcbToInventor(matrix);
                component.Transformation = matrix;
            }
        }

        /// <summary>
        /// Only ChangeComponentShape items of component types are applied here. Progress still
        /// advances for every component-type item, and one failing shape change is logged without
        /// stopping the others.
        /// </summary>
        private void ApplyComponentTypeChanges(IDesignData boardData, IList<DesignChangeItemsViewModel> changes, AssemblyDocument asmDoc, ServerSettingsLazyCache serverSettingsCache, UiProgressData progressData)
        {
            var destFolder = ImportExportSettings.GetDownloadedModelsFolderPath(asmDoc);
            foreach (var model in changes)
            {
                var changesList = model.Changes.Where(x => x.ObjectType == DataChangeObjectType.ComponentType).ToList();
                foreach (DesignChangeItem change in changesList)
                {
                    progressData?.IncProgress();
                    if (change.ChangeType == DataChangeType.ChangeComponentShape)
                    {
                        try
                        {
                            ApplyComponentShapeChange(change, destFolder, asmDoc, serverSettingsCache);
                        }
                        catch (Exception e)
                        {
                            errorHandlingService.LogError("Cant apply component change cause " + e.Message, e);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Finds the affected components in three tiers: by CCID when recognition is on and the
        /// type has one, then by type id, then by the first of the type's designators that
        /// resolves. If the first match has an occurrence, only that one is re-imported, checked
        /// for the fallback and given type parameters. Otherwise every match gets type parameters
        /// only.
        /// </summary>
        private void ApplyComponentShapeChange(DesignChangeItem change, string componentsFolderPath, AssemblyDocument asmDoc, ServerSettingsLazyCache serverSettingsCache)
        {
            using var logger = new ScopesLogger(errorHandlingService, false);

            var body = change.BoardComponentType.BodyShape.ModelData;
            // The source file is the downloaded model, named by part name plus extension. For
            // example, part "R1" with extension ".x_t" becomes "R1.x_t" inside the
            // downloaded-models folder.
            var partFileName = Path.Combine(componentsFolderPath, body.ModelPartName + body.ModelFileExtension);

            IEnumerable<IInventorComponentProxy> affectedComponents = null;
            if (serverSettingsCache.EnableComponentsRecognition && change.BoardComponentType.HasCCID)
            {
                affectedComponents = asmDoc.FindComponentsByCcid(storage, serverSettingsCache, transformService, change.BoardComponentType.CompanyComponentId);
            }

            if (affectedComponents == null || !affectedComponents.Any())
            {
                affectedComponents = asmDoc.GetComponentsByTypeId(storage, change.BoardComponentType.Id, transformService, serverSettingsCache);
            }

            if (affectedComponents == null || !affectedComponents.Any())
            {
                var affectedComponentDesignators = change.BoardComponentType.Components.Select(c => c.Designator);
                foreach (string affectedComponentDesignator in affectedComponentDesignators)
                {
                    var inventorComponent = asmDoc.FindComponentByDesignator(storage, transformService,affectedComponentDesignator);
                    if (inventorComponent != null)
                    {
                        affectedComponents = new List<IInventorComponentProxy> {inventorComponent};
                        break;
                    }
                }
            }

            if (affectedComponents == null || !affectedComponents.Any())
                return;

            // Only the first match decides the branch. Serialized hidden components have no
            // instance, so a type whose first match is hidden is never re-imported.
            if (affectedComponents.FirstOrDefault()?.Instance != null)
            {
                var firstExistingComponent = affectedComponents.First();
                var oldDoc = firstExistingComponent.Instance.Definition.Document as PartDocument;
                
                // Only the folder of the chosen path is used. The translator names the file from
                // the generated model name.
                string destPath = Path.GetDirectoryName(RetrieveDestinationFilePathForUpdatedComponents(change.BoardComponentType.Id, partFileName, componentsFolderPath, oldDoc, asmDoc));
                string aCustomModelPartName = BoardComponentTypeUtils
                    .GenerateMcadModelName(change.BoardComponentType, serverSettingsCache, errorHandlingService)
                    .RemoveIllegalPathChars();
                string fullPath = ParasolidTranslator.ImportParasolidFile(partFileName, aCustomModelPartName, destPath);

                firstExistingComponent.Instance.Replace(fullPath, /*savePosition*/true);
                PartDocument updRef = firstExistingComponent.Instance.Definition.Document as PartDocument;
                
                if (CheckComponentShapeReplaceFallback(firstExistingComponent.Instance, change.BoardComponentType.BodyShape))
                {
                    updRef.SetComponentTypeParameter(ParamsStorage.ComponentTypeParameterIsFallback, "1");
                    MelnotroInventorShapeConverter.ApplyAppearance(firstExistingComponent.Instance, "Clear - Yellow");
                    errorHandlingService.LogWarning(string.Format(Melnotro.Designer.Mechatronic.Plugin.Common.Properties.LocalizedStrings.MessageModelWasNotProperlyImported, change.BoardComponentType.Id),
                        LogEntry.LogType.Load, change.ObjectDesignator);
                }

                UpdateComponentTypeParameters(firstExistingComponent, change.BoardComponentType, body, serverSettingsCache);
                return;
            }

            foreach (var existingComponent in affectedComponents)
           { 
               UpdateComponentTypeParameters(existingComponent, change.BoardComponentType, body, serverSettingsCache);
           }
        }

        /// <summary>
        /// Targets the imported-parts folder, using the source name with an .ipt extension. For
        /// example, "R1.x_t" becomes "R1.ipt" there. If that path is the part currently in use, or
        /// any earlier update already took a numbered folder, a fresh updated-components folder is
        /// used in its place.
        /// </summary>
        private string RetrieveDestinationFilePathForUpdatedComponents(string componentTypeId, string sourceFilePath, string componentsFolderPath, PartDocument componentDoc, AssemblyDocument asmDoc)
        {
            string destinationFolder = ImportExportSettings.GetImportedComponentPartsFolderPath(asmDoc);

            string modelPath = componentDoc.FullFileName;

            string fileName = Path.GetFileNameWithoutExtension(sourceFilePath) + ".ipt";
            string destPath = Path.Combine(destinationFolder, fileName);
            if (destPath == modelPath || updateCounter > 0) 
                return GetUpdatedComponentsFilePath(destinationFolder, fileName);

            return destPath;
        }

        /// <summary>
        /// Numbers the folders by the shared counter: the first call gives "updatedComponents", the
        /// next "updatedComponents_1", and so on. The counter is incremented before the existence
        /// check, so an existing file moves the search on to the next folder. For example, with the
        /// counter at 0 and the file present, the next path checked is under "updatedComponents_1".
        /// </summary>
        private string GetUpdatedComponentsFilePath(string destinationFolder, string fileName)
        {
            int index = updateCounter;
            updateCounter++;
            string dirName = "updatedComponents" + (index > 0 ? $"_{index}" : string.Empty);
            string updatedFilePath = Path.Combine(Path.Combine(destinationFolder, dirName), fileName);
            if (File.Exists(updatedFilePath))
            {
                if (updateCounter > 0) return GetUpdatedComponentsFilePath(destinationFolder, fileName);
                File.Delete(updatedFilePath);
            }

            return updatedFilePath;
        }

        /// <summary>
        /// Imports a type's downloaded model into the imported-parts folder, under a generated
        /// model name with illegal path characters removed, and returns the path that the
        /// translator produced.
        /// </summary>
        private string ImportComponentType(BoardComponentType componentType, ServerSettingsLazyCache serverSettingsCache, AssemblyDocument asmDoc)
        {
            var data = componentType.BodyShape.ModelData;
            string aCustomModelPartName = BoardComponentTypeUtils
                .GenerateMcadModelName(componentType, serverSettingsCache, errorHandlingService)
                .RemoveIllegalPathChars();

            string destFolder = ImportExportSettings.GetImportedComponentPartsFolderPath(asmDoc);
            return ParasolidTranslator.ImportParasolidFile(data.ModelFilePath, aCustomModelPartName, destFolder);
        }

        /// <summary>
        /// Writes the seven type and model identity parameters on every call. The CCID custom
        /// parameter is written only when recognition is on, the type has a CCID and the parameter
        /// name is set. Beyond that, recognition must be by signature and body shape, or CCID-only
        /// for a component that uses a library model.
        /// </summary>
        private void UpdateComponentTypeParameters(IInventorComponentProxy component, BoardComponentType componentType, Board3dBodyModelData modelData, ServerSettingsLazyCache serverSettingsCache)
        {         
            component.SetComponentTypeParameter(ParamsStorage.ComponentTypeParameterId, componentType.Id);
            component.SetComponentTypeParameter(ParamsStorage.ComponentTypeParameterItemGuid, componentType.ItemGuid);
            component.SetComponentTypeParameter(ParamsStorage.ComponentTypeParameterRevisionGuid, componentType.RevisionGuid);
            component.SetComponentTypeParameter(ParamsStorage.ComponentTypeParameterDisplayName, modelData.ModelDisplayName);
            component.SetComponentTypeParameter(ParamsStorage.ComponentTypeParameterPartName, modelData.ModelPartName);
            component.SetComponentTypeParameter(ParamsStorage.ComponentTypeParameterIdOnServer, modelData.ModelIdOnServer);
            component.SetComponentTypeParameter(ParamsStorage.ComponentTypeParameterFileHash, modelData.ModelFileHash);
            
            // Set CCID value
            if (serverSettingsCache.EnableComponentsRecognition && componentType.HasCCID && !string.IsNullOrEmpty(serverSettingsCache.CompanyComponentId))
            {
                // if we operate with ccid components, we should make sure that we don't override ccid value on 3d model, pulled from ad library
                if (serverSettingsCache.ComponentRecognitionType == ComponentRecognitionType.ByElectricalSignatureAndBodyShape || 
                    (serverSettingsCache.ComponentRecognitionType == ComponentRecognitionType.UseCompanyComponentIdOnly && component.GetIsUses3dModelFromAdLibrary()))
                {
                    component.SetCustomParam(serverSettingsCache.CompanyComponentId, componentType.CompanyComponentId);
                }
            }
        }

        private int ComponentChangesCount(IList<DesignChangeItemsViewModel> changes)
        {
            // This counts the same three object types that ApplyComponentChanges handles, so the
            // progress total matches the increments there. ApplyComponentTypeChanges increments
            // again for component type items, so the bar can go past the total.
            var types = changes.Sum(c => c.Changes.Where(x => x.ObjectType == DataChangeObjectType.Component || x.ObjectType == DataChangeObjectType.FreeBoardBody || x.ObjectType == DataChangeObjectType.ComponentType).Count());

            return types;
        }

        /// <summary>
        /// Gathers variant-component and component-in-variant items from every view model, keeping
        /// their original order, for ProcessComponentVariants.
        /// </summary>
        private IEnumerable<DesignChangeItem> GetComponentVariantChanges(IList<DesignChangeItemsViewModel> changes)
        {
            var variantComponentChanges = new List<DesignChangeItem>();
            foreach (var changeModel in changes)
            {
                var designChangeItems = changeModel.Changes.Where(c =>
                    c.ObjectType == DataChangeObjectType.VariantComponent ||
                    c.ObjectType == DataChangeObjectType.ComponentInVariant);
                variantComponentChanges.AddRange(designChangeItems);
            }

            return variantComponentChanges;
        }

        /// <summary>
        /// Returns null rather than an empty dictionary, so callers must handle null.
        /// </summary>
        public IDictionary<string, IList<BoardComponentInfo>> GetComponentInfosByCCIDs(IEnumerable<string> ccids,
            string ccidParameterName)
        {
            return null;
        }

        public int SafePullComponentsAmountTreshold => 500;

        public void CleanUpBoardPrimitives(ProjectData project)
        {
            //no need to clean board primitives on pull, since pull should be incremental
        }

        /// <summary>
        /// Does nothing without an active assembly. Otherwise it empties the export folder of that
        /// assembly.
        /// </summary>
        public void ClearExportedPartsData()
        {
            var projectAssembly = hostingService.ActiveAssembly();
            if (projectAssembly == null)
                return;

            var exportedCompFolder = ImportExportSettings.GetExportFolderPath(projectAssembly);
            IoUtilities.DeleteFolderContent(exportedCompFolder);
        }

        /// <summary>
        /// Deletes only when notDeleteCachedDecals is false, and then it empties both the import
        /// folder and the downloaded-models folder. When the flag is true, or when no assembly is
        /// active, nothing is deleted.
        /// </summary>
        public void ClearDownloadedProjectModelsData(bool notDeleteCachedDecals)
        {
            var projectAssembly = hostingService.ActiveAssembly();
            if (projectAssembly == null)
                return;

            if (!notDeleteCachedDecals)
            {
                var importedCompFolder = ImportExportSettings.GetImportFolderPath(projectAssembly);
                IoUtilities.DeleteFolderContent(importedCompFolder);

                var downloadedModelsFolder = ImportExportSettings.GetDownloadedModelsFolderPath(projectAssembly);
                IoUtilities.DeleteFolderContent(downloadedModelsFolder);
            }
        }

        public void ClearCachedBoardDesignDecals(bool notDeleteCachedDecals)
        {
            //do nothing now, since decals in inventor board now go to board design cache folder and unique file name per pcb doc or pcblib component
        }
    }
}
