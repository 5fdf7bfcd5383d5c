/*
 * Links the board assembly open in the host CAD application with the board design model. It
 * validates a board, exports it to design data, applies incoming design changes back to the
 * assembly, and uploads or downloads 3D body models. Each public entry point builds a new
 * BoardContext from a configuration and looks up the assembly by the project model name through
 * the static CreoHostingService. It then calls Initialize, which copies export flags into static
 * ProExport settings and resolves the downloaded models folder. BoardAssemblyExporter does the
 * export and BoardAssemblyImporter applies changes, each working on that same context.
 * Collaborators are supplied by MEF imports.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.ComponentModel.Composition;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Composition;
using Melnotro.Designer.Mechatronic.Contracts.Design;
using Melnotro.Designer.Mechatronic.Contracts.Design.Changes;
using Melnotro.Designer.Mechatronic.Contracts.Issues;
using Melnotro.Designer.Mechatronic.Contracts.Settings.Caching;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Interfaces;
using CreoApp.CreoHost;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Properties;
using Melnotro.Designer.Mechatronic.Design;
using System.Diagnostics;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design
{
  /// <summary>
  /// MEF exports the class under the IBoardDesignService contract, and SupportsApplication claims
  /// it only for HostingApplicationType.Creo.
  /// </summary>
  [Export(typeof (IBoardDesignService))]
  internal class CreoBoardDesignService : IBoardDesignService, IApplicationSpecific
  {
    /// <summary>
    /// MEF sets these imported fields after the object is created, so the methods below rely on
    /// composition having finished first.
    /// </summary>
    [Import]
    private IRepositoryService repositoryService;
    [Import]
    private IServerConnectionService serverConnectionService;
    [Import]
    private ISettingsService settingsService;
    [Import]
    private IComponentCompositionService compositionService;
    [Import]
    private IErrorHandlingService errorHandlingService;
    [Import]
    private IMeasurementUnitsService measurementUnitsService;
    [Import]
    private ICreoHostingService creoHostingService;
    [Import]
    private IDocumentService documentService;
    [Import]
    private PartsLibrary partsLibrary;

    /// <summary>
    /// Returns false only when no assembly matches the project model name. Unsupported board-part
    /// features do not fail validation: they are reported as notifications with status Ok.
    /// </summary>
    public bool IsDesignValid(
      object configuration,
      IDesignData design,
      List<IssueDescriptor> errors,
      List<IssueDescriptor> warnings,
      List<IssueDescriptor> notifications)
    {
      using (new ScopesLogger(errorHandlingService, true))
      {
        BoardContext boardContext = new BoardContext()
        {
          BoardData = design,
          Configuration = (CreoDesignDataConfiguration) configuration
        };
        // The assembly must already be loaded in the host. Unlike the apply methods, this one does
        // not create a missing assembly.
        ProAssembly assembly = CreoHostingService.GetAssembly(boardContext.Configuration.Project.ModelName);
        if (assembly == null)
        {
          errors.Add(new IssueDescriptor(design.DesignFileName, BoardObjectType.BoardOutline, LogEntry.LogType.ExportStarting, LogEntry.Status.Failed, "Board cannot be found"));
          return false;
        }
        boardContext.Assembly = assembly;
        // BoardAssembly reads the context, so it must be built after Assembly is set.
        BoardAssembly boardAssembly = new BoardAssembly(boardContext);
        foreach (KeyValuePair<string, IEnumerable<ProFeature>> boardPartFeature in boardAssembly.NotSupportedBoardPartFeatures)
        {
          // Each feature is named by its model item name, or by its feature type name when that is
          // empty. Duplicates are then dropped. For example, two "Round" features and one
          // "Chamfer" give "Round, Chamfer" after Aggregate joins them.
          List<string> unsupportedFeatureNames = boardPartFeature.Value.Select<ProFeature, string>(f => string.IsNullOrEmpty(f.ModelItemName) ? f.FeatureTypeName : f.ModelItemName).Distinct<string>().ToList<string>();
          // Aggregate would throw on an empty list, so regions whose feature names come out empty
          // are skipped.
          if (unsupportedFeatureNames.Any<string>())
          {
            // In a multi-region assembly the dictionary key names the region, so each region gets
            // its own notification. Otherwise the board part gets one generic message.
            if (boardAssembly.IsMultiregion)
              notifications.Add(new IssueDescriptor(design.DesignFileName, BoardObjectType.BoardOutline, LogEntry.LogType.ExportStarting, LogEntry.Status.Ok, "Warning: The following features in the region " + boardPartFeature.Key + " are not supported and will not be sent to ECAD:" + Environment.NewLine + unsupportedFeatureNames.Aggregate<string>((a, b) => a + ", " + b)));
            else
              notifications.Add(new IssueDescriptor(design.DesignFileName, BoardObjectType.BoardOutline, LogEntry.LogType.ExportStarting, LogEntry.Status.Ok, "Warning: The following features in the board part are not supported and will not be sent to ECAD:" + Environment.NewLine + unsupportedFeatureNames.Aggregate<string>((a, b) => a + ", " + b)));
          }
        }
        return true;
      }
    }

    public IEnumerable<Board3dBodyModelData> Get3DModelsToUpload(IDesignData designData)
    {
      // ToList runs GetAll3dBodyModels once, but the Where filter stays lazy and is re-run on
      // every enumeration of the result. A model qualifies when it has no server ID yet and has a
      // local path. Unlike Upload3DModels, this does not check whether the file exists.
      return designData.GetAll3dBodyModels().ToList<Board3dBodyModelData>().Where<Board3dBodyModelData>(m => string.IsNullOrEmpty(m.ModelIdOnServer) && !string.IsNullOrEmpty(m.ModelFilePath));
    }

    public void Upload3DModels(IDesignData designData, bool forceModelsUpdate)
    {
      // Candidates are models the server does not hold yet and that have a local file path. The
      // same test is used in Get3DModelsToUpload.
      List<Board3dBodyModelData> fileExistModels = designData.GetAll3dBodyModels().Where<Board3dBodyModelData>(m => string.IsNullOrEmpty(m.ModelIdOnServer) && !string.IsNullOrEmpty(m.ModelFilePath)).ToList<Board3dBodyModelData>();
      List<Board3dBodyModelData> missingFileModels = fileExistModels.Where<Board3dBodyModelData>(m => !File.Exists(m.ModelFilePath)).ToList<Board3dBodyModelData>();
      // The File.Exists check keeps a missing file from also being listed as empty, so each bad
      // model gets only one warning.
      List<Board3dBodyModelData> emptyFileModels = fileExistModels.Where<Board3dBodyModelData>(m => File.Exists(m.ModelFilePath) && IoUtilities.IsEmptyFile(m.ModelFilePath)).ToList<Board3dBodyModelData>();
      foreach (Board3dBodyModelData board3dBodyModelData in missingFileModels)
        this.errorHandlingService.Logger.Warn("Could not upload model with path '" + board3dBodyModelData.ModelFilePath + "' - file not found.");
      foreach (Board3dBodyModelData board3dBodyModelData in emptyFileModels)
        this.errorHandlingService.Logger.Warn("Skip upload model with path '" + board3dBodyModelData.ModelFilePath + "' - file is empty.");
      // Missing and empty files are only logged. The models left after removing both lists are
      // pushed, so one bad file does not block the others.
      List<Board3dBodyModelData> modelsToPush = fileExistModels.Except<Board3dBodyModelData>(missingFileModels).Except<Board3dBodyModelData>(emptyFileModels).ToList<Board3dBodyModelData>();
      ServerConnectionData connectionStatus = this.serverConnectionService.CheckConnectionStatus();
      // The forceModelsUpdate argument is not used here: only the models the server does not hold yet
      // are pushed.
      this.repositoryService.Push3dBodyModels(connectionStatus, modelsToPush);
    }

    /// <summary>
    /// Exports the board to design data. Returns null when the assembly is not loaded, and also
    /// when the exporter itself returns null.
    /// </summary>
    public IDesignData GetDesignData(DesignDataConfiguration configuration, ServerSettingsLazyCache serverSettingsCache, UiProgressData progressData = null)
    {
      using (new ScopesLogger(errorHandlingService, false))
      {
        BoardContext boardContext = new BoardContext()
        {
          Configuration = (CreoDesignDataConfiguration) configuration.ApplicationSpecificConfiguration
        };
        // Only an assembly that already exists is exported. No new one is created here.
        boardContext.Assembly = CreoHostingService.GetAssembly(boardContext.Configuration.Project.ModelName);
        if (boardContext.Assembly == null)
          return null;
        // Initialize must run before the exporter is built, because it sets the static export
        // flags and the models folder path that the export reads.
        Initialize(boardContext);
        BoardAssemblyExporter assemblyExporter = new BoardAssemblyExporter(boardContext, compositionService, serverSettingsCache, creoHostingService, documentService);
        IDesignData designData = assemblyExporter.Export(false, progressData);
        if (designData != null)
        {
          // The variant ID and name are read back from string properties stored on the assembly
          // model. ApplyChangesToBoard writes these properties when a board variant update is
          // applied.
          designData.DesignVariantId = DocumentProperties.GetModelStringProperty((ProModel) boardContext.Assembly, "MelnotroMCAD_ProjectVariantId");
          designData.DesignVariantName = DocumentProperties.GetModelStringProperty((ProModel) boardContext.Assembly, "MelnotroMCAD_ProjectVariantName");
          ((IWithProperties) designData).Properties = boardContext.Assembly.GetModelProperties(true);
        }
        // This runs even when the export returned null. It only logs warnings about copper and via
        // layers and does not change the returned data.
        UpdateCopperAndViasToSettingsCorrespondance(boardContext, serverSettingsCache);
        return designData;
      }
    }

    /// <summary>
    /// Same flow as GetDesignData, but the configuration comes from the settings service for the
    /// project. It passes true to Export, has no scoped logging, and skips the copper and vias
    /// warnings.
    /// </summary>
    public IDesignData GetDesignDataForProject(ProjectData project, ServerSettingsLazyCache serverSettingsCache, bool forceModelsUpdate, UiProgressData progressData = null)
    {
      BoardContext boardContext = new BoardContext()
      {
        Configuration = (CreoDesignDataConfiguration) settingsService.ApplicationSpecificDesignDataConfiguration(project, false)
      };
      boardContext.Assembly = CreoHostingService.GetAssembly(boardContext.Configuration.Project.ModelName);
      if (boardContext.Assembly == null)
        return null;
      Initialize(boardContext);
      BoardAssemblyExporter assemblyExporter = new BoardAssemblyExporter(boardContext, compositionService, serverSettingsCache, creoHostingService, documentService);
      IDesignData designData = assemblyExporter.Export(true, progressData);
      if (designData != null)
      {
        designData.DesignVariantId = DocumentProperties.GetModelStringProperty((ProModel) boardContext.Assembly, "MelnotroMCAD_ProjectVariantId");
        designData.DesignVariantName = DocumentProperties.GetModelStringProperty((ProModel) boardContext.Assembly, "MelnotroMCAD_ProjectVariantName");
        ((IWithProperties) designData).Properties = boardContext.Assembly.GetModelProperties(true);
      }
      return designData;
    }

    /// <summary>
    /// Applies design changes to the assembly, creating the assembly when it is missing. Failures
    /// are logged rather than thrown, and the assembly is saved at the end, except on the early
    /// returns.
    /// </summary>
    public void ApplyChangesToBoard(object configuration, IDesignData boardData, IList<DesignChangeItemsViewModel> changes, ServerSettingsLazyCache serverSettingsCache, bool isSubAssembly, UiProgressData progressData = null, bool freshPull = false)
    {
      using (ScopesLogger scopedLogger = new ScopesLogger(errorHandlingService, true))
      {
        // Starts a two-step progress bar for the preparation phase. Every progress call is
        // null-conditional, because progressData is optional.
        progressData?.StartNewProgress("Preparing for applying changes to board", 2);
        BoardContext boardContext = new BoardContext()
        {
          BoardData = boardData,
          Configuration = (CreoDesignDataConfiguration) configuration
        };
        string modelName = boardContext.Configuration.Project.ModelName;
        boardContext.Assembly = CreoHostingService.GetAssembly(modelName);
        if (boardContext.Assembly == null)
        {
          // If no loaded assembly matches the model name, a new one is created under that name so
          // the changes can build the board from scratch.
          boardContext.Assembly = CreoHostingService.NewAssembly(modelName);
          if (boardContext.Assembly == null)
          {
            errorHandlingService.LogError("Failed to apply changes: can't create assembly '" + modelName + "'", null, LogEntry.LogType.ExportStarting, LogEntry.Status.Failed, null, null, null);
            return;
          }
        }
        RouteToolPathUtils.DisplayRouteToolPathInfo(errorHandlingService, boardData);
        IEnumerable<BoardCutout> routeToolPathCutouts = RouteToolPathUtils.GetRouteToolPathCutouts(boardData);
        // The route tool path cutouts are set only when the assembly is a ProAssembly. Otherwise
        // they are computed and dropped.
        if (boardContext.Assembly is ProAssembly currentModel)
          currentModel.SetRouteToolPathCutouts(routeToolPathCutouts);
        scopedLogger.Debug("Current board variant " + boardData.DesignVariantName);
        Initialize(boardContext);
        progressData?.Update("Import Missing 3D Models", true, -1);
        // The models are downloaded before the importer runs, so the changed body shapes already
        // point at local files when the changes are applied.
        Update3DModels(boardContext, changes);
        try
        {
          BoardAssembly boardAssembly = new BoardAssembly(boardContext);
          // A mismatch between the assembly's and the incoming data's multi-region state stops the
          // apply, unless this is a fresh pull. This return skips the Save below, but any
          // downloads done by Update3DModels are not undone.
          if (!freshPull && boardAssembly.IsMultiregionAssembly != MultiRegionUtilities.IsMultiRegion(boardContext.BoardData))
          {
            errorHandlingService.LogError(string.Format(LocalizedStrings.MessageRePullBoard), null, LogEntry.LogType.ExportStarting, LogEntry.Status.Failed, null, null, null);
            return;
          }
          // The importer reads the outline part and component from the context, and CloseOpenParts
          // later saves that part.
          boardContext.BoardOutlinePart = boardAssembly.BoardOutlinePart;
          boardContext.BoardOutlineComponent = boardAssembly.BoardOutlineComponent;
          BoardAssemblyImporter assemblyImporter = new BoardAssemblyImporter(boardContext, serverSettingsCache, compositionService, creoHostingService);
          progressData?.StartNewProgress("Applying Changes...", 1000);
          // Starts a new progress range of 1000 steps and then forwards the importer's progress
          // events to it.
          ConnectProgressImporter(progressData, assemblyImporter);
          assemblyImporter.ApplyChanges(boardData, changes);
          // Project properties are rewritten only if some change item is a BoardVariant update.
          // The current variant name stored on the assembly is passed in to pick the actual
          // properties.
          if (changes.Any<DesignChangeItemsViewModel>(c => c.Changes.Any<DesignChangeItem>(ci => ci.ObjectType == DataChangeObjectType.BoardVariant && ci.ChangeType == DataChangeType.Update)))
          {
            string projectPropertiesByName = DocumentProperties.GetModelStringProperty(boardContext.Assembly, "MelnotroMCAD_ProjectVariantName");
            foreach (Tuple<string, string> projectProperty in ChangeDetectionHelper.GetActualProjectProperties(boardData, projectPropertiesByName))
            {
              // Keys are adjusted by CorrectNameForCreo and then upper-cased. Values are cut to 80
              // characters: a 120-character value keeps its first 80, and a null value stays null.
              string key = ChangeDetectionHelper.CorrectNameForCreo(projectProperty.Item1).ToUpper();
              DocumentProperties.SetModelStringProperty(boardContext.Assembly, key, projectProperty.Item2?.Substring(0, Math.Min(projectProperty.Item2.Length, 80)));
            }
          }
          changes = null;
          progressData?.StartNewProgress("Closing parts...", 2);
          // Saves the board outline part before the document-level messages are logged as
          // warnings.
          CloseOpenParts(boardContext);
          foreach (string message in boardData.Messages)
            errorHandlingService.LogWarning(message, LogEntry.LogType.ExportStarting, null, null, null);
        }
        catch (Exception ex)
        {
          // Any exception from the import steps is logged rather than rethrown. Execution then
          // reaches the Save below, so a partly applied change set is saved as well.
          errorHandlingService.LogError(ex.Message, ex, LogEntry.LogType.ExportStarting, LogEntry.Status.Failed, null, null, null);
        }
        boardContext.Assembly?.Save();
      }
    }

    /// <summary>
    /// Same flow as ApplyChangesToBoard for a project, but without progress, the multi-region
    /// check, variant properties, or exception handling. A failure to create the assembly is thrown
    /// as InformationMessageException.
    /// </summary>
    public void ApplyChangesToProject(ProjectData project, IDesignData boardData, IList<DesignChangeItemsViewModel> changes, ServerSettingsLazyCache serverSettingsCache, UiProgressData progressData = null)
    {
      BoardContext boardContext = new BoardContext()
      {
        BoardData = boardData,
        Configuration = (CreoDesignDataConfiguration) settingsService.ApplicationSpecificDesignDataConfiguration(project, false)
      };
      string modelName = boardContext.Configuration.Project.ModelName;
      boardContext.Assembly = CreoHostingService.GetAssembly(modelName);
      if (boardContext.Assembly == null)
      {
        boardContext.Assembly = CreoHostingService.NewAssembly(modelName);
        if (boardContext.Assembly == null)
          throw new InformationMessageException("Failed to apply changes: can't create assembly '" + modelName + "'");
      }
      Initialize(boardContext);
      Update3DModels(boardContext, changes);
      BoardAssembly boardAssembly = new BoardAssembly(boardContext);
      boardContext.BoardOutlinePart = boardAssembly.BoardOutlinePart;
      boardContext.BoardOutlineComponent = boardAssembly.BoardOutlineComponent;
      BoardAssemblyImporter assemblyImporter = new BoardAssemblyImporter(boardContext, serverSettingsCache, compositionService, creoHostingService);
      assemblyImporter.ApplyChanges(boardData, changes);
      CloseOpenParts(boardContext);
      boardContext.Assembly.Save();
    }

    /// <summary>
    /// Writes the configuration's export flags into static ProExport settings and the STEP choice
    /// into the shared parts library, so they affect every later export until the next call. It
    /// also stores the repository's downloaded models folder in the context.
    /// </summary>
    private void Initialize(BoardContext boardContext)
    {
      ProExport.ModelExportWireframe = boardContext.Configuration.ModelExportWireframe;
      ProExport.ModelExportSurfaces = boardContext.Configuration.ModelExportSurfaces;
      ProExport.ModelExportSolid = boardContext.Configuration.ModelExportSolid;
      ProExport.ModelExportShells = boardContext.Configuration.ModelExportShells;
      partsLibrary.UseStepModel = boardContext.Configuration.UseStepModels;
      boardContext.DownloadedModelsFolderPath = partsLibrary.GetDownloadedModelsFolder(boardContext.Configuration.Project.RepositoryID);
    }

    /// <summary>
    /// Downloads the missing 3D models for the active variant and updates the changed body shapes
    /// with the local results. Errors are logged and not rethrown, so the caller goes on to apply
    /// changes anyway.
    /// </summary>
    private void Update3DModels(BoardContext boardContext, IList<DesignChangeItemsViewModel> changes)
    {
      using (ScopesLogger scopedLogger = new ScopesLogger(errorHandlingService, true))
      {
        // In local files test mode nothing is deleted or downloaded.
        if (boardContext.Configuration.LocalFilesTestMode)
          return;
        try
        {
          // If any change is a delete, every cached *_copper.step file is removed, so copper
          // models are fetched fresh instead of reusing stale ones.
          if (changes?.SelectMany<DesignChangeItemsViewModel, DesignChangeItem>(c => c.Changes).FirstOrDefault<DesignChangeItem>(x => x.ChangeType == DataChangeType.Delete) != null)
            RemoveDownloadedCopper3dModelFiles(boardContext.DownloadedModelsFolderPath);
          DesignChangeItem designChangeItem = changes?.SelectMany<DesignChangeItemsViewModel, DesignChangeItem>(vm => vm.Changes).FirstOrDefault<DesignChangeItem>(item => item.ChangeType == DataChangeType.Rebuild);
          // The first Rebuild change, if there is one, decides the variant. Otherwise the variant
          // ID and name stored on the board data are used. A null or empty ID takes the "[No
          // variations]" branch below.
          string projectVariantId = designChangeItem?.UniqueID ?? boardContext.BoardData.DesignVariantId;
          string projectName = designChangeItem?.VariantName ?? boardContext.BoardData.DesignVariantName;
          // The height setting is taken as millimetres and converted to board coordinates before
          // being passed, together with the variant ID, to select the models.
          int coord = measurementUnitsService.UnitToCoord(BoardUnitType.Mm, (double)settingsService.IgnoreComponentsSmallerThanHeight);
          IEnumerable<Board3dBodyModelData> allModelsForVariantId = boardContext.BoardData.GetAll3dBodyModelsForVariantId(projectVariantId, coord);
          if (!string.IsNullOrEmpty(projectVariantId))
            scopedLogger.Debug("Download missing models for variant " + projectName + " with Id = " + projectVariantId + ".");
          else
            scopedLogger.Debug("Download missing models for [No variations] variant.");
          // The download target folder is created first so the repository service has a place to
          // write files.
          if (!Directory.Exists(boardContext.DownloadedModelsFolderPath))
            Directory.CreateDirectory(boardContext.DownloadedModelsFolderPath);
          repositoryService.DownloadMissing3dBodyModels(serverConnectionService.CheckConnectionStatus(), allModelsForVariantId.ToList<Board3dBodyModelData>(), boardContext.DownloadedModelsFolderPath, boardContext.DownloadedModelsFolderPath);
          // For each distinct body shape of a component type whose model changed (the detection's shape change of
          // the type), the local path and names are copied from the matching downloaded model. Matching is by
          // server ID. Shapes with no match keep their old values.
          foreach (Board3dBodyModelData data in changes?.SelectMany<DesignChangeItemsViewModel, DesignChangeItem>(model => model.Changes).Where<DesignChangeItem>(item => item.ChangeType == DataChangeType.ShapeChanged && item.BoardComponentType?.BodyShape != null).Select<DesignChangeItem, ComponentBodyShape>(item => item.BoardComponentType.BodyShape).Distinct<ComponentBodyShape>().Select<ComponentBodyShape, Board3dBodyModelData>(shape => shape.ModelData).ToList<Board3dBodyModelData>())
          {
            Board3dBodyModelData downloadedModel = allModelsForVariantId.FirstOrDefault<Board3dBodyModelData>(model => model.ModelIdOnServer == data.ModelIdOnServer);
            if (downloadedModel != null)
            {
              data.ModelFilePath = downloadedModel.ModelFilePath;
              data.ModelPartName = downloadedModel.ModelPartName;
              data.ModelDisplayName = downloadedModel.ModelDisplayName;
              data.ModelFileExtension = downloadedModel.ModelFileExtension;
            }
          }
        }
        catch (Exception ex)
        {
          errorHandlingService.LogError("Error while update 3d models", ex, LogEntry.LogType.ExportStarting, LogEntry.Status.Failed, null, null, null);
        }
      }
    }

    /// <summary>
    /// Logs at most one warning when copper or via layers are present in the assembly but
    /// collaboration for them is switched off. Nothing is returned or changed.
    /// </summary>
    private void UpdateCopperAndViasToSettingsCorrespondance(BoardContext boardContext, ServerSettingsLazyCache serverSettingsCache)
    {
      bool collaborateCopper = boardContext.Configuration.EnableCopperCollaboration;
      bool collaborateVias = boardContext.Configuration.EnableViasCollaboration;
      // The first call passes empty layer and ID arguments and looks for copper layers; the second
      // passes the inter-layer name and vias ID and looks for via layers.
      bool foundCopperLayers = boardContext.Assembly.IsAnyTrueCopperLayerExistsAndNotSuppressed(string.Empty, string.Empty);
      bool foundViaLayers = boardContext.Assembly.IsAnyTrueCopperLayerExistsAndNotSuppressed(DesignConstants.InterLayerName, DesignConstants.ViasID);
      // With both settings off and both layer kinds present, one combined warning replaces the two
      // separate ones.
      if (!collaborateCopper && !collaborateVias && foundCopperLayers && foundViaLayers)
      {
        errorHandlingService.LogWarning(Melnotro.Designer.Mechatronic.Plugin.Common.Properties.LocalizedStrings.WarningCopperAndViasArePeresetButSettignsIsOff, LogEntry.LogType.ModelImportNew);
      }
      else
      {
        // The via warning below is reached only when copper collaboration is on, vias
        // collaboration is off, and via layers exist. In all other cases only the copper warning
        // can fire. For example, copper off, vias on, and copper layers found gives the copper
        // warning and then returns.
        if (!collaborateCopper || collaborateVias || !foundViaLayers)
        {
          if (!collaborateCopper && foundCopperLayers)
            errorHandlingService.LogWarning(Melnotro.Designer.Mechatronic.Plugin.Common.Properties.LocalizedStrings.WarningCopperIsPresentButSettingsIsOff, LogEntry.LogType.ModelUpdated);
          return;
        }
        errorHandlingService.LogWarning(Melnotro.Designer.Mechatronic.Plugin.Common.Properties.LocalizedStrings.WarningViasIArePresentButSettingsIsOff, LogEntry.LogType.ModelImportedOld);
      }
    }

    /// <summary>
    /// Deletes cached copper STEP files from the folder itself, not from subfolders. A missing
    /// folder is ignored.
    /// </summary>
    private void RemoveDownloadedCopper3dModelFiles(string path)
    {
      if (!Directory.Exists(path))
        return;
      foreach (string file in Directory.GetFiles(path, "*_copper.step"))
        File.Delete(file);
    }

    public bool SupportsApplication(HostingApplicationType application)
    {
      return application == HostingApplicationType.Creo;
    }

    /// <summary>
    /// Saves only the board outline part, and only if one was set in the context. No other part is
    /// touched.
    /// </summary>
    private void CloseOpenParts(BoardContext boardContext)
    {
      boardContext.BoardOutlinePart?.Save();
    }

    private void OnProgressStart(UiProgressData progressData, string status, int totalItems)
    {
      progressData?.Update(status, true, totalItems);
    }

    private void OnProgressChangeStatus(UiProgressData progressData, string status)
    {
      progressData?.Update(status, true);
    }

    private void OnProgressIncrement(UiProgressData progressData) => progressData?.IncProgress();

    /// <summary>
    /// Both transforms return the design unchanged.
    /// </summary>
    public IDesignData ImportTransform(IDesignData design) => design;

    public IDesignData ExportTransform(IDesignData design) => design;

    /// <summary>
    /// With no progress object, no handlers are attached, so the importer's events go unobserved.
    /// </summary>
    private void ConnectProgressImporter(UiProgressData progressData, BoardAssemblyImporter importer)
    {
      if (progressData == null)
        return;
      importer.ProgressIncremented += () => progressData.IncProgress();
      importer.ProgressStatusChanged += status => progressData.Update(status, false);
      // When the importer starts a new range, the current status message is kept and only the item
      // count is reset.
      importer.ProgressStarted += count => progressData.StartNewProgress(progressData.StatusMessage, count);
    }

    public IDictionary<string, IList<BoardComponentInfo>> GetComponentInfosByCCIDs(
      IEnumerable<string> ccids,
      string ccidParameterName)
    {
      return null;
    }

    public int SafePullComponentsAmountTreshold => 500;

    public void CleanUpBoardPrimitives(ProjectData project)
    {
    }

    public void ClearExportedPartsData()
    {
    }

    public void ClearDownloadedProjectModelsData(bool notClearCachedFiles)
    {
    }

    public void ClearCachedBoardDesignDecals(bool notClearCachedFiles)
    {
    }
  }
}
