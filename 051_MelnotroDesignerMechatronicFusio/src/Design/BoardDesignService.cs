using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Composition;
using Melnotro.Designer.Mechatronic.Contracts.Design.Board;
using Melnotro.Designer.Mechatronic.Contracts.Design.Changes;
using Melnotro.Designer.Mechatronic.Contracts.Issues;
using static Melnotro.Designer.Mechatronic.Contracts.LogEntry;
using Melnotro.Designer.Mechatronic.Contracts.Settings.Caching;
using Melnotro.Designer.Mechatronic.Core;
using Melnotro.Designer.Mechatronic.Design;
using Melnotro.Designer.Mechatronic.FusionAddIn.Extensions;
using Melnotro.Designer.Mechatronic.FusionAddIn.FusionCollaboration;
using Melnotro.Designer.Mechatronic.FusionAddIn.HostLib;
using Melnotro.Designer.Mechatronic.FusionAddIn.Properties;
using Melnotro.Designer.Mechatronic.FusionAddIn.Serialization;
using Melnotro.Designer.Mechatronic.FusionAddIn.Services;
using LinearAlgebra.Matricies;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Diagnostics;
using System.Linq;
using System.IO;
using System.Xml;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using System.Globalization;
using Melnotro.Designer.Mechatronic.Contracts.Sketches;
using Melnotro.Designer.Mechatronic.Core.Utils;
using System.Reflection;
using Newtonsoft.Json.Linq;

namespace Melnotro.Designer.Mechatronic.FusionAddIn.Design
{
    [Export(typeof(IBoardDesignService))]
    class BoardDesignService : IBoardDesignService, IApplicationSpecific
    {
        [Import]
        private IComponentCompositionService compositionService = null;
        [Import]
        private IRepositoryService repositoryService = null;
        [Import]
        private IServerConnectionService serverConnectionService = null;
        [Import]
        private IErrorHandlingService errorHandlingService = null;
        [Import]
        private IBoardGeometryService boardGeometryService = null;
        [Import]
        private IDocumentService documentService = null;
        [Import]
        private IProjectService projectService = null;
        [Import]
        private IMeasurementUnitsService measurementUnitsService = null;
        [Import]
        private ISettingsService settingsService = null;
        [Import]
        private ISketchSmartModificationService sketchSmartModificationService = null;
        [Import]
        private IUiService uiService = null;
        private HashSet<string> listRemovedComponents = new HashSet<string>();
        private List<BoardComponent> listCachedComponents = new List<BoardComponent>();
        private HashSet<string> cachedFiles = new HashSet<string>();
        private Dictionary<string, ComponentBodyShape> dictShapes = new Dictionary<string, ComponentBodyShape>();
        private const int MillisecondsToAbortComponentsAdding = 300000;
        private const int MaxTry = 10;
        private SerializedComponentsStorage serializedComponentsStorage;

        #region IBoardDesignService implementation

        public void ApplyChangesToBoard(object configuration, IDesignData boardData, IList<DesignChangeItemsViewModel> changes, ServerSettingsLazyCache serverSettingsCache, bool isSubAssembly, UiProgressData progressData = null, bool freshPull = false)
        {
            using (new ScopesLogger(errorHandlingService, true))
            {
                FusionApplication app = FusionApplication.Get();
                bool noCurrentProject = projectService.CurrentProject == null;
                FusionDesignDocument designDoc = noCurrentProject ? app.ActiveDocument : ProjectService.GetDocument(projectService.CurrentProject);

                if (designDoc != null)
                {
                    FusionDesignDocument activeDocument = OpenDocumentForDeviceContext(designDoc, out bool isComplexAssembly);

                    if (isComplexAssembly)
                    {
                        designDoc = activeDocument;
                        if (designDoc == null)
                        {
                            // Warnings get added by the method already
                            return;
                        }
                    }

                    ApplyChangesToBoardInternal(designDoc, boardData, changes, serverSettingsCache, progressData, freshPull);

                    FusionComponent boardComponent = DocumentService.FindBoardComponent(designDoc);
                    if (noCurrentProject && boardComponent.IsGroundedToParent)
                    {
                        uiService.ShowWarning(LocalizedStrings.WarningDefaultGroudingIsActiv, string.Empty);
                    }

                    string designDocName = designDoc.Name;
                    errorHandlingService.Logger.Debug("Saving document: '" + designDocName + "'");
                    if (!designDoc.Save("Applied changes"))
                    {
                        errorHandlingService.LogError("Failed to save document: '" + designDocName + "'", null);
                    }

                    if (isComplexAssembly)
                    {
                        errorHandlingService.Logger.Debug("Closing document: " + designDocName);
                        if (!designDoc.Close())
                        {
                            errorHandlingService.LogError("Failed to close document: '" + designDocName + "'", null);
                        }

                        DocumentService.DeepRefreshActiveDocument();
                    }
                }
                else
                {
                    errorHandlingService.LogError("Cannot find document for current project", null);
                }
            }
        }

        public void ApplyChangesToProject(ProjectData project, IDesignData boardData, IList<DesignChangeItemsViewModel> changes, ServerSettingsLazyCache serverSettingsCache, UiProgressData progressData = null)
        {
            FusionDesignDocument activePartDocument = FusionApplication.Get().ActiveDocument;

            FusionDesignDocument designDoc = project is null ? activePartDocument : ProjectService.GetDocument(project);

            if (designDoc != null)
            {
                activePartDocument = OpenDocumentForDeviceContext(designDoc, out bool isComplexAssembly);

                if (isComplexAssembly)
                {
                    designDoc = activePartDocument;
                    if (designDoc == null)
                    {
                        // Warnings get added by the method already
                        return;
                    }
                }

                ApplyChangesToBoardInternal(designDoc, boardData, changes, serverSettingsCache, progressData);
                
                // Save active document for future board modifications
                string activePartDocumentName = designDoc.Name;
                errorHandlingService.Logger.Debug("Saving document: '" + activePartDocumentName + "'");
                if (!designDoc.Save("Applied changes"))
                {
                    errorHandlingService.LogError("Failed to save document: '" + activePartDocumentName + "'", null);
                }

                if (isComplexAssembly)
                {
                    errorHandlingService.Logger.Debug("Closing document: " + activePartDocumentName);
                    if (!designDoc.Close())
                    {
                        errorHandlingService.LogError("Failed to close document: '" + activePartDocumentName + "'", null);
                    }

                    DocumentService.DeepRefreshActiveDocument();
                }
            }
            else
            {
                errorHandlingService.LogError("Cannot find document for current project", null);
            }
        }

        /// <summary>
        /// For fusion collaboration only, not implemented for collaboration
        /// </summary>
        /// <param name="designData"></param>
        /// <returns></returns>
        public IEnumerable<Board3dBodyModelData> Get3DModelsToUpload(IDesignData designData)
        {
            return null;
        }

        public IDictionary<string, IList<BoardComponentInfo>> GetComponentInfosByCCIDs(IEnumerable<string> ccids, string ccidParameterName)
        {
            return null;
        }

        /// <summary>
        /// How many components should we synchronize without additional question to user
        /// </summary>
        public int SafePullComponentsAmountTreshold { get { return 100; } }

        public IDesignData GetDesignData(DesignDataConfiguration configuration, ServerSettingsLazyCache serverSettingsCache, UiProgressData progressData = null)
        {
            FusionDesignDocument activeDocument = projectService.CurrentProject == null ? FusionApplication.Get().ActiveDocument : ProjectService.GetDocument(projectService.CurrentProject);
            if (activeDocument == null)
            {
                return null;
            }

            return GetDesignDataInternal(activeDocument, serverSettingsCache, false, progressData);
        }

        public IDesignData GetDesignDataForProject(ProjectData project, ServerSettingsLazyCache serverSettingsCache, bool forceModelsUpdate, UiProgressData progressData = null)
        {
            FusionDesignDocument designDoc = project == null ? FusionApplication.Get().ActiveDocument : ProjectService.GetDocument(project);

            if (designDoc == null)
            {
                return null;
            }

            return GetDesignDataInternal(designDoc, serverSettingsCache, true, progressData);
        }

        public bool IsDesignValid(object configuration, IDesignData design, List<IssueDescriptor> errors, List<IssueDescriptor> warnings, List<IssueDescriptor> notifications)
        {
            FusionDesignDocument activeDocument = projectService.CurrentProject == null ? FusionApplication.Get().ActiveDocument : ProjectService.GetDocument(projectService.CurrentProject);

            if (activeDocument == null)
            {
                errors.Add(new IssueDescriptor(design.DesignFileName, BoardObjectType.ImportedChange, LogType.Error, Status.Failed, "No active document"));
                return false;
            }

            FusionComponent parentComponent = DocumentService.FindBoardComponent(activeDocument);
            bool designValid = true;
            
            if (parentComponent == null)
            {
                designValid = false;
                errors.Add(new IssueDescriptor(design.DesignFileName, BoardObjectType.ImportedChange, LogType.Error, Status.Failed, "Board cannot be found"));
            }
            else
            {
                IList<string> notSupportedFeatures = activeDocument.GetNotSupportedFeatureNames();                
                if (notSupportedFeatures.Any())
                {
                    string errorMessage = "Warning: The following features in the board part are not supported and will not be sent to ECAD:" + Environment.NewLine + notSupportedFeatures.Aggregate((a, b) => $"{a}, {b}");
                    notifications.Add(new IssueDescriptor(design.DesignFileName, BoardObjectType.ImportedChange, LogType.Error, Status.Success, errorMessage));
                }
            }

            return designValid;
        }

        public bool SupportsApplication(HostingApplicationType applicationId)
        {
            return applicationId == HostingApplicationType.Fusion360;
        }

        public void Upload3DModels(IDesignData designData, bool forceModelsUpdate)
        {
            List<Board3dBodyModelData> board3DModels = designData.GetAll3dBodyModels(true).Where(m => String.IsNullOrEmpty(m.ModelIdOnServer) && !String.IsNullOrEmpty(m.ModelFilePath)).ToList();
            List<Board3dBodyModelData> emptyModels = board3DModels.Where(m => !File.Exists(m.ModelFilePath)).ToList();
            List<Board3dBodyModelData> emptyFiles = board3DModels.Where(m => File.Exists(m.ModelFilePath) && IoUtilities.IsEmptyFile(m.ModelFilePath)).ToList();
            foreach (Board3dBodyModelData model in emptyModels)
            {
                errorHandlingService.Logger.Warn("Could not upload model with path '" + model.ModelFilePath + "' - file not found.");
            }

            foreach (Board3dBodyModelData model in emptyFiles)
            {
                errorHandlingService.Logger.Warn("Skip upload model with path '" + model.ModelFilePath + "' - file is empty.");
            }

            List<Board3dBodyModelData> toUpload = board3DModels.Except(emptyModels).Except(emptyFiles).ToList();

            repositoryService.Push3dBodyModels(serverConnectionService.CheckConnectionStatus(true, false), toUpload);


            DeleteModelTempFiles(board3DModels);
        }

        #endregion IBoardDesignService implementation

        private static void UpdateTimeline(FusionDesignDocument designDoc, ScopesLogger log)
        {
            log.Debug("Start update timeline");
            designDoc.UpdateTimeline();
            log.Debug("End update timeline");
        }

        private static void DeleteModelTempFiles(List<Board3dBodyModelData> models)
        {
            foreach (Board3dBodyModelData sendModel in models)
            {
                if (!string.IsNullOrEmpty(sendModel.ModelFilePath) && File.Exists(sendModel.ModelFilePath))
                {
                    try
                    {
                        File.Delete(sendModel.ModelFilePath);
                    }
                    catch (Exception)
                    {
                        //ingnore
                    }
                }
            }
        }

        private static ComponentManager CreateComponentManager(FusionDesignDocument designDoc)
        {
            return FusionApplication.Get().IsTeamHub ? new ComponentManager(LocalizedStrings.NameFolderComponents) : new ComponentManager(designDoc.ParentFolder, LocalizedStrings.NameFolderComponents);
        }

        /// <summary>
        /// Return true if need continue
        /// </summary>
        /// <param name="componentManager"></param>
        /// <param name="dict"></param>
        /// <param name="componentFileName"></param>
        /// <param name="position"></param>
        /// <param name="log"></param>
        /// <param name="component"></param>
        /// <returns>Return true if need continue</returns>
        
        private static bool InsertComponent(ComponentManager componentManager, Dictionary<string, FusionComponent> dict, string componentFileName, DoubleMatrix position, ScopesLogger log, out FusionComponent component)
        {
            if (!dict.ContainsKey(componentFileName))
            {
                log.Debug("Insert component " + componentFileName);
                component = componentManager.PlaceComponent(componentFileName, position);

                if (component == null)
                {
                    log.Debug("Error insert component " + componentFileName);
                    return false;
                }

                dict.Add(componentFileName, component);
            }
            else
            {
                log.Debug("Place exist component " + componentFileName);
                component = componentManager.PlaceExistComponent(dict[componentFileName], position);

                if (component == null)
                {
                    log.Debug("Error place exist component " + componentFileName);
                    log.Debug("Insert component exist component " + componentFileName);
                    component = componentManager.PlaceComponent(componentFileName, position);
                }
                else
                {
                    component.Transformation = position;
                    FusionApplication.Get().ActiveDocument.CreateSnapshot();
                }

                if (component == null)
                {
                    log.Debug("Error insert component " + componentFileName);
                    return false;
                }
            }

            FusionApplication.DoEvents();

            return true;
        }

        private static void EnableOfflineMode(bool connection)
        {
            FusionApplication app = FusionApplication.Get();
            int tryCnt = 0;
            while(app.IsOffLine == connection && tryCnt < MaxTry)
            {
                tryCnt++;
                FusionApplication.ExecuteDefaultCommand("WorkOfflineCommand");
                FusionApplication.WaitFor(3);
            }
        }

        /// <summary>
        /// Return FolderNode
        /// </summary>
        /// <returns></returns>
        private static FusionFolderNode GetFolderForComponent()
        {
            string[] namesHeirarchy = Settings.Default.DefaultComponentsDirectory.Split('\\');
            string[] idsHeirarchy = Settings.Default.IdDefaultComponentsDirectory.Split('\\');

            List<string> listIds = new List<string>();

            FusionApplication app = FusionApplication.Get();
            FusionProjectNode project = null;
            FusionFolderNode folder = null;

            if (string.IsNullOrEmpty(Settings.Default.IdDefaultComponentsDirectory))
            {
                IFusionNode projectNode = app.CreateProjectNode(namesHeirarchy[0]);
                project = projectNode as FusionProjectNode;
                Settings.Default.IdDefaultComponentsDirectory = projectNode.Id + @"\";
                Settings.Default.Save();
            }
            else
            {
                if (!string.IsNullOrEmpty(idsHeirarchy[0]))
                    project = app.GetProjectById(idsHeirarchy[0]) as FusionProjectNode;

                if (project == null)
                {
                    project = app.CreateProjectNode(namesHeirarchy[0]) as FusionProjectNode;
                    Settings.Default.IdDefaultComponentsDirectory = project.Id + @"\";
                    Settings.Default.Save();
                    idsHeirarchy = new string[1] { project.Id };
                }
            }

            if (idsHeirarchy.Length > 1)
            {
                folder = project.GetChildFolderNodeById(idsHeirarchy.LastOrDefault()) as FusionFolderNode;
            }
                
            if (folder == null)
            {
                listIds.Add(project.Id);

                int i = 0;
                folder = project.RootFolder as FusionFolderNode;
                foreach (string nodeName in namesHeirarchy.Skip(1))
                {
                    i++;

                    if (!string.IsNullOrEmpty(nodeName))
                    {
                        FusionFolderNode child = null;

                        if (idsHeirarchy.Length > i && !string.IsNullOrEmpty(idsHeirarchy[i]) )
                        { 
                            child = folder.GetChildNodeById(idsHeirarchy[i]) as FusionFolderNode;
                        }

                        if (child == null)
                        {
                            child = folder.CreateChildNode(nodeName, FusionNodeType.Folder) as FusionFolderNode;
                        }

                        folder = child;

                        listIds.Add(folder.Id);
                    }
                }

                Settings.Default.IdDefaultComponentsDirectory = string.Join(@"\", listIds);
                Settings.Default.Save();
            }

            return folder;
        }

        private FusionDesignDocument OpenDocumentForDeviceContext(FusionDesignDocument designDoc, out bool isComplexAssembly)
        {
            var result = DocumentService.OpenDocumentForDeviceContext(
                designDoc,
                "Saved before applying changes",
                "Failed to apply changes",
                out isComplexAssembly,
                false);

            if (!isComplexAssembly)
            {
                return null;
            }

            ((ProjectService)projectService).UpdateAcknowledgementFromCurrentProject(result);

            return result;
        }

        AttributeCollection CreateAttributeCollectionForComponent(BoardComponent boardComponent, ScopesLogger log)
        {
            AttributeCollection results = new AttributeCollection();
            results.AddOrUpdateAttribute(AttributesHelper.MelnotroAttributesGroupName, AttributesHelper.ComponentParameterType, "Component");
            results.AddOrUpdateAttribute(AttributesHelper.MelnotroAttributesGroupName, AttributesHelper.ComponentParameterDesignator, boardComponent.Designator);
            results.AddOrUpdateAttribute(AttributesHelper.MelnotroAttributesGroupName, AttributesHelper.ComponentParameterId, boardComponent.Id);

            log.Debug(
                $"Adding component {boardComponent} into " +
                $"{(String.IsNullOrEmpty(boardComponent.BoardRegionName) ? "root assembly" : boardComponent.BoardRegionName + " region")} " +
                $"{(boardComponent.IsMcadUsesOwn3dBody ? "(uses own body)" : $"(uses AD body) {(boardComponent.ComponentType?.BodyShape?.ModelData?.IsEcadProvidesRaw3dModel == true ? "(applies footprint transform)" : "(ignores footprint transform)")}")}");

            BoardComponentType type = boardComponent.ComponentType;

            Board3dBodyModelData modelData = type.BodyShape.ModelData;
            results.AddOrUpdateAttribute(AttributesHelper.MelnotroComponentAttributesGroupName, AttributesHelper.ComponentTypeParameterId, type.Id);
            results.AddOrUpdateAttribute(AttributesHelper.MelnotroComponentAttributesGroupName, AttributesHelper.ComponentTypeParameterItemGuid, type.ItemGuid);
            results.AddOrUpdateAttribute(AttributesHelper.MelnotroComponentAttributesGroupName, AttributesHelper.ComponentTypeParameterRevisionGuid, type.RevisionGuid);
            results.AddOrUpdateAttribute(AttributesHelper.MelnotroComponentAttributesGroupName, AttributesHelper.ComponentTypeParameterPartName, modelData.ModelPartName);
            results.AddOrUpdateAttribute(AttributesHelper.MelnotroComponentAttributesGroupName, AttributesHelper.ComponentTypeParameterIdOnServer, modelData.ModelIdOnServer);
            results.AddOrUpdateAttribute(AttributesHelper.MelnotroComponentAttributesGroupName, AttributesHelper.ComponentTypeParameterFileHash, modelData.ModelFileHash);
            results.AddOrUpdateAttribute(AttributesHelper.MelnotroComponentAttributesGroupName, AttributesHelper.ComponentTypeParameterExtension, modelData.ModelFileExtension);
            results.AddOrUpdateAttribute(AttributesHelper.MelnotroComponentAttributesGroupName, AttributesHelper.ComponentTypeParameterHeight, type.BodyShape.Height.ToString());

            if (boardComponent.ComponentType?.Properties == null)
            {
                log.Debug($"Component {boardComponent} haven't ECAD properties");
                return results;
            }

            foreach (Tuple<string, string> tuple in boardComponent.ComponentType.Properties.Where(tuple => !String.IsNullOrEmpty(tuple.Item2)))
            {
                results.AddOrUpdateAttribute(AttributesHelper.MelnotroPCBComponentAttributes, tuple.Item1, tuple.Item2);
            }
            return results;
        }

        void ClearComponentsWithoutAttributes(FusionDesignDocument fusionDesignDocument)
        {
            foreach (var item in fusionDesignDocument.GetComponents().Select(component => new { component, type = AttributesHelper.GetAttributeValue(component, AttributesHelper.MelnotroAttributesGroupName, AttributesHelper.ComponentParameterType) }).Where(a => string.IsNullOrEmpty(a.type)).Select(a => a.component).ToList())
            {
                ComponentDelete(fusionDesignDocument, new SimpleFusionComponentProxy(item));
            }
        }

        private bool Update3dModels(IDesignData boardData, IEnumerable<DesignChangeItemsViewModel> changes, ComponentManager componentManager, string importedComponentsFolderPath, ServerSettingsLazyCache serverSettingsCache)
        {
            using (ScopesLogger log = new ScopesLogger(errorHandlingService, false))
            {
                DesignChangeItem boardDataChange = changes?.SelectMany(vm => vm.Changes).FirstOrDefault(item => item.ChangeType == DataChangeType.BoardData);
                string variantId = boardDataChange?.UniqueID ?? boardData.DesignVariantId;
                string variantName = boardDataChange?.VariantName ?? boardData.DesignVariantName;

                double ignoreSize = (double)Settings.Default.IgnoreComponentsSmallerThanHeight;
                ignoreSize = measurementUnitsService.UnitToCoord(BoardUnitType.Mil, ignoreSize);
                List<Board3dBodyModelData> board3dModels = boardData.GetAll3dBodyModelsForVariantId(variantId, ignoreSize).ToList();
                if (!string.IsNullOrEmpty(variantId))
                {
                    log.Debug("Download missing models for variant " + variantName + " with Id = " + variantId + ".");
                }
                else
                {
                    log.Debug("Download missing models for [No variations] variant.");
                }

                repositoryService.DownloadMissing3dBodyModels(serverConnectionService.CheckConnectionStatus(true, false), board3dModels, importedComponentsFolderPath, importedComponentsFolderPath);
                List<Board3dBodyModelData> modelsFromServer = board3dModels.Where(m => !m.IsCopperModel()).ToList(); // since copper 3d models are treated differently and got into the above UpdateCopper3dModels
                List<string> modelPaths = GetUpdatedComponentModelPaths(modelsFromServer, boardData, variantId, serverSettingsCache);
                bool cacheSuccessfullyCreated = CacheLocalFiles(modelPaths, componentManager, log);
                if (!cacheSuccessfullyCreated)
                {
                    return false;
                }

                List<Board3dBodyModelData> shownModels = changes.SelectMany(model => model.Changes)
                    .Where(item => item.ChangeType == DataChangeType.ComponentVisibilityChanged && item.ChangeSubType == DataChangeSubType.Footprint)
                    .Select(item => item.BoardObject)
                    .OfType<BoardComponent>()
                    .Select(component => component.ComponentType.BodyShape)
                    .Distinct()
                    .Select(shape => shape.ModelData)
                    .ToList();

                foreach (Board3dBodyModelData data in shownModels)
                {
                    Board3dBodyModelData downloadedModel = board3dModels.FirstOrDefault(model => model.ModelIdOnServer == data.ModelIdOnServer);
                    if (downloadedModel != null)
                    {
                        data.ModelFilePath = downloadedModel.ModelFilePath;
                        data.ModelPartName = downloadedModel.ModelPartName;
                        data.ModelDisplayName = downloadedModel.ModelDisplayName;
                        data.ModelFileExtension = downloadedModel.ModelFileExtension;
                    }
                }

                return true;
            }
        }

        List<string> GetUpdatedComponentModelPaths(List<Board3dBodyModelData> models, IDesignData boardData, string variantId, ServerSettingsLazyCache serverSettingsCache)
        {
            using (ScopesLogger log = new ScopesLogger(errorHandlingService, false))
            {
                List<string> modelPaths = models.Select(data => data.ModelFilePath).ToList();
                foreach (BoardComponentType type in boardData.GetComponentTypesForBoardVariant(variantId, out _))
                {
                    string oldFilePath = type.BodyShape.ModelData.ModelFilePath;
                    string directory = Path.GetDirectoryName(oldFilePath);

                    if (String.IsNullOrEmpty(directory))
                    {
                        errorHandlingService.Logger.Warn("Could not extract directory path from model file path '" + oldFilePath + "'.");
                        continue;
                    }

                    string name = GetModelNameForComponentType(type, serverSettingsCache, true);
                    string expectedFilePath = Path.Combine(directory, name + type.BodyShape.ModelData.ModelFileExtension);

                    if (oldFilePath == expectedFilePath)
                    {
                        log.Debug($"Computing updated model name for component type {type} resulted into unchanged name {expectedFilePath}.");
                        continue;
                    }

                    string path = modelPaths.FirstOrDefault(s => s == oldFilePath);
                    if (path == null)
                    {
                        errorHandlingService.Logger.Warn("File path " + oldFilePath + " was not found among provided among original model path.");
                        continue;
                    }

                    log.Debug("Replace upload file path '" + path + "' with '" + expectedFilePath + "'.");
                    int index = modelPaths.IndexOf(path);
                    modelPaths[index] = expectedFilePath;
                    if (File.Exists(oldFilePath) && !File.Exists(expectedFilePath))
                    {
                        File.Copy(oldFilePath, expectedFilePath);
                        log.Debug("Create file copy with new name from '" + oldFilePath + "' into '" + expectedFilePath + "'.");
                    }
                }

                return modelPaths;
            }
        }

        string GetModelNameForComponentType(BoardComponentType componentType, ServerSettingsLazyCache serverSettingsCache, bool reportIssuesToUser)
        {
            return Melnotro.Designer.Mechatronic.Core.Utils.FileUtils.RemoveIllegalPathChars(BoardComponentTypeUtils.GenerateMcadModelName(componentType, serverSettingsCache, errorHandlingService, reportIssuesToUser: reportIssuesToUser));
        }

        private void UpdateCopper3dModels(IDesignData boardData, string importedComponentsFolderPath)
        {
            using (ScopesLogger log = new ScopesLogger(errorHandlingService, true))
            {
                repositoryService.DownloadMissing3dBodyModels(serverConnectionService.CheckConnectionStatus(true, false),
                                                              boardData.GetAllCopper3dBodyModels().ToList(),
                                                              importedComponentsFolderPath, importedComponentsFolderPath);

                log.Debug("Update 3d copper models");
            }
        }

        private void ApplyChangesToBoardInternal(FusionDesignDocument designDoc, IDesignData boardData, IList<DesignChangeItemsViewModel> changes, ServerSettingsLazyCache serverSettingsCache, UiProgressData progressData = null, bool freshPull = false)
        {
            using (ScopesLogger log = new ScopesLogger(errorHandlingService, true))
            {
                FusionApplication app = FusionApplication.Get();

                bool bSaveVisibility = app.IsCommandPromptShown;
                app.IsCommandPromptShown = false;

                dictShapes.Clear();
                cachedFiles.Clear();
                listCachedComponents.Clear();

                // Update route tool path visibility before timeline operations to obtain correct composite geometry using relevant RTP cutouts.
                RouteToolPathUtils.DisplayRouteToolPathInfo(errorHandlingService, boardData);

                // Apply cutouts from RTPs as results of Apply To ECAD button press
                IEnumerable<BoardCutout> routeToolPathCutouts = RouteToolPathUtils.GetRouteToolPathCutouts(boardData);
                FusionDesignDocumentExtensions.SetRouteToolPathCutouts(designDoc, routeToolPathCutouts);

                serializedComponentsStorage = new SerializedComponentsStorage(designDoc, errorHandlingService);

                EnableOfflineMode(true);

                listRemovedComponents.Clear();

                Melnotro.Designer.Mechatronic.FusionAddIn.FusionCollaboration.BoardExporter.SetAttributeAllComponents(designDoc);

                ComponentManager componentManager = CreateComponentManager(designDoc);

                // we can't control when fusion 360 performs the model detail changing, so it makes not sense to perform the uploading
                // if there are no added components, since fusion 360 is able to determine the component status itself(online/offline)
                // According to the above, there is no need to cache copers3ds only when board shape is changed.
                string importedComponentsFolderPath = Path.Combine(Path.GetTempPath(), designDoc.Name);
                if (changes.SelectMany(x => x.Changes).Where(x => x.ChangeType == DataChangeType.BoardOutline).Any(x => x.BoardOutlineChangeDetails.Contains("Shape")))
                {
                    Directory.CreateDirectory(importedComponentsFolderPath);
                    UpdateCopper3dModels(boardData, importedComponentsFolderPath); // we get all copper 3d
                }

                if (HasAddedOrChangedComponents(changes))
                {
                    if (progressData != null)
                    {
                        progressData.Update("Import Missing 3D Models", false);
                    }

                    Directory.CreateDirectory(importedComponentsFolderPath);
                    bool cacheSuccessfullyCreated = Update3dModels(boardData, changes, componentManager, importedComponentsFolderPath, serverSettingsCache);

                    if (!cacheSuccessfullyCreated)
                    {
                        return;
                    }
                }

                designDoc.CreateSnapshot();

                IDesignData oldBoardData = freshPull ? null : GetDesignDataInternal(designDoc, serverSettingsCache, false);
                BoardConstructor boardConstructor = new BoardConstructor(errorHandlingService, boardGeometryService, oldBoardData, documentService, sketchSmartModificationService);

                ((DocumentService)documentService).ActiveProjectVariantName = boardData.DesignVariantName;

                bool isComponentChanged = IsComponentChanged(changes);
                int componentChangesCount = ComponentChangesCount(changes);

                if (isComponentChanged)
                {
                    try
                    {
                        progressData?.StartNewProgress("Applying Component Changes...", componentChangesCount);
                        Dictionary<string, FusionComponent> dict = new Dictionary<string, FusionComponent>();
                        ApplyComponentChanges(boardData, changes, componentManager, designDoc, progressData, serverSettingsCache, ref dict);
                        ApplyComponentTypeChanges(changes, boardData, componentManager, designDoc, progressData, serverSettingsCache, ref dict);
                        InsertCachedFiles(boardData, designDoc, componentManager, progressData, serverSettingsCache, ref dict);
                        ClearComponentsWithoutAttributes(designDoc);
                        ExecuteRemovedOrFailedComponents(designDoc);
                    }
                    finally
                    {
                        serializedComponentsStorage.Save();
                        serializedComponentsStorage = null;
                    }
                }

                boardConstructor.ApplyBoardChanges(boardData, changes, designDoc, progressData);
                errorHandlingService.Logger.Info("Project variant is " + boardData.DesignVariantName);

                FusionApplication.TimelineToEnd();
                
                if (isComponentChanged)
                {
                    CheckForBrokenComponents(designDoc);
                }

                FusionApplication.FitView();

                app.IsCommandPromptShown = bSaveVisibility;
            }
        }

        private bool IsComponentChanged(IList<DesignChangeItemsViewModel> changes)
        {
            return changes.Any(change => change.Changes.Any(x => x.ObjectType == DataChangeObjectType.BoardComponentType || x.ObjectType == DataChangeObjectType.Component || x.ObjectType == DataChangeObjectType.BoardPart));
        }

        private void InsertCachedFiles(IDesignData boardData, FusionDesignDocument designDoc, ComponentManager componentManager, UiProgressData progressData, ServerSettingsLazyCache serverSettingsCache, ref Dictionary<string, FusionComponent> dict)
        {
            if (listCachedComponents.Count == 0)
            {
                return;
            }

            EnableOfflineMode(false);

            progressData?.StartNewProgress("Cached component insert...", listCachedComponents.Count);

            bool insertWasSuccessful = EnsureComponentsInserted(boardData, designDoc, componentManager, progressData, serverSettingsCache, ref dict, ref listCachedComponents, true);

            if (!insertWasSuccessful && listCachedComponents.Any())
            {
                IEnumerable<string> strings = listCachedComponents.Select(c => c.Designator + " : " + c.ComponentType.Id);
                errorHandlingService.LogWarning($"Fusion 360 was not be able to import the following models: {String.Join(", ", strings)}.");
            }

            EnableOfflineMode(true);
        }

        /// <summary>
        /// Return true if everything is good
        /// </summary>
        /// <param name="modelPaths"></param>
        /// <param name="componentManager"></param>
        private bool CacheLocalFiles(List<string> modelPaths, ComponentManager componentManager, ScopesLogger log)
        {
            List<string> caches = Directory.GetFiles(Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + @"\Autodesk\Autodesk Fusion 360\" + FusionApplication.UserId + @"\W.login\F").Where(p => Path.GetExtension(p) == "._xx").ToList();
            Dictionary<string, string> dictCache = GetDictionaryCache(caches);

            Dictionary<string, string> dictionaryFromModelPath = modelPaths.Where(x => !string.IsNullOrEmpty(x)).Distinct().ToDictionary(Path.GetFileNameWithoutExtension, path => path);
            List<string> listFilesToCache = dictionaryFromModelPath.Keys.Except(dictCache.Keys).ToList();

            bool bFound = false;
            if (listFilesToCache.Count == 0)
            {
                bFound = componentManager.UseCachedComponents(dictionaryFromModelPath.Values.ToList(), dictionaryFromModelPath.Where(x => dictCache.ContainsKey(x.Key)).Select(s => dictCache[s.Key]).ToList());
            }

            FusionApplication.DoEvents();

            if (!bFound && !componentManager.UploadMissingComponents(dictionaryFromModelPath.Values.ToList()))
            {   
                errorHandlingService.LogError("Error upload components", null);
                return false;
            }

            HashSet<string> cachedComponents = new HashSet<string>(componentManager.GetCached());

            foreach (var kv in dictCache)
            {
                if (cachedComponents.Contains(kv.Value))
                {
                    cachedFiles.Add(kv.Key);
                }
            }

            FusionApplication.DoEvents();

#if !Debug
            if (!componentManager.EnsureAllComponentsUploaded(log))
            {
                errorHandlingService.LogError("Fusion 360 failed to upload all components due to server connection problems. Please try again later.", null);
                return false;
            }
#endif

            return true;
        }
        /// <summary>
        /// Return dictionary where key is file name, value is coach file name
        /// </summary>
        /// <param name="files"></param>
        /// <returns></returns>
        private Dictionary<string, string> GetDictionaryCache(List<string> files)
        {
            using (ScopesLogger log = new ScopesLogger(errorHandlingService, true))
            {
                Dictionary<string, string> dict = new Dictionary<string, string>();

                try
                {
                    foreach (string file in files.Select(s => new FileInfo(s)).OrderBy(x => x.CreationTime).Select(s => s.FullName).ToList())
                    {
                        XmlDocument xmlDocument = new XmlDocument();
                        log.Trace("Processing cache file '" + file + "'");
                        xmlDocument.Load(file);
                        XmlNode filenameNode = xmlDocument.SelectSingleNode("/MetaData/WIPFileMetaData/FileName");
                        if (filenameNode == null)
                        {
                            continue;
                        }
                        if (filenameNode.FirstChild?.Value == null)
                        {
                            continue;
                        }
                        string key = "";
                        try 
                        {
                            key = Path.GetFileNameWithoutExtension(filenameNode.FirstChild.Value);
                            if (String.IsNullOrEmpty(key))
                            {
                                continue;
                            }
                        }
                        catch(Exception ex) 
                        {
                            log.Debug("Filename '" + filenameNode.FirstChild.Value + "' is is wrong and will be ignored dues to " + ex.Message);
                            continue;
                        }
                        string value = xmlDocument.SelectSingleNode("/MetaData/WIPFileMetaData/documentUniqueIdAcrossVersions")?.LastChild.Value;
                        if (string.IsNullOrEmpty(value))
                        {
                            continue;
                        }
                        if (!dict.ContainsKey(key))
                        {
                            dict.Add(key, value);
                        }
                        else
                        {
                            dict[key] = value;
                        }
                    }

                    return dict;
                }
                catch (Exception exception)
                {
                    errorHandlingService.LogError("Cannot fully populate cached components dictionary cause " + exception.Message, exception);
                    return dict;
                }
            }
        }

        private void ExecuteRemovedOrFailedComponents(FusionDesignDocument designDoc)
        {
            using (ScopesLogger log = new ScopesLogger(errorHandlingService, false))
            {
                if (listRemovedComponents.Count <= 0)
                {
                    return;
                }

                int cnt = 0;

                while (listRemovedComponents.Count != 0 && cnt < MaxTry)
                {
                    cnt++;
                   
                    List<FusionTimelineObject> listTimelineObjects = designDoc.GetTimelineObjects().Where(x => x.Component != null).ToList();
                    Dictionary<string, FusionTimelineObject> dictionaryTimelineObjects = new Dictionary<string, FusionTimelineObject>();
                    foreach (var timelineObject in listTimelineObjects)
                    {
                        FusionComponent component = timelineObject.Component;
                        if (listRemovedComponents.Contains(component.Name) && !dictionaryTimelineObjects.ContainsKey(component.Name))
                        {
                            dictionaryTimelineObjects.Add(component.Name, timelineObject);
                        }
                    }

                    foreach (var pair in dictionaryTimelineObjects.OrderByDescending(x => x.Value.Index).ToList())
                    {
                        if (pair.Value.Delete())
                        {
                            listRemovedComponents.Remove(pair.Key);
                            FusionApplication.DoEvents();
                        }
                    }

                    if (listRemovedComponents.Count > 0)
                    {
                        log.Debug($"Failed to remove all components. Failed components count: {listRemovedComponents.Count}");
                    }

                    designDoc.UpdateTimeline();
                    FusionApplication.DoEvents();
                }
                
                if (listRemovedComponents.Count > 0)
                {
                    errorHandlingService.LogWarning($"Fusion 360 was not be able to remove shape of the following models: {String.Join(", ", listRemovedComponents)}.");
                }
            }
        }

        private IDesignData GetDesignDataInternal(FusionDesignDocument designDocument, ServerSettingsLazyCache serverSettingsCache, bool showErrors, UiProgressData progressData = null)
        {
            Melnotro.Designer.Mechatronic.FusionAddIn.FusionCollaboration.BoardExporter exporter =
                new Melnotro.Designer.Mechatronic.FusionAddIn.FusionCollaboration.BoardExporter(compositionService, errorHandlingService, boardGeometryService, serverSettingsCache);
            List<BoardComponentType> components = exporter.CollectBoardComponentsFromAssembly(designDocument, showErrors)?.ToList();

            // Getting the body regarding board only
            FusionComponent board = DocumentService.FindBoardComponent(designDocument);
            
            if (components == null)
            {
                if (board == null)
                {
                    errorHandlingService.LogError("Board part is missing", null);
                }
                return null;
            }

            List<BoardComponentType> hiddenComponents = components.Where(BoardComponentTypeUtils.IsMcadComponentTypeModelUnableToUpload).ToList();

            if (showErrors)
            {
                foreach (BoardComponentType componentType in hiddenComponents)
                {
                    errorHandlingService.LogWarning(String.Format(Melnotro.Designer.Mechatronic.Plugin.Common.Properties.LocalizedStrings.Part__0_not_sent_to_ecad_because_no_physical_geometry, componentType.BodyShape.ModelData.ModelDisplayName));
                }
            }

            List<BoardComponentType> visibleComponents = components.Except(hiddenComponents).ToList();
            IEnumerable<BoardHole> holes = exporter.CollectBoardHolesFromAssembly(designDocument);
            IEnumerable<BoardCutout> cutouts = exporter.CollectBoardCutoutsFromAssembly(designDocument, showErrors);
            IEnumerable<BoardArea> areas = Melnotro.Designer.Mechatronic.FusionAddIn.FusionCollaboration.BoardExporter.CollectBoardAreas(designDocument, showErrors: showErrors);
            BoardDesignData result = new BoardDesignData(visibleComponents, holes, cutouts, areas, true, errorHandlingService);

            exporter.GetBoardDataFromAssembly(designDocument, ref result, showErrors);
            result.CopperLayers = exporter.GetCopperLayersFromAssembly(designDocument);
            result.BoardLayers = new List<BoardLayer>();

            result.DesignVariantId = AttributesHelper.GetAttributeValue(designDocument, AttributesHelper.MelnotroAttributesGroupName, AttributesHelper.ProjectParameterVariantId) ?? String.Empty;
            result.DesignVariantName = AttributesHelper.GetAttributeValue(designDocument, AttributesHelper.MelnotroAttributesGroupName, AttributesHelper.ProjectParameterVariantName) ?? String.Empty;

            result.MinimalHeightComponentsShown = measurementUnitsService.UnitToCoord(BoardUnitType.Mil, (double)Settings.Default.IgnoreComponentsSmallerThanHeight);
            result.BoardCoreColor = exporter.GetBoardColor(designDocument);

            FusionConstructionPlane refX = designDocument.GetFusionConstructionPlane(DesignConstants.EcadOriginRefPlaneNameX);
            FusionConstructionPlane refY = designDocument.GetFusionConstructionPlane(DesignConstants.EcadOriginRefPlaneNameY);

            if (AttributesHelper.GetAttributesCollection(designDocument).Collections.TryGetValue(AttributesHelper.MelnotroProjectParamatersGroupName, out IDictionary<string, string> propertiesDictionary))
            {
                result.Properties = propertiesDictionary.Select(pair => new Tuple<string, string>(pair.Key, pair.Value)).ToArray();
            }

            if (refX != null && refY != null)
            {
                int offsetX = designDocument.GetBoardOriginPlaneOffset(DesignConstants.EcadOriginRefPlaneNameX, RefPlaneType.TopPlane.ToString());
                int offsetY = designDocument.GetBoardOriginPlaneOffset(DesignConstants.EcadOriginRefPlaneNameY, RefPlaneType.RightPlane.ToString());
                result.BoardOffsetMcadToEcadOrigin = new BoardPoint(offsetX, offsetY, 0);
            }
            else
            {
                result.BoardOffsetMcadToEcadOrigin = BoardPoint.NoPoint;
            }

            result.PointTransformSets = designDocument.GetAllSupportedTransforms(board?.GetBoard(), errorHandlingService);
            errorHandlingService.Logger.Info($"Setting 'Ignore components smaller than height' is set to {result.MinimalHeightComponentsShown}");
            return result;
        }

        private void ApplyComponentChanges(IDesignData boardData, IList<DesignChangeItemsViewModel> changes, ComponentManager componentManager, FusionDesignDocument designDoc, UiProgressData progressData, ServerSettingsLazyCache serverSettingsCache, ref Dictionary<string, FusionComponent> dict)
        {
            using (ScopesLogger log = new ScopesLogger(errorHandlingService, false))
            {
                ExecuteComponentsAddition(boardData, changes, designDoc, componentManager, progressData, serverSettingsCache, ref dict);

                foreach (DesignChangeItemsViewModel itemModel in changes)
                {
                    if (itemModel?.Changes == null)
                    {
                        continue;
                    }

                    List<DesignChangeItem> items = itemModel.Changes.Where(x => x.ObjectType == DataChangeObjectType.Component || x.ObjectType == DataChangeObjectType.BoardComponentType || x.ObjectType == DataChangeObjectType.BoardPart).ToList();

                    List<DesignChangeItem> deleteComponentItems = items.Where(item => item.ChangeType == DataChangeType.ComponentVisibilityChanged).ToList();

                    foreach (DesignChangeItem change in items.Except(deleteComponentItems).Concat(deleteComponentItems).ToList())
                    {
                        if (change.ChangeType != DataChangeType.ComponentAdded && change.ChangeType != DataChangeType.ComponentShapeChanged)
                        {
                            log.Debug($"Applying change {change}");
                            UpdateProgress(progressData);
                        }

                        switch (change.ChangeType)
                        {
                            case DataChangeType.ComponentDeletion:
                            case DataChangeType.ComponentVisibilityChanged:
                                ApplyComponentRemovalChange(change, designDoc);
                                break;
                            case DataChangeType.MoveComponent:
                                ApplyComponentPlacementChange(boardData, change, designDoc);
                                designDoc.CreateSnapshot();
                                break;
                            case DataChangeType.ComponentChangedProperty:
                                ApplyComponentPropChange(change, designDoc);
                                break;
                            case DataChangeType.ComponentLocked:
                                ApplyComponentLockedStateChange(boardData, change, designDoc);  
                                break;
                            case DataChangeType.ComponentShapeChanged: // this is moved to separate binding in order to use component type id as parameter, not component placement instance id
                            case DataChangeType.ComponentAdded:
                                break;
                            default:
                                errorHandlingService.LogError("Unsupported change type: " + change.ChangeType, null);
                                break;
                        }
                    }
                }
            }
        }

        private void CheckForBrokenComponents(FusionDesignDocument designDoc)
        {
            FusionApplication.WaitFor(5);

            IList<FusionComponent> components = designDoc.GetComponents();
            HashSet<string> replacedComponents = new HashSet<string>();
            bool updated = false;
            foreach (FusionComponent component in components)
            {
                if (!component.CheckComponent())
                {
                    continue;
                }

                string id = AttributesHelper.GetAttributeValue(component, AttributesHelper.MelnotroComponentAttributesGroupName, AttributesHelper.ComponentTypeParameterId);
                string designator = AttributesHelper.GetAttributeValue(component, AttributesHelper.MelnotroAttributesGroupName, AttributesHelper.ComponentParameterDesignator);

                errorHandlingService.LogWarning("Unable to import the model of component " + id + ". The model is replaced with a bounding box. Please see the recommendations on how to resolve the “Broken Model” issue in the documentation.", LogType.Error, designator);

                if (component.IsReference && dictShapes.ContainsKey(component.ReferencedFileName) && !replacedComponents.Contains(component.ReferencedFileName))
                {
                    if (!component.ReferenceShapeReplaceFallback(dictShapes[component.ReferencedFileName]))
                    {
                        errorHandlingService.LogError("Component " + designator + " model of type " + id + " was not properly imported. Error creating replacement shape. Please see the recommendations on how to resolve the “Broken Model” issue in the documentation.", null);
                    }
                    else
                    {
                        replacedComponents.Add(component.ReferencedFileName);
                    }
                }

                updated = true;
            }

            if (updated)
            {
                designDoc.UpdateReferences();
            }

        }

        public void ExecuteComponentsAddition(IDesignData boardData, IList<DesignChangeItemsViewModel> changes, FusionDesignDocument designDoc, ComponentManager componentManager, UiProgressData progressData, ServerSettingsLazyCache serverSettingsCache, ref Dictionary<string, FusionComponent> dict)
        {
            using (ScopesLogger log = new ScopesLogger(errorHandlingService, false))
            {
                List<DesignChangeItem> items = changes.Where(change => change.Changes != null).SelectMany(change => change
                    .Changes.Where(x => x.ObjectType == DataChangeObjectType.BoardPart || x.ObjectType == DataChangeObjectType.Component || x.ObjectType == DataChangeObjectType.BoardComponentType)
                    .Select(changeItem => new { change, changeItem }).Where(a => a.changeItem?.ChangeType == DataChangeType.ComponentAdded || (a.changeItem?.ChangeType == DataChangeType.ComponentVisibilityChanged && a.changeItem?.ChangeSubType == DataChangeSubType.Footprint)).Select(a => a.changeItem)).ToList();

                // update appearance for components to delete
                foreach (DesignChangeItem change in items.Where(item => item.ChangeType == DataChangeType.ComponentVisibilityChanged))
                {
                    DesignChangeUtils.UpdateAppearanceChange(change, changes.SelectMany(model => model.Changes).ToList());
                }

                List<BoardComponent> failedToInsertComponentChanges = InsertComponents(boardData, designDoc, componentManager, progressData, items, serverSettingsCache, ref dict);

                if (failedToInsertComponentChanges.Count() > 0)
                {
                    if (!EnsureComponentsInserted(boardData, designDoc, componentManager, progressData, serverSettingsCache, ref dict, ref failedToInsertComponentChanges))
                    {
                        string componentList = String.Join(", ", failedToInsertComponentChanges.Select(c => c.Designator + " : " + c.ComponentType.Id));
                        errorHandlingService.LogWarning($"Fusion 360 was not be able to import the following models: {componentList}.");                            
                    }
                }
            }
        }

        private bool CacheComponentsAddition(IList<DesignChangeItem> changes, ComponentManager componentManager, UiProgressData progressData)
        {
            using (ScopesLogger log = new ScopesLogger(errorHandlingService, false))
            {
                List<BoardComponent> cachedComponents = changes.Select(x => x.BoardObject as BoardComponent).ToList();
                progressData?.StartNewProgress("Cached component...", cachedComponents.Count);

                if (cachedComponents.Any() && !CacheComponentsInserted(componentManager, progressData, ref cachedComponents))
                {
                    IEnumerable<string> strings = cachedComponents.Select(c => c.Designator + " : " + c.ComponentType.Id);
                    if (strings.Any())
                    {
                        errorHandlingService.LogWarning($"Fusion 360 was not be able to import the following models: {String.Join(", ", strings)}.");
                    }
                    return false;
                }

                return true;
            }
        }

        private bool EnsureComponentsInserted(IDesignData boardData, FusionDesignDocument designDoc, ComponentManager componentManager, UiProgressData progressData, ServerSettingsLazyCache serverSettingsCache, ref Dictionary<string, FusionComponent> dict, ref List<BoardComponent> failedToInsertComponentChanges, bool isCached = false)
        {
            bool isSuccessful = true;
            using (ScopesLogger log = new ScopesLogger(errorHandlingService, false))
            {
                Stopwatch timer = Stopwatch.StartNew();
                while (failedToInsertComponentChanges.Any())
                {
                    int initialFailedComponentsCount = failedToInsertComponentChanges.Count;
                    log.Debug($"Failed to insert all components. Failed components count: {initialFailedComponentsCount}");

                    double timeToWait = 5;
                    log.Debug($"Waiting for {timeToWait} seconds");
                    FusionApplication.WaitFor(timeToWait);

                    List<BoardComponent> failedComponents = failedToInsertComponentChanges.ToList();
                    failedToInsertComponentChanges.Clear();
                    foreach (BoardComponent failedComponent in failedComponents)
                    {
                        if (!ApplyComponentAdditionChangeForComponent(boardData, designDoc, failedComponent, progressData, componentManager, serverSettingsCache, ref dict, isCached))
                        {
                            failedToInsertComponentChanges.Add(failedComponent);
                        }
                    }

                    if (initialFailedComponentsCount > failedToInsertComponentChanges.Count)
                    {
                        timer.Restart();
                    }
                    else
                    {
                        timer.Stop();
                        if (timer.ElapsedMilliseconds >= MillisecondsToAbortComponentsAdding)
                        {
                            isSuccessful = false;
                            break;
                        }
                        else
                        {
                            timer.Start();
                        }
                    }
                }

                if (timer.IsRunning)
                {
                    timer.Stop();
                }
            }

            return isSuccessful;
        }

        private bool CacheComponentsInserted(ComponentManager componentManager, UiProgressData progressData, ref List<BoardComponent> cachedComponent)
        {
            bool bOk = true;
            int timeToWait = MaxTry;
            HashSet<string> dict = new HashSet<string>();

            using (ScopesLogger log = new ScopesLogger(errorHandlingService, false))
            {
                Stopwatch timerStopWatch = Stopwatch.StartNew();

                while (cachedComponent.Any())
                {
                    int addedComponentCount = cachedComponent.Count;
                    log.Debug($"Failed to insert all components. Failed components count: {addedComponentCount}");
                    log.Debug($"Waiting for {timeToWait} seconds");

                    FusionApplication.WaitFor(timeToWait);

                    List<BoardComponent> failedComponents = cachedComponent.ToList();
                    cachedComponent.Clear();

                    foreach (BoardComponent component in failedComponents)
                    {
                        if (!CacheComponent(component, componentManager, ref dict))
                        {
                            cachedComponent.Add(component);
                        }
                        else
                        {
                            UpdateProgress(progressData);
                        }
                    }

                    if (addedComponentCount < cachedComponent.Count)
                    {
                        timerStopWatch.Restart();
                    }
                    else
                    {
                        timerStopWatch.Stop();
                        if (timerStopWatch.ElapsedMilliseconds >= MillisecondsToAbortComponentsAdding)
                        {
                            bOk = false;
                            break;
                        }
                        else
                        {
                            timerStopWatch.Start();
                        }
                    }
                }

                if (timerStopWatch.IsRunning)
                {
                    timerStopWatch.Stop();
                }
            }
            return bOk;
        }

        private List<BoardComponent> InsertComponents(IDesignData boardData, FusionDesignDocument designDoc, ComponentManager componentManager, UiProgressData progressData, List<DesignChangeItem> changes, ServerSettingsLazyCache serverSettingsCache, ref Dictionary<string, FusionComponent> dict)
        {
            using (ScopesLogger log = new ScopesLogger(errorHandlingService, false))
            {
                List<BoardComponent> failedToInsertComponentChanges = new List<BoardComponent>();
                // insert component in almost correct place
                foreach (DesignChangeItem change in changes)
                {
                    log.Debug(string.Format("Applying change {0}", change));
                    ApplyComponentAdditionChange(boardData, designDoc, change, componentManager, progressData, serverSettingsCache, ref dict, ref failedToInsertComponentChanges);
                }

                return failedToInsertComponentChanges;
            }
        }

        private void UpdateProgress(UiProgressData progressData)
        {
            int totalCount = progressData?.TotalCount ?? 0;
            progressData?.Update($"Fusion 360 is processing components ({progressData?.ProcessedCount}/{totalCount})...", true);
        }

        private double GetTimeToWait(int failedComponentsCount)
        {
            if (failedComponentsCount < 3)
            {
                return 20;
            }
            else if (failedComponentsCount <= MaxTry)
            {
                return 10;
            }
            return 5;
        }

        private void ApplyComponentTypeChanges(IList<DesignChangeItemsViewModel> changes, IDesignData designData, ComponentManager componentManager, FusionDesignDocument designDoc, UiProgressData progressData, ServerSettingsLazyCache serverSettingsCache, ref Dictionary<string, FusionComponent> dict)
        {
            using (new ScopesLogger(errorHandlingService, false))
            {
                List<DesignChangeItem> items = changes.Where(model => model?.Changes != null).SelectMany(model => model.Changes).ToList();

                List<BoardComponent> failedToAddComponents = new List<BoardComponent>();
                foreach (DesignChangeItemsViewModel change in changes)
                {
                    if (change?.Changes == null)
                    {
                        continue;
                    }

                    List<DesignChangeItem> changeItems = change.Changes.Where(x => x.ObjectType == DataChangeObjectType.BoardComponentType).ToList();

                    List<DesignChangeItem> componentShapeChanges = changeItems.Where(item => item.ChangeType == DataChangeType.ComponentShapeChanged).ToList();

                    ApplyComponentShapeChange(componentShapeChanges, items, designData, componentManager, designDoc, progressData, serverSettingsCache, ref dict, ref failedToAddComponents);

                    foreach (DesignChangeItem changeItem in changeItems.Where(item => item.ChangeType == DataChangeType.ComponentChangedProperty))
                    {
                        ApplyComponentTypePropertiesChange(changeItem, designData, designDoc);
                    }
                }

                EnsureComponentsInserted(designData, designDoc, componentManager, progressData, serverSettingsCache, ref dict, ref failedToAddComponents);
            }
        }

        private void ApplyComponentTypePropertiesChange(DesignChangeItem changeItem, IDesignData designData, FusionDesignDocument designDoc)
        {
            using (new ScopesLogger(errorHandlingService, false))
            {
                BoardComponentType componentType = designData.ComponentTypes.FirstOrDefault(type => type.Id == changeItem.ComponentTypeId);
                if (componentType == null)
                {
                    errorHandlingService.Logger.Warn("Failed to update properties for component type " + changeItem.ComponentTypeId);
                    return;
                }

                if (componentType.Properties == null || !componentType.Properties.Any())
                {
                    return;
                }

                foreach (BoardComponent component in componentType.Components)
                {
                    IAttributableObject attributable = AttributesHelper.FindObjectsByAttribute(designDoc, AttributesHelper.MelnotroAttributesGroupName, AttributesHelper.ComponentParameterDesignator, component.Designator).FirstOrDefault();
                    if (attributable == null)
                    {
                        attributable = serializedComponentsStorage.GetSerializedComponents().FirstOrDefault(proxy => proxy.Designator == component.Designator);
                    }

                    if (attributable != null)
                    {
                        AttributesHelper.DeleteAttributesByGroupName(attributable, AttributesHelper.MelnotroPCBComponentAttributes);
                        foreach (Tuple<string, string> tuple in componentType.Properties.Where(tuple => !String.IsNullOrEmpty(tuple.Item2)))
                        {
                            AttributesHelper.SetAttribute(attributable, AttributesHelper.MelnotroPCBComponentAttributes, tuple.Item1, tuple.Item2);
                        }

                        AttributesHelper.SetAttribute(attributable, AttributesHelper.MelnotroAttributesGroupName, "BodyShapeHeight", componentType.BodyShape.Height.ToString(CultureInfo.InvariantCulture));
                    }
                }
            }
        }

        private void ApplyComponentShapeChange(IList<DesignChangeItem> changes, IList<DesignChangeItem> allChanges, IDesignData boardData, ComponentManager componentManager, FusionDesignDocument designDoc, UiProgressData progressData, ServerSettingsLazyCache serverSettingsCache, ref Dictionary<string, FusionComponent> dict, ref List<BoardComponent> failedToAddComponents)
        {
            // if a component from this component type is added/removed in this change set, then leave it to be handled by appropriate change type

            foreach (DesignChangeItem item in changes)
            {
                if (item.ChangeType != DataChangeType.ComponentShapeChanged)
                {
                    continue;
                }

                try
                {
                    foreach (string designator in item.BoardComponentType.Components.Select(c => c.Designator))
                    {
                        BoardComponent component = item.BoardComponentType.Components.FirstOrDefault(x => x.Designator == designator);

                        if (component?.ObjectType != BoardObjectType.BoardComponent || allChanges.FirstOrDefault(visibilityChange => visibilityChange.ChangeType == DataChangeType.ComponentVisibilityChanged && visibilityChange.BoardObject is BoardComponent changedComponent && changedComponent.Designator == designator) != null)
                        {
                            continue;
                        }

                        // remove the component in all cases when they need to be recreated due to materials/colors changes
                        if (AttributesHelper.FindObjectsByAttribute(designDoc, AttributesHelper.MelnotroAttributesGroupName, AttributesHelper.ComponentParameterDesignator, designator).FirstOrDefault() is FusionComponent fusionComponent)
                        {
                            ComponentDelete(designDoc, new SimpleFusionComponentProxy(fusionComponent));
                        }

                        if (!ApplyComponentAdditionChangeForComponent(boardData, designDoc, component, progressData, componentManager, serverSettingsCache, ref dict))
                        {
                            failedToAddComponents.Add(component);
                        }
                    }
                }
                catch (Exception ex)
                {
                    errorHandlingService.LogError("Cant apply component change cause " + ex.Message, ex);
                    continue;
                }
            }
        }

        private int ComponentChangesCount(IList<DesignChangeItemsViewModel> changes)
        {
            return changes.SelectMany(x => x.Changes.Select(s => (s.BoardObject as BoardComponent)?.ComponentType.BodyShape.ModelData.ModelPartName)).Distinct().Where(w => !cachedFiles.Contains(w)).Count();                
        }

        private bool HasAddedOrChangedComponents(IList<DesignChangeItemsViewModel> changes)
        {
            foreach (DesignChangeItemsViewModel component in changes)
            {
                if (component.Changes.FirstOrDefault(x => x.ChangeType == DataChangeType.ComponentAdded
                                                       || x.ChangeType == DataChangeType.ComponentShapeChanged
                                                       || (x.ChangeType == DataChangeType.ComponentVisibilityChanged && x.ChangeSubType == DataChangeSubType.Footprint)) != null)
                {
                    return true;
                }
            }

            return false;
        }

        private bool ApplyComponentAdditionChange(IDesignData boardData, FusionDesignDocument designDoc, DesignChangeItem change, ComponentManager componentManager, UiProgressData uiProgressData, ServerSettingsLazyCache serverSettingsCache, ref Dictionary<string, FusionComponent> dict, ref List<BoardComponent> failedComponents)
        {
            using (new ScopesLogger(errorHandlingService, false))
            {
                BoardObject changedObject = change.BoardObject;
                if (changedObject?.ObjectType == BoardObjectType.BoardComponent)
                {
                    BoardComponent boardComponent = changedObject as BoardComponent;
                    // no need to call add component since all 3d objects are modified by option of ecad file selection
                    if (boardComponent.IsFree3DBody)
                    {
                        return false;
                    }
                    else if (!ApplyComponentAdditionChangeForComponent(boardData, designDoc, boardComponent, uiProgressData, componentManager, serverSettingsCache, ref dict))
                    {
                        failedComponents.Add(boardComponent);
                        return false;
                    }
                }
            }

            return true;
        }

        private bool ApplyComponentAdditionChangeForComponent(IDesignData boardData, FusionDesignDocument designDoc, BoardComponent boardComponent, UiProgressData uiProgressData, ComponentManager componentManager, ServerSettingsLazyCache serverSettingsCache, ref Dictionary<string, FusionComponent> dict, bool isCached = false)
        {
            using (ScopesLogger log = new ScopesLogger(errorHandlingService, false))
            {
                string importedComponentName = GetModelNameForComponentType(boardComponent.ComponentType, serverSettingsCache, false);
                log.Debug($"Using model with name {importedComponentName} for component type {boardComponent.ComponentType}");

                bool isComponentToBeHidden = BoardComponentTypeUtils.IsComponentTypeToBeHidden(boardComponent.ComponentType, settingsService, measurementUnitsService);
                if (!isComponentToBeHidden)
                {
                    if (!dictShapes.ContainsKey(importedComponentName))
                    {
                        dictShapes.Add(importedComponentName, boardComponent.ComponentType.BodyShape);
                    }

                    if ((!isCached) && ((dict.ContainsKey(importedComponentName)) || (cachedFiles.Contains(importedComponentName))))
                    {
                        listCachedComponents.Add(boardComponent);
                        return true;
                    }

                    log.Debug($"Adding component {boardComponent} as fusion component on board (component is shown)");
                }
                else
                {
                    log.Debug($"Adding component {boardComponent} into serialized component storage (component is hidden)");
                }

                /*
                 * Assembly has no default orientation. For this reason, and inserted component will have transformations 
                 * base on the top level assembly, not the board component. This means that all transformation is performed
                 * around world origin rather than the board component. BoardComponent.GetComponentTransformationOnBoard takes 
                 * this into account.
                 */

                BoardZRange boardZRange = boardData.GetBoardRegionZRange();
                log.Debug(boardComponent.GetPlacementInfoString());

                DoubleMatrix position = boardGeometryService.IsUseInnerBodyTransformationForBoardComponent(boardComponent) ? boardComponent.GetInnerBodyTransformationOnBoard(boardZRange, errorHandlingService) : boardComponent.GetComponentTransformationOnBoard(boardZRange);

                if (position == null)
                {
                    errorHandlingService.LogWarning($"Component {boardComponent.Designator} model of type {boardComponent.ComponentType.Id} error get position", LogType.Error, boardComponent.Designator);
                }

                AttributeCollection attributes = CreateAttributeCollectionForComponent(boardComponent, log);

                if (!isComponentToBeHidden)
                {
                    // insert into fusion document as a file
                    if (!InsertComponent(componentManager, dict, importedComponentName, position, log, out FusionComponent importedComponent))
                    {
                        return false;
                    }

                    if (dict.Count == 1)
                    {
                        designDoc.CreateSnapshot();
                    }

                    importedComponent.IsPinned = boardComponent.IsLocked;
                    AttributesHelper.SetAttributeCollection(importedComponent, attributes);
                    int index = 0;
                    AttributesHelper.SetAttribute(importedComponent, AttributesHelper.MelnotroAttributesGroupName, "BodyShapeHeight", boardComponent.ComponentType.BodyShape.Height.ToString());

                    foreach (BoardPoint point in boardGeometryService.GetShapeOutlinePoints(boardComponent.ComponentType.BodyShape.Shape))
                    {
                        AttributesHelper.SetAttribute(importedComponent, AttributesHelper.MelnotroAttributesGroupName, "BodyShape" + ++index, point.X.ToString());
                        AttributesHelper.SetAttribute(importedComponent, AttributesHelper.MelnotroAttributesGroupName, "BodyShape" + ++index, point.Y.ToString());
                    }

                    serializedComponentsStorage.RemoveSerializedComponentFromStorage(boardComponent.Designator);
                }
                else
                {
                    SerializedFusionComponent newFusionComponent = new SerializedFusionComponent { Transformation = position, IsPinned = boardComponent.IsLocked };

                    AttributesHelper.SetAttributeCollection(newFusionComponent, attributes);
                    serializedComponentsStorage.AddOrUpdateSerializedComponent(newFusionComponent);
                }

                UpdateProgress(uiProgressData);

                return true;
            }
        }

        private bool CacheComponent(BoardComponent boardComponent, ComponentManager componentManager, ref HashSet<string> dict)
        {
            using (ScopesLogger log = new ScopesLogger(errorHandlingService, false))
            {
                string importedComponentName = boardComponent.ComponentType.BodyShape.ModelData.ModelPartName;
                FusionApplication.DoEvents();

                if (!dict.Contains(importedComponentName))
                {
                    log.Debug("Insert component " + importedComponentName);

                    if (!componentManager.CacheComponent(importedComponentName))
                    {
                        log.Debug("Error insert component " + importedComponentName);
                        return false;
                    }
                    else
                        dict.Add(importedComponentName);
                }
                
                return true;
            }
        }

        private void ApplyComponentRemovalChange(DesignChangeItem change, FusionDesignDocument designDoc)
        {
            using (ScopesLogger log = new ScopesLogger(errorHandlingService, false))
            {
                List<IFusionComponentProxy> components = designDoc.CollectComponents(serializedComponentsStorage);
                BoardObject changedObject = change.BoardObject;

                // as componenttypeID can be wrong, use designator
                IFusionComponentProxy compInstanceToDelete = components.FirstOrDefault(c => c.Designator == changedObject.Designator);
                if (compInstanceToDelete == null)
                {
                    return;
                }

                bool canRemoveFromDocument = change.ChangeType == DataChangeType.ComponentDeletion;
                bool canRemoveFromStorage = change.ChangeType == DataChangeType.ComponentVisibilityChanged && change.ChangeSubType == DataChangeSubType.Hidden;
                if (canRemoveFromDocument || canRemoveFromStorage)
                {
                    ComponentDelete(designDoc, compInstanceToDelete);
                }

                if (canRemoveFromStorage)
                {
                    log.Debug("Remove component with designator " + compInstanceToDelete.Designator + " from board and add it to serilized storage (Appearance Changed).");
                    serializedComponentsStorage.AddOrUpdateSerializedComponent(compInstanceToDelete);
                }
            }
        }
        private void ComponentDelete(FusionDesignDocument designDoc, IFusionComponentProxy component)
        {
            if (component.Instance != null)
            {
                listRemovedComponents.Add(component.Name);
                return;
            }

            // the serialized component is not removed from the document file here, but just from the serialized storage.
            serializedComponentsStorage.RemoveSerializedComponentFromStorage(component.Designator);
        }

        private void ApplyComponentPlacementChange(IDesignData boardData, DesignChangeItem change, FusionDesignDocument designDoc)
        {
            using (ScopesLogger log = new ScopesLogger(errorHandlingService, false))
            {
                BoardObject changedObject = change.BoardObject;

                // new position
                if (!(changedObject is BoardComponent originalBoardComponent))
                {
                    return;
                }

                // changedObject is changed design representation(partitioned component), so search it in the original design
                BoardComponent updatedboardComponent = (change.NewObject as BoardComponent) ?? boardData.GetComponentById(originalBoardComponent.Id)
                                                ?? (boardData.GetBoardObjectByDesignator(originalBoardComponent.Designator) as BoardComponent);
                if (updatedboardComponent == null)
                {
                    return;
                }

                List<IFusionComponentProxy> allComponents = designDoc.CollectComponents(serializedComponentsStorage);

                IFusionComponentProxy componentToMove = allComponents.FirstOrDefault(c => c.Designator == changedObject.Designator);

                if (componentToMove != null)
                {
                    bool usesOwnModel = string.IsNullOrEmpty(AttributesHelper.GetAttributeValue(componentToMove, AttributesHelper.MelnotroComponentAttributesGroupName, AttributesHelper.ComponentTypeParameterIdOnServer));
                    bool recalculateTransformation = updatedboardComponent.ComponentType?.BodyShape?.ModelData?.IsEcadProvidesRaw3dModel == true;

                    log.Debug($"Applying placement change for component {updatedboardComponent}. " +
                        $"{(usesOwnModel ? $"The component uses own 3D model, " : $"The component uses AD 3D model, ")}" +
                        $"{(recalculateTransformation ? $"incoming placement includes inner body transform, " : $"incoming placement does not include inner body transform, ")}" +
                        $"{(componentToMove.Instance == null ? "the component is cached in serialized storage (hidden)" : "the component is located on board (shown)")}");

                    BoardZRange boardZRange = boardData.GetBoardRegionZRange();
                    DoubleMatrix transformation = (usesOwnModel || recalculateTransformation) ? updatedboardComponent.GetInnerBodyTransformationOnBoard(boardZRange, errorHandlingService) : updatedboardComponent.GetComponentTransformationOnBoard(boardZRange);
                    componentToMove.Transformation = transformation;
                    if (componentToMove.Instance == null)
                    {
                        // saving & synching just to storage, since we will need to cache it anyway on next changes execution... more performance friendly
                        serializedComponentsStorage.AddOrUpdateSerializedComponent(componentToMove);

                        // for some reason we need to update Location and Rotation for some use cases (probably due to caching bodies with the changes, which fuses with collab board component placement update) 
                        // before executing components insertion, otherwise resulting 3D body will not take these changes into account.
                        BoardComponent component = listCachedComponents.FirstOrDefault(c => c.Designator == componentToMove.Designator);
                        if (component != null)
                        {
                            component.Placement = updatedboardComponent.Placement;
                            component.Location = updatedboardComponent.Location;
                            component.Rotation = updatedboardComponent.Rotation;
                        }
                    }
                }
            }
        }

        private void ApplyComponentLockedStateChange(IDesignData boardData, DesignChangeItem change, FusionDesignDocument designDoc)
        {
            using (ScopesLogger log = new ScopesLogger(errorHandlingService, false))
            {
                BoardObject changedObject = change.BoardObject;

                if (!(changedObject is BoardComponent originalBoardComponent))
                {
                    return;
                }

                // changedObject is changed design representation(partitioned component), so search it in the original design
                BoardComponent updatedboardComponent = (change.NewObject as BoardComponent) ?? boardData.GetComponentById(originalBoardComponent.Id)
                                                ?? (boardData.GetBoardObjectByDesignator(originalBoardComponent.Designator) as BoardComponent);
                if (updatedboardComponent == null)
                {
                    return;
                }
                
                IFusionComponentProxy componentToMove = designDoc.CollectComponents(serializedComponentsStorage).FirstOrDefault(c => c.Designator == changedObject.Designator);
                if (componentToMove == null)
                {
                    return;
                }

                componentToMove.IsPinned = updatedboardComponent.IsLocked;
                if (componentToMove.Instance == null)
                {
                    log.Debug("Component with designator " + componentToMove.Designator + " is hidden, so update it in serialized storage.");
                    serializedComponentsStorage.AddOrUpdateSerializedComponent(componentToMove);
                }
            }
        }

        private void ApplyComponentPropChange(DesignChangeItem changeItem, FusionDesignDocument designDoc)
        {
            using (ScopesLogger log = new ScopesLogger(errorHandlingService, false))
            {
                BoardObject changedObject = changeItem.BoardObject;

                if (changedObject == null)
                {
                    return;
                }

                if (changeItem.NewObject is BoardObject changedBoardObject)
                {
                    IFusionComponentProxy component = designDoc.CollectComponents(serializedComponentsStorage).FirstOrDefault(c => c.Designator == changedObject.Designator);
                    if (component != null)
                    {
                        AttributesHelper.SetAttribute(component, AttributesHelper.MelnotroAttributesGroupName, AttributesHelper.ComponentParameterDesignator, changedBoardObject.Designator);

                        if (component.Instance == null)
                        {
                            log.Debug("Component with designator " + component.Designator + " is hidden, so update it in serialized storage.");
                            serializedComponentsStorage.AddOrUpdateSerializedComponent(component);
                        }
                    }
                }
            }
        }

        public void CleanUpBoardPrimitives(ProjectData project)
        {
            // do nothing
        }

        public void ClearExportedPartsData()
        {
            // do nothing
        }

        public void ClearDownloadedProjectModelsData(bool notDeleteCachedDecals)
        {
            // do nothing
        }

        public void ClearCachedBoardDesignDecals(bool notDeleteCachedDecals)
        {
            // do nothing
        }
    }
}
