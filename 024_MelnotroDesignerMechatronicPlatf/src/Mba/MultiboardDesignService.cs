/*
 * Reads a multiboard assembly from the host workspace into MbaDesignData and writes a set of
 * design changes back into that assembly document. ApplyChanges resets the error log and
 * indication cache, then hands each change to handlers that add, remove, re-place or reload parts;
 * each handler reaches the assembly through the "MultiBoardAssembly" server module of
 * GlobalVars.Client. Adding and removing parts act on the workspace's focused document, while
 * placement changes and reading design data open the assembly named by PlatformDocumentName.
 * Adding a PCB part first resolves its board file: it matches the workspace project, reads the
 * multiboard schematic for the board filename, and then finds that document in the project.
 * Placements are written as a 4x4 matrix whose row 3 carries the translation converted to
 * millimetres.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Board;
using Melnotro.Designer.Mechatronic.Contracts.Design.Changes;
using Melnotro.Designer.Mechatronic.Core.Mba;
using Melnotro.Designer.Mechatronic.Platform.Board.Mba;
using Melnotro.Designer.Mechatronic.Platform.Services;
using DXP;
using EDP;
using LinearAlgebra.Matricies;

namespace Melnotro.Designer.Mechatronic.Platform.Mba
{
    /// <summary>
    /// Exported to MEF as IMultiboardDesignService; the [Import] fields below are filled by the
    /// composition container, so they stay null if the class is created with new.
    /// </summary>
    [Export(typeof(IMultiboardDesignService))]
    public class MultiboardDesignService : IMultiboardDesignService
    {
        [Import]
        private IMeasurementUnitsService measurementUnitsService;

        [Import]
        private IErrorHandlingService errorHandlingService;

        [Import]
        private IServerConnectionService serverConnectionService;

        [Import]
        private IRepositoryService repositoryService;

        /// <summary>
        /// Only its cached data is touched here: ApplyChanges clears it before any change is
        /// applied.
        /// </summary>
        [Import]
        private IMultiboardIndicationService mbaIndicationService;

        /// <summary>
        /// Copies the first four rows and columns element by element, row index first, so matrix[r,
        /// c] lands in Mrc (matrix[2, 3] becomes M23); the matrix must be at least 4x4 or the
        /// indexer fails.
        /// </summary>
        public static MBAMat4 ConvertDoubleMatrixToMbaMat4(DoubleMatrix matrix)
        {
            return new MBAMat4
            {
                M00 = matrix[0, 0],
                M01 = matrix[0, 1],
                M02 = matrix[0, 2],
                M03 = matrix[0, 3],
                M10 = matrix[1, 0],
                M11 = matrix[1, 1],
                M12 = matrix[1, 2],
                M13 = matrix[1, 3],
                M20 = matrix[2, 0],
                M21 = matrix[2, 1],
                M22 = matrix[2, 2],
                M23 = matrix[2, 3],
                M30 = matrix[3, 0],
                M31 = matrix[3, 1],
                M32 = matrix[3, 2],
                M33 = matrix[3, 3]
            };
        }

        /// <summary>
        /// Resolves the absolute path of the board document for a PCB part, or null. It finds the
        /// workspace project, reads that project's document list, asks the multiboard schematic
        /// which board file the part uses, and returns the first listed document whose path ends
        /// with that name. If no project matches, it logs an error and returns null.
        /// </summary>
        public static string GetPcbPartFilePath(PlatformProjectData projectData, MbaPartPcb mbaPartPcb, IErrorHandlingService errorHandlingService)
        {
            var pcbProject = GetProject(mbaPartPcb);
            if (pcbProject == null)
            {
                errorHandlingService.LogError($"Cannot find the project for {mbaPartPcb.Name}");
                return null;
            }

            var mbaProjectPath = pcbProject.DM_ProjectFullPath();
            var mbaProjectInfo = ProjectUtils.ReadProjectDocumentInfos(mbaProjectPath, errorHandlingService);

            var pcbDocFilename = GetPcbPartFilename(projectData, mbaProjectPath, errorHandlingService);
            if (string.IsNullOrEmpty(pcbDocFilename))
            {
                errorHandlingService.Logger.Trace($"Cannot determine PcbDoc file for '{pcbProject.DM_ProjectFileName()}' by mba project schematic file");
                // With only the extension to go on, the first document whose path ends in
                // ".PcbDoc" (any case) is taken.
                pcbDocFilename = ".PcbDoc";
            }

            // Only entries that carry a path key and whose path ends with the wanted name,
            // ignoring case, qualify; the first in list order wins.
            var doc = mbaProjectInfo.FirstOrDefault(inf => inf.ContainsKey(MbaDocumentExporter.DocumentPathKey)
                                                           && inf[MbaDocumentExporter.DocumentPathKey]
                                                               .EndsWith(pcbDocFilename,
                                                                   StringComparison.InvariantCultureIgnoreCase));
            if (doc != null
                && doc.TryGetValue(MbaDocumentExporter.DocumentPathKey, out var docPath)
                && !string.IsNullOrEmpty(docPath))
            {
                // Document paths are stored relative to the project file's folder; Path.Combine
                // returns docPath unchanged if it is already rooted.
                return Path.Combine(Path.GetDirectoryName(mbaProjectPath), docPath);
            }

            return null;
        }

        /// <summary>
        /// Collects every workspace project, then matches first by managed project GUID and falls
        /// back to the project file name without extension equal to the part name, both ignoring
        /// case. Returns null when there is no workspace or nothing matches.
        /// </summary>
        private static IDXPProject GetProject(MbaPartPcb mbaPartPcb)
        {
            var ws = IClientHelper.GetDXPWorkspace(GlobalVars.Client);
            if (ws == null)
            {
                return null;
            }

            var projects = new List<IDXPProject>();
            for (var i = 0; i < ws.DM_ProjectCount(); i++)
            {
                projects.Add(IDXPWorkSpaceHelper.DM_Projects(ws, i));
            }

            var project = projects.Where(p => !string.IsNullOrEmpty(p.DM_ManagedProjectGUID()))
                .FirstOrDefault(p => p.DM_ManagedProjectGUID()
                    .Equals(mbaPartPcb.ManagedProjectGuid, StringComparison.InvariantCultureIgnoreCase));

            if (project == null)
            {
                // Example: a project at "C:\work\Power.PrjPcb" matches a part named "power".
                project = projects.Where(p => !string.IsNullOrEmpty(p.DM_ProjectFullPath()))
                    .FirstOrDefault(p => Path.GetFileNameWithoutExtension(p.DM_ProjectFullPath()).Equals(mbaPartPcb.Name, StringComparison.InvariantCultureIgnoreCase));
            }

            return project;
        }

        /// <summary>
        /// Returns only the board file name recorded for this project in the multiboard schematic,
        /// or null when the project data, schematic path, parsed schematic or a matching module
        /// source is missing.
        /// </summary>
        private static string GetPcbPartFilename(PlatformProjectData projectData, string projectFullPath, IErrorHandlingService errorHandlingService)
        {
            if (projectData == null)
            {
                return null;
            }

            var schematicPath = GetSchematicFullPath(projectData, errorHandlingService);
            if (string.IsNullOrEmpty(schematicPath))
            {
                return null;
            }

            var schematic = SchematicLogicalContent.GetSchematicLogicalContent(schematicPath, errorHandlingService);
            if (schematic == null)
            {
                return null;
            }

            // A module matches when the project's full path ends with its source project path
            // after leading dots are trimmed, so "..\Boards\A.PrjPcb" becomes "\Boards\A.PrjPcb"
            // and is tested as a suffix; this EndsWith is case-sensitive.
            var property = schematic.Modules.FirstOrDefault(m =>
                    m.Source?.SourceProject != null && projectFullPath.EndsWith(m.Source.SourceProject.TrimStart('.')))
                ?.Source.BoardFileName;
            if (string.IsNullOrEmpty(property))
            {
                return null;
            }

            // The directory is dropped because GetPcbPartFilePath matches the name as a path
            // suffix.
            return Path.GetFileName(property);
        }

        /// <summary>
        /// Chooses the multiboard schematic (.MbsDoc with a non-empty unique id) from the project's
        /// document list. With one candidate it is used; with none the result is null; with several
        /// a warning is logged and the id from the assembly's super assemblies picks one, falling
        /// back to the first when no id is found.
        /// </summary>
        private static string GetSchematicFullPath(PlatformProjectData projectData, IErrorHandlingService errorHandlingService)
        {
            var schematicDocs = ProjectUtils.ReadProjectDocumentInfos(projectData.ProjectFullPath, errorHandlingService)
                .Where(d => d.TryGetValue(MbaDocumentExporter.DocumentUniqueIdKey, out var schematicUniqueId)
                            && !string.IsNullOrEmpty(schematicUniqueId)
                            && d.TryGetValue(MbaDocumentExporter.DocumentPathKey, out var docPath)
                            && (docPath?.EndsWith(".MbsDoc", StringComparison.OrdinalIgnoreCase) ?? false))
                .ToList();

            // Each branch that goes on to the path lookup replaces this empty dictionary.
            var schematicDoc = new Dictionary<string, string>();
            if (schematicDocs.Count == 1)
            {
                schematicDoc = schematicDocs.First();
            }
            else if (schematicDocs.Count > 1)
            {
                errorHandlingService.LogWarning($"There are more than one schematic files (.MbsDoc) in mltiboard project");
                var schematicId = FindSchematicUniqueIdBySuperAssemblies(projectData);
                if (string.IsNullOrEmpty(schematicId))
                {
                    schematicDoc = schematicDocs.First();
                }
                else
                {
                    // If no candidate carries the found id, this yields null, which the check
                    // below turns into a null result.
                    schematicDoc = schematicDocs.FirstOrDefault(d =>
                        d.TryGetValue(MbaDocumentExporter.DocumentUniqueIdKey, out var schematicUniqueId)
                        && schematicUniqueId.Equals(schematicId, StringComparison.OrdinalIgnoreCase));
                }
            }
            else
            {
                return null;
            }

            if (schematicDoc == null
                || !schematicDoc.TryGetValue(MbaDocumentExporter.DocumentPathKey, out var schematicPath)
                || string.IsNullOrEmpty(schematicPath))
            {
                return null;
            }

            // The schematic path is combined with LocalFolder, while the candidate list was read
            // from ProjectFullPath.
            return Path.Combine(projectData.LocalFolder, schematicPath);
        }

        /// <summary>
        /// Walks the super assemblies of the assembly at PlatformDocumentName and returns the first
        /// segment of the first source unique id that splits on a backslash into at least two
        /// non-empty parts. Example: "P1\D7" yields "P1"; "P1" alone or "\D7" are skipped. Returns
        /// null if there is no workspace or no id qualifies.
        /// </summary>
        private static string FindSchematicUniqueIdBySuperAssemblies(PlatformProjectData projectData)
        {
            var client = GlobalVars.Client;
            var ws = IClientHelper.GetDXPWorkspace(client);
            if (ws == null)
            {
                return null;
            }

            var serverModule = IClientHelper.GetServerModuleByName(client, "MultiBoardAssembly") as IMBA_ServerModule;
            var assemblyPath = projectData.PlatformDocumentName;
            var mba = IMBA_ServerModuleHelper.GetAssemblyByPath(serverModule, assemblyPath);
            var dm = IMBA_ServerDocumentHelper.GetState_DataModel(mba);
            var superAssembles = IMBA_DocumentDataModelHelper.GetSuperAssemblies(dm);
            var count = superAssembles.GetCount();
            for (var i = 0; i < count; i++)
            {
                var part = IMBA_ArrayListHelper.GetItems(superAssembles, i) as IMBA_PartDataModel;
                if (part == null)
                {
                    continue;
                }

                var schematicUniqueId = part.GetSourceUniqueID();
                if (string.IsNullOrEmpty(schematicUniqueId))
                {
                    continue;
                }

                var ids = schematicUniqueId.Split('\\');
                if (ids.Length < 2)
                {
                    continue;
                }

                var projectUniqueId = ids[0];
                var documentId = ids[1];
                if (!string.IsNullOrEmpty(projectUniqueId) && !string.IsNullOrEmpty(documentId))
                {
                    return projectUniqueId;
                }
            }

            return null;
        }

        /// <summary>
        /// Applies the selected changes to the current assembly. The log and indication cache are
        /// cleared first, so errors and indications reflect only this run.
        /// </summary>
        public void ApplyChanges(ProjectData project, IMbaDesignData currentData, IMbaDesignData newdesignData,
            IList<DesignChangeItemsViewModel> changes, Dictionary<string, string> definedMbaPcbPaths = null,
            Dictionary<string, string> definedPcbVariants = null, UiProgressData progressData = null)
        {
            errorHandlingService.ClearLog();
            mbaIndicationService.ClearCachedData();

            var design = currentData as MbaDesignData;
            // The set drops a change listed under more than one view model; changes are then
            // applied in the set's enumeration order, not view-model order.
            var changedItems = new HashSet<DesignChangeItem>(changes.SelectMany(c => c.Changes));

            // The cast throws InvalidCastException unless project is a PlatformProjectData.
            ProcessChanges((PlatformProjectData) project, design, changedItems);
        }

        /// <summary>
        /// Lazily yields the model data of every child of kind Body; the query runs again each time
        /// it is enumerated.
        /// </summary>
        public IEnumerable<Board3dBodyModelData> Get3DModelsToUpload(IMbaDesignData designData)
        {
            return designData.Children.Where(c => c.ObjectKind == MbaObjectKind.Body)
                .Select(b => (b as IMbaPartBody).ModelData);
        }

        /// <summary>
        /// Pushes one model per display name and shares the server id across duplicates. Example:
        /// three bodies whose model is named "Fan" cause one push, and after it all three receive
        /// that model's ModelIdOnServer.
        /// </summary>
        public void Upload3DModels(ProjectData project, IMbaDesignData designData)
        {
            var modelGroups = Get3DModelsToUpload(designData).GroupBy(data => data.ModelDisplayName);
            var modelsForPush = modelGroups.Select(g => g.FirstOrDefault()).ToList();
            var serverConnection = serverConnectionService.CheckConnectionStatus(true, false);
            repositoryService.Push3dBodyModels(serverConnection, modelsForPush);

            foreach (var modelGroup in modelGroups)
            {
                // modelsForPush was built from these same groups, so each key finds the model that
                // was pushed for it.
                var commonModelData = modelsForPush.FirstOrDefault(data => data.ModelDisplayName == modelGroup.Key);
                if (commonModelData == null)
                {
                    continue;
                }

                foreach (var modelData in modelGroup)
                {
                    modelData.ModelIdOnServer = commonModelData.ModelIdOnServer;
                }
            }
        }

        /// <summary>
        /// Forwards to the private overload with the project and progress data.
        /// </summary>
        public IMbaDesignData GetDesignData(ProjectData project, List<ProjectData> childPcbProjects, UiProgressData progressData = null)
        {
            return GetDesignData(project, progressData);
        }

        /// <summary>
        /// Returns null when no workspace exists. Otherwise it takes the assembly already open at
        /// PlatformDocumentName or loads it, exports its objects, and fills in the project's id,
        /// folder and properties. The project must be a PlatformProjectData, because its DxpProject
        /// supplies the properties.
        /// </summary>
        private IMbaDesignData GetDesignData(ProjectData project, UiProgressData progressData = null)
        {
            var client = GlobalVars.Client;
            var ws = IClientHelper.GetDXPWorkspace(client);
            if (ws == null)
            {
                return null;
            }

            var pcbProjectData = project as PlatformProjectData;
            var serverModule = IClientHelper.GetServerModuleByName(client, "MultiBoardAssembly") as IMBA_ServerModule;
            var assemblyPath = (project as PlatformProjectData)?.PlatformDocumentName;
            var mba = IMBA_ServerModuleHelper.GetAssemblyByPath(serverModule, assemblyPath) ??
                      IMBA_ServerModuleHelper.LoadAssemblyByPath(serverModule, assemblyPath);
            var exporter = new MbaDocumentExporter(ws, mba, measurementUnitsService, errorHandlingService);
            var mbaObjects = exporter.ExportToMbaObjects(pcbProjectData);
            return new MbaDesignData
            {
                ProjectId = project.ID,
                ProjectFolder = project.LocalFolder,
                Children = mbaObjects,
                Properties = ProjectUtils.GetProjectProperties(pcbProjectData.DxpProject).ToArray()
            };
        }

        /// <summary>
        /// No child projects are reported for upload; the result is always a new empty list.
        /// </summary>
        public IEnumerable<ProjectData> GetChildProjectsToUpload(IMbaDesignData designData)
        {
            return new List<ProjectData>();
        }

        /// <summary>
        /// Every design is accepted and no warnings are added.
        /// </summary>
        public bool IsDesignValid(IMbaDesignData design, List<string> warnings)
        {
            return true;
        }

        /// <summary>
        /// Only the Melnotro_Designer host is supported.
        /// </summary>
        public bool SupportsApplication(HostingApplicationType applicationId)
        {
            return applicationId == HostingApplicationType.Melnotro_Designer;
        }

        /// <summary>
        /// Maps a file path to its workspace document, then to that document's project, and returns
        /// the project's managed GUID.
        /// </summary>
        private string RetrieveProjectId(IDXPWorkSpace ws, string ffpath)
        {
            var doc = IDXPWorkSpaceHelper.DM_GetDocumentFromPath(ws, ffpath);
            var prj = IDXPDocumentHelper.DM_Project(doc);
            return prj.DM_ManagedProjectGUID();
        }

        /// <summary>
        /// Dispatches each change by type; a part is removed through its old object and re-placed
        /// through its new transform.
        /// </summary>
        private void ProcessChanges(PlatformProjectData projectData, MbaDesignData boardData, HashSet<DesignChangeItem> changeItems)
        {
            foreach (var change in changeItems)
            {
                switch (change.ChangeType)
                {
                    case DataChangeType.Add:
                        AddMbaObject(projectData, boardData, change.MbaObject);
                        break;
                    case DataChangeType.Remove:
                        RemoveMbaObject(change.MbaObject);
                        break;
                    case DataChangeType.Change:
                        ChangePlacement(projectData, boardData, change);
                        break;
                    // A model update removes the old part and deletes the cached model and
                    // checksum files, so AddBodyPart's cache check misses and the new model data
                    // is written before the part is added again. Objects that are not bodies are
                    // left untouched.
                    case DataChangeType.UpdateModel:
                        if (change.MbaObject is MbaPartBody body)
                        {
                            RemoveMbaObject(change.OldObject as IMbaObject);
                            var exportMbaModelsPaths = MbaDocumentExporter.GetExportMbaModelsPath(projectData);
                            var modelFilePath = Path.Combine(exportMbaModelsPaths, body.ModelData.ModelDisplayName + body.ModelData.ModelFileExtension);
                            if (File.Exists(modelFilePath))
                            {
                                File.Delete(modelFilePath);
                            }

                            var checksumFilePath = Path.Combine(exportMbaModelsPaths, body.ModelData.ModelDisplayName + ".checksum");
                            if (File.Exists(checksumFilePath))
                            {
                                File.Delete(checksumFilePath);
                            }

                            AddMbaObject(projectData, boardData, change.MbaObject);
                        }

                        break;

                    default:
                        // An unknown type throws and stops the loop; changes already applied stay
                        // in the document.
                        throw new InformationMessageException("Unsupported multiboard change type: " +
                                                              change.ChangeType);
                }
            }
        }

        /// <summary>
        /// Removes the part whose id matches the object's underlying part model from the focused
        /// assembly document. It returns without action when there is no workspace or no focused
        /// document.
        /// </summary>
        private void RemoveMbaObject(IMbaObject currentObject)
        {
            var ws = IClientHelper.GetDXPWorkspace(GlobalVars.Client);
            if (ws == null)
            {
                return;
            }

            var currentDoc = IDXPWorkSpaceHelper.DM_FocusedDocument(ws);
            if (currentDoc == null)
            {
                return;
            }

            var module = IClientHelper.GetServerModuleByName(GlobalVars.Client, "MultiBoardAssembly") as
                IMBA_ServerModule;
            var doc = IMBA_ServerModuleHelper.LoadAssemblyByPath(module, currentDoc.DM_FullPath());
            var sdkDocument = (IMBA2_SDK_Document) doc;

            // Instance must be an IMBA_PartDataModel; its id is compared as an integer with the
            // SDK part ids.
            var partId = (currentObject.Instance as IMBA_PartDataModel).GetPartId();
            var dataModel = IMBA2_SDK_DocumentHelper.GetDataModel(sdkDocument);
            var parts = IMBA2_SDK_DataModelHelper.GetParts(dataModel);
            var partsCount = parts.GetCount();
            for (var i = 0; i < partsCount; i++)
            {
                var entityObj = IMBA2_SDK_ArrayListHelper.GetItems(parts, i);
                var item = entityObj as IMBA2_SDK_Part;
                var part = item;
                if (item == null || part.GetPartId() != Convert.ToInt32(partId))
                {
                    continue;
                }

                sdkDocument.RemovePart(part);
                // Only the first part with a matching id is removed.
                break;
            }
        }

        /// <summary>
        /// Bodies are loaded as STEP models and PCBs as board documents; any other kind throws.
        /// </summary>
        private void AddMbaObject(PlatformProjectData projectData, MbaDesignData boardData, IMbaObject mbaObject)
        {
            switch (mbaObject.ObjectKind)
            {
                case MbaObjectKind.Body:
                    AddBodyPart(projectData, mbaObject as MbaPartBody);
                    break;

                case MbaObjectKind.Pcb:
                    AddPcbPart(projectData, boardData, mbaObject as MbaPartPcb);
                    break;
                default:
                    throw new InformationMessageException("Try add to assembly unsupported object type " +
                                                          mbaObject.ObjectKind);
            }
        }

        /// <summary>
        /// Loads the assembly at the focused document's full path through the server module, or
        /// returns null when the workspace, focused document or module is missing.
        /// </summary>
        internal static IMBA_ServerDocument GetMBAServerDocument()
        {
            var ws = IClientHelper.GetDXPWorkspace(GlobalVars.Client);
            if (ws == null)
            {
                return null;
            }

            var currentDoc = IDXPWorkSpaceHelper.DM_FocusedDocument(ws);
            if (currentDoc == null)
            {
                return null;
            }

            var assemblyPath = currentDoc.DM_FullPath();
            var serverModule = IClientHelper.GetServerModuleByName(GlobalVars.Client, "MultiBoardAssembly") as
                IMBA_ServerModule;
            if (serverModule == null)
            {
                return null;
            }

            return IMBA_ServerModuleHelper.LoadAssemblyByPath(serverModule, assemblyPath);
        }

        /// <summary>
        /// Reuses the cached model file when the cache already holds this model data; otherwise it
        /// uses the path returned by Cache.Add. The STEP model is loaded from that path and placed
        /// with skipOffset set, so no board offsets are applied.
        /// </summary>
        private void AddBodyPart(PlatformProjectData projectData, MbaPartBody mbaPartBody)
        {
            var mba = GetMBAServerDocument();
            if (mba == null)
            {
                return;
            }

            var cachePath = MbaDocumentExporter.GetExportMbaModelsPath(projectData);
            // The cache lives in the project's export models folder, the same folder from which
            // model updates delete files.
            var cache = new Cache(cachePath);
            mbaPartBody.ModelData.ModelFilePath = cache.Contains(mbaPartBody.ModelData)
                ? Path.Combine(cachePath, mbaPartBody.ModelData.ModelDisplayName + mbaPartBody.ModelData.ModelFileExtension)
                : cache.Add(mbaPartBody.ModelData);
            var model = IMBA_ServerDocumentHelper.LoadStepModel(mba, mbaPartBody.ModelData.ModelFilePath, true);
            SetPartTransform((IMBA2_SDK_Document) mba, mbaPartBody.Transform, model, true);
        }

        private void SetPartTransform(IMBA2_SDK_Document doc, DoubleMatrix transform, IMBA_PartDataModel model,
            bool skipOffset = false)
        {
            var xform = GetTransformation(transform, model, skipOffset);
            // The transform is applied by part id, so the loaded model must already be in the
            // document.
            var partId = Convert.ToInt32(model.GetPartId());
            doc.SetPartTransformByPartId(partId, xform);
        }

        /// <summary>
        /// With skipOffset, only the matrix's own translation is used. Otherwise an offset is
        /// applied after it: X is the original offset minus the MCAD origin X, Y is the same for Y,
        /// and Z is the board component thickness. Example: original offset X 100 and MCAD origin X
        /// 40 give an offset X of 60. The translation is then converted with CoordToMMs.
        /// </summary>
        internal static BodyTransformation GetBodyTransformation(DoubleMatrix transform, IMBA_PartDataModel model, IMeasurementUnitsService measurementUnitsService, bool skipOffset = false)
        {
            if (skipOffset)
            {
                var modelTransform1 = BodyTransformation.FromTransformationMatrix(transform);
                // Convert.ToInt32 rounds to the nearest integer, sending halves to even (2.5
                // becomes 2), before the millimetre conversion.
                return modelTransform1.ConvertTranslation(d => measurementUnitsService.CoordToMMs(Convert.ToInt32(d)));
            }

            var offsetX = model.GetOriginalOffsetX() - model.GetMcadOriginX();
            var offsetY = model.GetOriginalOffsetY() - model.GetMcadOriginY();
            var offsetZ = model.GetBoardComponentThickness();
            var offsetTransformation = new BodyTransformation(offsetX, offsetY, offsetZ, 0, 0, 0, 1, 1, 1);
            var modelTransform = BodyTransformation.FromTransformationMatrix(transform) * offsetTransformation;
            return modelTransform.ConvertTranslation(d => measurementUnitsService.CoordToMMs(Convert.ToInt32(d)));
        }

        private MBAMat4 GetTransformation(DoubleMatrix transform, IMBA_PartDataModel model, bool skipOffset = false)
        {
            return GetTransformation(transform, model, measurementUnitsService, skipOffset);
        }

        /// <summary>
        /// Copies the source matrix and overwrites only M30, M31 and M32 with the converted
        /// translation; the other entries keep the source matrix's values and units.
        /// </summary>
        internal static MBAMat4 GetTransformation(DoubleMatrix transform, IMBA_PartDataModel model, IMeasurementUnitsService measurementUnitsService, bool skipOffset = false)
        {
            var bodyTransform = GetBodyTransformation(transform, model, measurementUnitsService, skipOffset);
            var mat = ConvertDoubleMatrixToMbaMat4(transform);
            mat.M30 = bodyTransform.TranslationX;
            mat.M31 = bodyTransform.TranslationY;
            mat.M32 = bodyTransform.TranslationZ;
            return mat;
        }

        /// <summary>
        /// PCB parts are placed with offsets applied (skipOffset false). When the board file cannot
        /// be resolved, an error is logged and nothing is added.
        /// </summary>
        private void AddPcbPart(PlatformProjectData projectData, MbaDesignData boardData, MbaPartPcb mbaPartPcb)
        {
            var mba = GetMBAServerDocument();
            if (mba == null)
            {
                return;
            }

            // Resolving the file needs the workspace project, the multiboard schematic and the
            // project's document list, so a failure in any of them ends here.
            var modelPath = GetPcbPartFilePath(projectData, mbaPartPcb, errorHandlingService);
            if (string.IsNullOrEmpty(modelPath))
            {
                errorHandlingService.LogError($"Cannot find the PCB for {mbaPartPcb.Name}");
                return;
            }

            var model = IMBA_ServerDocumentHelper.LoadPCBModel(mba, modelPath);
            SetPartTransform((IMBA2_SDK_Document) mba, mbaPartPcb.Transform, model);
        }

        /// <summary>
        /// Applies the new object's transform to the part model already held by the old object, in
        /// the assembly at PlatformDocumentName, opening or loading that assembly.
        /// </summary>
        private void ChangePlacement(PlatformProjectData projectData, MbaDesignData boardData, DesignChangeItem change)
        {
            var client = GlobalVars.Client;
            var ws = IClientHelper.GetDXPWorkspace(client);
            if (ws == null)
            {
                return;
            }

            var serverModule = IClientHelper.GetServerModuleByName(client, "MultiBoardAssembly") as IMBA_ServerModule;

            var assemblyPath = projectData.PlatformDocumentName;
            var mba = IMBA_ServerModuleHelper.GetAssemblyByPath(serverModule, assemblyPath) ??
                      IMBA_ServerModuleHelper.LoadAssemblyByPath(serverModule, assemblyPath);
            // OldObject must be an IMbaObject whose Instance is an IMBA_PartDataModel, because its
            // part id selects which part moves.
            var old = change.OldObject as IMbaObject;
            var cur = change.MbaObject;
            SetPartTransform((IMBA2_SDK_Document) mba, cur.Transform, (IMBA_PartDataModel) old.Instance);
        }
    }
}
