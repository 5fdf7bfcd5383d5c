/*
 * Pushes board design data from an electronics design into a SolidWorks assembly and reads it back
 * out. GetDesignData exports the current assembly, while ApplyChangesToBoard takes a batch of
 * design changes and rebuilds the matching parts, features and components. Each apply run builds
 * one BoardContext holding the assembly, the board outline part and the board, parts and
 * downloaded-model folders, and the helpers read and update that shared object. Changes run in a
 * fixed order: copper layers, board outline, placements, shapes, removals, type properties,
 * component additions, then hole and cutout cuts. The cuts come last because they need the outline
 * part and its tagged top face. Designator collections passed between the helpers stop any object
 * from being removed or added twice in one run.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Melnotro.Designer.Mechatronic.Contracts;
using Microsoft.CSharp.RuntimeBinder;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using TreeView = System.Windows.Forms.TreeView;

namespace Melnotro.Designer.Mechatronic.SolidWorks
{
    /// <summary>
    /// Exported through MEF as the IBoardDesignService; SupportsApplication answers true only for
    /// SolidWorks, which lets callers pick this implementation per application.
    /// </summary>
    [Export(typeof(IBoardDesignService))]
    class SwBoardDesignService : IBoardDesignService, IApplicationSpecific
    {
        private const string DateTimeFormat = "yyyy-MM-ddTHH:mm:ss";

        /// <summary>
        /// This field and the other [Import] fields below are filled by MEF composition. Nothing in
        /// the class assigns them, so the methods only work on an instance created by the
        /// container.
        /// </summary>
        [Import] private IUiService _uiService;

        [Import]
        private ISwDocumentService _documentService;

        [Import]
        private ISwHostingService _hostingService;

        [Import] private IApplicationSpecificServiceFactory _applicationSpecificServiceFactory;

        [Import]
        private IRepositoryService _repositoryService;

        [Import] private IServerConnectionService _serverConnectionService;

        [Import] private IBoardGeometryService _boardGeometryService;

        /// <summary>
        /// Read only for its FixComponentsOnBoard flag, which is fetched fresh each time components
        /// are inserted.
        /// </summary>
        [Import] private SwSettingsService _settingsService;
        
        /// <summary>
        /// Timestamped progress messages for one ApplyChangesToBoard run. The list is cleared at
        /// the start of each run and only appended to afterwards.
        /// </summary>
        private List<string> _debugTimeLog = new List<string>();

        /// <summary>
        /// Exports the currently open assembly as design data. Returns null when no assembly is
        /// open. Document notifications stay suspended for the whole export and are restored in the
        /// finally block, even on the early null return or on an exception.
        /// </summary>
        public IDesignData GetDesignData(DesignDataConfiguration configuration, UiProgressData progressData = null)
        {
            _documentService.DocumentNotificationsSuspended = true;
            try
            {
                // The application-specific configuration must be a SwDesignDataConfiguration; any
                // other type makes this cast throw before any document is touched.
                var boardContext = new BoardContext
                {
                    Configuration = (SwDesignDataConfiguration)configuration.ApplicationSpecificConfiguration,
                    Assembly = _hostingService.GetCurrentAssembly()
                };
                if (boardContext.Assembly == null)
                {
                    return null;
                }

                // Locates the board outline part inside the assembly and stores it on the context,
                // so the exporter can read the outline from it.
                SwComponents.TryFindBoardOutlinePart(boardContext);

                var exporter = new Design.SwToPcbExporter();
                var designData = exporter.GetDesignData(boardContext);

                int errors = 0;
                // Activates the assembly again by its path, so it is the active document when the
                // call returns whatever the exporter opened.
                SwHostingService.HostApp.ActivateDoc3(((ModelDoc2)boardContext.Assembly).GetPathName(), true, 0, ref errors);
                return designData;
            }
            finally
            {
                // Runs on every exit path, including the null return above, so notifications never
                // stay suspended.
                _documentService.DocumentNotificationsSuspended = false;
            }
        }
        
        /// <summary>
        /// Deletes the files matching "*_copper.step" directly inside the given folder, without
        /// looking in subfolders. ProcessCopperChanges calls it before downloading models again, so
        /// copper models come from the server and not from an earlier download.
        /// </summary>
        void RemoveDownloadedCopper3dModelFiles(string path)
        {
            var files = Directory.GetFiles(path, "*_copper.step");
            foreach (var file in files)
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// Takes the first copper layer as top and the last as bottom; with no layers both are 0.
        /// With a single layer of thickness 35, both outputs are 35. With layers [35, 18, 18, 50],
        /// top is 35 and bottom is 50.
        /// </summary>
        void GetCopperLayersThickness(out int topCopperLayerThickness, out int bottomCopperLayerThickness, 
            BoardContext boardContext)
        {
            topCopperLayerThickness = 0;
            bottomCopperLayerThickness = 0;

            var copperLayers = boardContext.BoardData.CopperLayers;
            if (copperLayers != null && copperLayers.Any())
            {
                topCopperLayerThickness = copperLayers.First().Thickness;
                bottomCopperLayerThickness = copperLayers.Last().Thickness;
            }
        }

        /// <summary>
        /// Empties the debug time log; ApplyChangesToBoard calls it first so each run's log starts
        /// empty.
        /// </summary>
        void TimeLogClear()
        {
            _debugTimeLog.Clear();
        }

        /// <summary>
        /// Prefixes the message with the local long time string and two spaces before appending it
        /// to the log.
        /// </summary>
        void TimeLogMessage(string message)
        {
            var now = DateTime.Now.ToLongTimeString();
            _debugTimeLog.Add(now + "  " + message);
        }

        /// <summary>
        /// Resets the processed count and sets the total for a new run. A null progressData means
        /// the caller wants no progress reporting, so nothing is done.
        /// </summary>
        void StartProgress(UiProgressData progressData, int total)
        {
            if (progressData == null)
            {
                return;
            }

            progressData.ProcessedCount = 0;
            progressData.TotalCount = total;
        }

        /// <summary>
        /// Increments the count only when asked and keeps the previous status message when a null
        /// or empty one is passed. Every call fires ProgressChangedCallback, so the UI refreshes
        /// even when only the message changed.
        /// </summary>
        void UpdateProgress(UiProgressData progressData, string statusMessage, bool incrementCount)
        {
            if (progressData == null)
            {
                return;
            }

            if (incrementCount)
            {
                progressData.ProcessedCount++;
            }
            if (!string.IsNullOrEmpty(statusMessage))
            {
                progressData.StatusMessage = statusMessage;
            }
            progressData.ProgressChangedCallback();
        }

        /// <summary>
        /// Builds the context for an apply run: it makes sure a saved assembly exists, fills the
        /// folder paths and looks up the board outline part. Any failure while opening the assembly
        /// resets the current project before rethrowing.
        /// </summary>
        BoardContext PrepareBoardContextApplyChanges(object configuration, IDesignData boardData)
        {
            var boardContext = new BoardContext
            {
                BoardData = boardData,
                Configuration = (SwDesignDataConfiguration)configuration
            };

            var aservice = _applicationSpecificServiceFactory.GetService<IProjectService>(SupportedApplication.SolidWorks);
            // Project id and name are read before EnsureAssemblyOpened, so the values written back
            // below are the ones from before the save dialog or new-assembly step.
            string savedProjectID = aservice.CurrentProject != null ? aservice.CurrentProject.ID : null;
            string savedProjectName = aservice.CurrentProject != null ? aservice.CurrentProject.Name : null;
            try
            {
                EnsureAssemblyOpened(boardContext);
            }
            catch (Exception ex)
            {
                // Clears the current project so a cancelled or failed assembly creation leaves no
                // project attached; the original exception is rethrown unchanged.
                aservice.ResetCurrentProject();
                throw;
            }

            // When no document is active after EnsureAssemblyOpened, the board is treated as new.
            // The saved project id and name are then written to the document service around the
            // DocumentCreated notification.
            var newBoard = SwHostingService.HostApp.ActiveDoc == null;
            if (newBoard)
            {
                _documentService.SetActiveProjectManagedGuid(savedProjectID);
                _uiService.DocumentCreated(((boardContext.Assembly as ModelDoc2).GetPathName()));
                _documentService.SetActiveProjectName(savedProjectName);
            }

            // Runs after the assembly is set, because the outline part is searched inside
            // boardContext.Assembly.
            SwComponents.TryFindBoardOutlinePart(boardContext);
            return boardContext;
        }

        /// <summary>
        /// Handles at most one copper change: it replaces every copper layer component, then
        /// rebuilds the board extrusion to fit the new copper thickness. Both the copper item and
        /// any board outline item are removed from the list, so later steps do not process them
        /// again.
        /// </summary>
        void ProcessCopperChanges(List<DesignChangeItem> items, BoardContext boardContext, UiProgressData progressData)
        {
            var copperChangeItem = items.FirstOrDefault(x => x.ChangeType == DataChangeType.ChangeCopper);
            if (copperChangeItem == null)
            {
                return;
            }

            // In local-files test mode the models already on disk are used as they are. Otherwise
            // old copper STEP files are deleted and missing models are fetched again over a server
            // connection.
            if (!boardContext.Configuration.LocalFilesTestMode)
            {
                RemoveDownloadedCopper3dModelFiles(boardContext.DownloadedModelsFolderPath);
                _repositoryService.DownloadMissing3dBodyModels(_serverConnectionService.EnsureConnected(true),
                    boardContext.BoardData.GetAll3dBodyModels().ToArray(), boardContext.DownloadedModelsFolderPath);
            }
            
            UpdateProgress(progressData, "Applying Copper Changes...", false);

            // Removes the old copper layer components and inserts fresh ones from the layer
            // models.
            ApplyCopperChange(boardContext);
            items.Remove(copperChangeItem);

            int topCopperLayerThickness;
            int bottomCopperLayerThickness;
            GetCopperLayersThickness(out topCopperLayerThickness, out bottomCopperLayerThickness, boardContext);

            // Passes true for applyThicknessOnly, so only the extrusion depth and copper-thickness
            // attribute are updated and the outline sketch is left as it is.
            ApplyBoardOutlineChange(boardContext, true, topCopperLayerThickness, bottomCopperLayerThickness);
            // Any pending outline item is dropped here because the extrusion was just rebuilt.
            // ProcessBoardOutlineChange then finds no item and only checks that the outline part
            // exists.
            var changeBoardThickness = items.FirstOrDefault(x => x.ChangeType == DataChangeType.ChangeBoardOutline);
            if (changeBoardThickness != null)
            {
                items.Remove(changeBoardThickness);
            }
            UpdateProgress(progressData, null, true);
        }

        /// <summary>
        /// Applies the board outline change if one is queued. Without one it only requires that an
        /// outline part was found, because the later hole and cutout cuts need that part.
        /// </summary>
        void ProcessBoardOutlineChange(List<DesignChangeItem> items, BoardContext boardContext, UiProgressData progressData)
        {
            var boardOutlineChangeItem = items.FirstOrDefault(x => x.ChangeType == DataChangeType.ChangeBoardOutline);
            if (boardOutlineChangeItem == null)
            {
                // At this point the copper step may already have created the outline part; only a
                // board with neither an item nor a part is rejected.
                if (boardContext.BoardOutlinePart == null)
                {
                    throw new InformationMessageException("Board outline part wasn't found");
                }
                return;
            }

            UpdateProgress(progressData, "Applying Board Outline...", false);
            
            int topCopperLayerThickness;
            int bottomCopperLayerThickness;
            GetCopperLayersThickness(out topCopperLayerThickness, out bottomCopperLayerThickness, boardContext);

            // Passes false for applyThicknessOnly, so the outline sketch is redrawn from
            // BoardData.BoardOutline as well as the depth.
            ApplyBoardOutlineChange(boardContext, false, topCopperLayerThickness, bottomCopperLayerThickness);

            items.Remove(boardOutlineChangeItem);
            UpdateProgress(progressData, null, true);
            
            // rebuild and then zoom to fit the board
            AssemblyDoc assemblyDoc = boardContext.Assembly;
            if (assemblyDoc != null)
            {
                // Rebuilds the whole assembly so parts referencing the changed outline update
                // before the view is fitted.
                assemblyDoc.ForceRebuild();

                ModelDoc2 modelDoc = (ModelDoc2)assemblyDoc;
                modelDoc.ViewZoomtofit2();
            }
        }

        /// <summary>
        /// Applies the object-level changes in dependency order. Each failing change is wrapped in
        /// an InformationMessageException naming the change type, object type and object id. Holes
        /// and cutouts whose geometry changed are removed now and queued in postAddObjects, then
        /// cut again once the top face is known.
        /// </summary>
        void ProcessObjectChanges(List<DesignChangeItem> items, BoardContext boardContext, UiProgressData progressData)
        {
            // for preparing the re-adding of holes or cutouts after all changes are done
            var postAddObjects = new List<DesignChangeItem>();
            // Designators already removed in this run. Placement, shape and removal changes share
            // it, so a hole that is both reshaped and deleted is only removed once.
            var removedObjects = new List<string>();

            // ReSharper disable ComplexConditionExpression
            UpdateProgress(progressData, "Applying Placement Changes", false);
            // Placement changes move components in place. Moved holes are removed and queued for
            // re-adding, because a cut feature cannot simply be translated.
            foreach (var change in items.Where(x => x.ChangeType == DataChangeType.ChangeObjectPlacement))
            {
                try
                {
                    ApplyObjectPlacementChange(boardContext, change, postAddObjects, removedObjects);
                }
                catch (Exception ex)
                {
                    throw new InformationMessageException("Exception while applying design change. Change type: " + change.ChangeType + 
                        ", object type:  " + change.ObjectType + ", object Id: " + change.ObjectId, ex);
                }
            }

            UpdateProgress(progressData, "Applying Shape Changes", false);
            // Component-type shape changes replace the type's part file and reinsert all its
            // components. Other shape changes only rebuild holes and cutouts.
            foreach (var change in items.Where(x => x.ChangeType == DataChangeType.ChangeObjectShape))
            {
                try
                {
                    if (change.ObjectType == DataChangeObjectType.ComponentType)
                    {
                        ApplyComponentTypeShapeChange(boardContext, change, boardContext.Assembly, postAddObjects);
                    }
                    else
                    {
                        ApplyObjectShapeChange(boardContext, change, postAddObjects, removedObjects);
                    }
                }
                catch (Exception ex)
                {
                    throw new InformationMessageException("Exception while applying design change. Change type: " + change.ChangeType +
                        ", object type:  " + change.ObjectType + ", object Id: " + change.ObjectId, ex);
                }
            }

            UpdateProgress(progressData, "Applying Removal Changes", false);
            // Removal runs after placement and shape changes. An object already removed by a
            // re-add is skipped through removedObjects.
            foreach (var change in items.Where(x => x.ChangeType == DataChangeType.RemoveObject))
            {
                try
                {
                    ApplyObjectRemovalChange(boardContext, change, removedObjects);
                }
                catch (Exception ex)
                {
                    throw new InformationMessageException("Exception while applying design change. Change type: " + change.ChangeType +
                        ", object type:  " + change.ObjectType + ", object Id: " + change.ObjectId, ex);
                }
            }

            UpdateProgress(progressData, "Applying Type Properties Changes", false);
            // Writes the changed type properties into each type's part file before the rebuild
            // below.
            foreach (var change in items.Where(x => x.ChangeType == DataChangeType.ChangeComponentTypeProperties))
            {
                try
                {
                    ApplyComponentTypePropertiesChange(boardContext, change);
                }
                catch (Exception ex)
                {
                    throw new InformationMessageException("Exception while applying design change. Change type: " + change.ChangeType +
                        ", object type:  " + change.ObjectType + ", object Id: " + change.ObjectId, ex);
                }
            }
            // Rebuilds before adding components so new components are positioned against the
            // updated board.
            boardContext.Assembly.ForceRebuild();

            // added components
            var addedComponents = new List<string>();
            UpdateProgress(progressData, "Applying Component Additions", false);
            TimeLogMessage("Starting ApplyComponentAdditionChange: ");
            // Component designators and, later, hole and cutout designators share this list. An
            // object added by either pass is skipped by the other.
            ApplyComponentAdditionChanges(items, boardContext, progressData, boardContext.Assembly, addedComponents);

            // apply addition changes that contain objects associated with new components
            var componentAdditionChanges = postAddObjects.Where(x => x.ObjectType == DataChangeObjectType.Component).ToList();
            // Runs without progressData, so these follow-up additions do not bump the processed
            // count.
            ApplyComponentAdditionChanges(componentAdditionChanges, boardContext, null, boardContext.Assembly, addedComponents);

            TimeLogMessage("Finished ApplyComponentAdditionChange: " + addedComponents.Count + " components added");

            UpdateProgress(progressData, "Applying Object Additions", false);
            // Every AddObject change that is not a component is handled as a hole or cutout
            // addition by ApplyObjectAdditionChange.
            var objectAdditionChanges = items.Where(x => x.ChangeType == DataChangeType.AddObject && x.ObjectType != DataChangeObjectType.Component).ToList();
            TimeLogMessage("Starting ApplyObjectAdditionChange: " + objectAdditionChanges.Count + " holes and cutouts");

            // All new cuts are sketched on the tagged top face of the board extrusion. When it
            // cannot be found, every hole and cutout addition, including the queued re-adds, is
            // skipped.
            var topface = FindBoardTopFace(boardContext);
            if (topface != null)
            {
                foreach (var change in objectAdditionChanges)
                {
                    try
                    {
                        ApplyObjectAdditionChange(boardContext, change, addedComponents, topface);
                    }
                    catch (Exception ex)
                    {
                        throw new InformationMessageException("Exception while applying design change. Change type: " + change.ChangeType +
                            ", object type:  " + change.ObjectType + ", object Id: " + change.ObjectId, ex);
                    }
                }
                TimeLogMessage("Finished ApplyObjectAdditionChange");

                // Cuts the holes and cutouts removed earlier by placement or shape changes again,
                // using the geometry read from the board data before removal.
                foreach (var change in postAddObjects.Where(x => x.ObjectType == DataChangeObjectType.BoardHole))
                {
                    try
                    {
                        AddHole(change.BoardObject as BoardHole, boardContext, addedComponents, topface);
                    }
                    catch (Exception ex)
                    {
                        throw new InformationMessageException("Exception while applying design change. Change type: " + change.ChangeType +
                            ", object type:  " + change.ObjectType + ", object Id: " + change.ObjectId, ex);
                    }
                }
                foreach (var change in postAddObjects.Where(x => x.ObjectType == DataChangeObjectType.BoardCutout))
                {
                    try
                    {
                        AddCutout(change.BoardObject as BoardCutout, boardContext, addedComponents, topface);
                    }
                    catch (Exception ex)
                    {
                        throw new InformationMessageException("Exception while applying design change. Change type: " + change.ChangeType +
                            ", object type:  " + change.ObjectType + ", object Id: " + change.ObjectId, ex);
                    }

                }
            }

            // force final rebuild on invisible board
            if (boardContext.Assembly != null)
            {
                // Rebuilds once more after all cuts so the assembly shows the final state, then
                // fits the view to it.
                boardContext.Assembly.ForceRebuild();
                ModelDoc2 modelDoc = (ModelDoc2)boardContext.Assembly;
                modelDoc.ViewZoomtofit2();
            }
        }

        /// <summary>
        /// Entry point for pushing a batch of design changes into the SolidWorks assembly. The run
        /// ends by saving the assembly with the project id, name, acknowledgement time and
        /// coordinate translation. Notifications stay suspended throughout and are restored even
        /// when any step throws.
        /// </summary>
        public void ApplyChangesToBoard(object configuration, IDesignData boardData, DesignChanges changes, UiProgressData progressData = null)
        {
            TimeLogClear();

            // The progress total is the raw item count, so a step that consumes several items,
            // such as copper plus outline, still advances the bar by one.
            StartProgress(progressData, changes.Items.Length);

            // Works on a copy because the processing steps remove items they have handled; the
            // caller's Items array is left unchanged.
            var items = new List<DesignChangeItem>(changes.Items);
            
            _documentService.DocumentNotificationsSuspended = true;
            try
            {
                var boardContext = PrepareBoardContextApplyChanges(configuration, boardData);

                TimeLogMessage("Starting ApplyChangesToBoard");
                TimeLogMessage("Starting DownloadMissing3dBodyModels");
                // Fetches every 3D body model the board references that is not already in the
                // downloaded-models folder. This must come before the import, which reads those
                // files.
                _repositoryService.DownloadMissing3dBodyModels(_serverConnectionService.EnsureConnected(true),
                    boardContext.BoardData.GetAll3dBodyModels().ToArray(), boardContext.DownloadedModelsFolderPath);

                TimeLogMessage("Starting ImportMissing3dBodyModels");
                // Creates a part file for each component type that has none yet, so later
                // component insertions find "<type id>.sldprt" in the parts folder.
                ImportMissing3dBodyModels(boardContext.BoardData.ComponentTypes, boardContext);
                TimeLogMessage("Finished ImportMissing3dBodyModels - improted " +
        boardContext.BoardData.ComponentTypes.Count() + " models.");

                // Copper first, then outline, then objects. Copper may rebuild the extrusion and
                // drop the outline item, and object cuts need the final outline part.
                ProcessCopperChanges(items, boardContext, progressData);

                ProcessBoardOutlineChange(items, boardContext, progressData);
                ProcessObjectChanges(items, boardContext, progressData);

                // close files opened during import
                SwComponents.CloseOpenParts(boardContext);

                int errors = 0;
                // Makes the assembly the active document again after parts were opened and closed
                // during the run. SetActiveProjectCoorinateSystemTranslation below writes to the
                // active document.
                SwHostingService.HostApp.ActivateDoc3(((ModelDoc2)boardContext.Assembly).GetPathName(), true, 0, ref errors);

                // Stamps the project identity and the current UTC time, which
                // SetActiveProjectLastAcknowledgement stores, before the save below.
                _documentService.SetActiveProjectManagedGuid(boardContext.Configuration.Project.ID);
                _documentService.SetActiveProjectName(boardContext.Configuration.Project.Name);
                _documentService.SetActiveProjectLastAcknowledgement(DateTime.Now.ToUniversalTime());
                // Stores the design's origin translation as custom properties on the now-active
                // assembly.
                SetActiveProjectCoorinateSystemTranslation(boardData.CoordinateSystemTranslation);

                (boardContext.Assembly as ModelDoc2).Save();
            }
            finally
            {
                // Reached on success and on any exception, so document notifications are always
                // re-enabled.
                _documentService.DocumentNotificationsSuspended = false;
            }
        }
        
        /// <summary>
        /// Model of component only required during import should be opened temporarily without adding them to data explorer tree view.
        /// </summary>
        /// <param name="componentTypes"></param>
        /// <param name="boardContext"></param>
        void ImportMissing3dBodyModels(IEnumerable<BoardComponentType> componentTypes, BoardContext boardContext)
        {
            int status = 0, warnings = 0;
            // Sets SolidWorks to never load externally referenced documents before loading source
            // models. Each import then opens only the model file itself.
            SwHostingService.HostApp.SetUserPreferenceIntegerValue((int)swUserPreferenceIntegerValue_e.swLoadExternalReferencedDocuments, (int)swLoadExternalReferencedDocuments_e.swLoadExternalReferencedDocuments_Never);
            foreach (var componentType in componentTypes)
            {
                var modelName = componentType.Id + ".sldprt";
                var filePath = Path.Combine(boardContext.PartsFolderPath, modelName);
                // A type is imported only when its cached part is missing and its source model
                // file exists. A type with neither is silently skipped.
                if (!File.Exists(filePath)
                    && File.Exists(componentType.BodyShape.ModelData.ModelFilePath))
                {
                    var modelDoc = (ModelDoc2)SwHostingService.HostApp.LoadFile4(
                        componentType.BodyShape.ModelData.ModelFilePath, "r", null, ref status);
                    if (modelDoc == null)
                    {
                        // LoadFile4 returns null on failure and reports the reason in status,
                        // which is included in the message.
                        throw new Exception("Failed to import: " + componentType.BodyShape.ModelData.ModelFilePath + ", error: " + status);
                    }
                    // The empty configuration name selects the document-level custom property
                    // manager, so the tags below apply to the whole part and not to one
                    // configuration.
                    var FeatureCustomProperty = modelDoc.Extension.CustomPropertyManager[""];
                    FeatureCustomProperty.Add2("Mechatronic Part Type", (int)swCustomInfoType_e.swCustomInfoText, "Component");
                    FeatureCustomProperty.Add2("Mechatronic Component Type ID", (int)swCustomInfoType_e.swCustomInfoText, 
                        componentType.Id);
                    FeatureCustomProperty.Add2("Mechatronic Model ID on Server", (int)swCustomInfoType_e.swCustomInfoText, 
                        componentType.BodyShape.ModelData.ModelIdOnServer);
                    FeatureCustomProperty.Add2("Mechatronic Model Display Name", (int)swCustomInfoType_e.swCustomInfoText,
                        componentType.BodyShape.ModelData.ModelDisplayName);
                    FeatureCustomProperty.Add2("Mechatronic Model Model File Hash", (int)swCustomInfoType_e.swCustomInfoText,
                        componentType.BodyShape.ModelData.ModelFileHash);
                    
                    // ReSharper disable once AssignNullToNotNullAttribute
                    if (componentType.Properties != null)
                    {
                        foreach (var prop in componentType.Properties)
                        {
                            FeatureCustomProperty.Add2(prop.Item1, (int)swCustomInfoType_e.swCustomInfoText, prop.Item2);
                        }
                    }
                    // Saves silently as "<type id>.sldprt" in the parts folder and closes it. The
                    // imported model is not left open in the session.
                    modelDoc.Extension.SaveAs(filePath, (int)swSaveAsVersion_e.swSaveAsCurrentVersion, (int)swSaveAsOptions_e.swSaveAsOptions_Silent, null, ref status, ref warnings);
                    SwHostingService.HostApp.CloseDoc(modelDoc.GetTitle());
                }
            }
        }

        /// <summary>
        /// Builds the part file name from the layer name and the assembly title without extension.
        /// For layer "Top" and assembly title "Board1.SLDASM", the result is "Top - Board1.sldprt".
        /// </summary>
        string GetCopperLayerFileName(BoardCopperLayer layer, BoardContext boardContext)
        {
            return layer.Name + " - " + Path.GetFileNameWithoutExtension(((ModelDoc2)boardContext.Assembly).GetTitle()) + ".sldprt";
        }

        /// <summary>
        /// Imports the layer's 3D model into a new part at targetPartPath and tags it with part
        /// type "CopperLayer". GetSwComponentForBoardComponent checks this tag, so copper layers
        /// are never mistaken for components.
        /// </summary>
        PartDoc ImportCopperLayerModelIntoPart(BoardCopperLayer layer, string targetPartPath)
        {
            var filePath = layer.ModelData.ModelFilePath;

            var model = SwParts.Import3dModelIntoPart(layer.ModelData, targetPartPath, swSaveAsmAsPartOptions_e.swSaveAsmAsPart_ExteriorComponents,
                null, 0);
            var modelDoc = (ModelDoc2)model;
            SwDocumentService.SetDocumentCustomProperty(modelDoc, "Mechatronic Part Type", "CopperLayer");
            modelDoc.SaveAs(targetPartPath);

            return (PartDoc)modelDoc;
        }
        
        /// <summary>
        /// Creates one part per copper layer and inserts all of them into the assembly in a single
        /// batch. Each component is named after its layer and fixed in place. Part windows are
        /// hidden while this runs and shown again in the finally block.
        /// </summary>
        void AddCopperLayerComponents(BoardCopperLayer[] layers, BoardContext boardContext)
        {
            if (layers == null)
            {
                return;
            }

            try
            {
                // Hides newly opened part documents while the layers are imported, so the user
                // does not see each temporary part window.
                SwHostingService.HostApp.DocumentVisible(false, (int)swDocumentTypes_e.swDocPART);

                var componentsInfo = new List<Tuple<string, double[], string>>();
                
                boardContext.Assembly.EditRebuild();

                var pcbToSwUnit = SwUnitConverter.PcbToSw;
                foreach (var layer in layers)
                {
                    var partName = GetCopperLayerFileName(layer, boardContext);
                    var partPath = Path.Combine(boardContext.PartsFolderPath, partName);
                    // An older part file for this layer is closed and deleted first, so the import
                    // writes a fresh file and does not conflict with an open document.
                    if (File.Exists(partPath))
                    {
                        SwHostingService.HostApp.CloseDoc(Path.GetFileName(partPath));
                        File.Delete(partPath);
                    }
                    var part = ImportCopperLayerModelIntoPart(layer, partPath);

                    // close new part that imported 3d model, because after that it will inserted into the assembly
                    SwHostingService.HostApp.CloseDoc(((ModelDoc)part).GetTitle());

                    // Every layer gets the same world transform: no rotation and a Z offset equal
                    // to the board thickness converted to SolidWorks units.
                    var worldTransform = new SwWorldTransform {TranslationZ = pcbToSwUnit.Invoke(boardContext.BoardData.BoardThickness)};
                    var transformMatrix = SwTransform.GetTransformMatrixAsArray(worldTransform, 1);
                    componentsInfo.Add(new Tuple<string, double[], string>(partPath, transformMatrix, layer.Name));
                }

                // add copper layers to assembly
                var names = componentsInfo.Select(x => x.Item1).OfType<string>().ToArray();
                // Flattens the per-layer transform arrays into one array in layer order, the
                // layout AddComponents3 expects for a batch.
                var holder2 = new List<double>();
                foreach (var componentInfo in componentsInfo)
                {
                    foreach (var item2 in componentInfo.Item2)
                    {
                        var coord = item2;
                        holder2.Add(coord);
                    }
                }
                var doubles = holder2.ToArray();
                // One empty coordinate-system name per part, so each part is placed by its
                // transform alone.
                var holder3 = new List<string>();
                for (int i = 0; i < names.Length; i++)
                    holder3.Add("");
                var strings = holder3.ToArray();
                var assemblyDoc = boardContext.Assembly;
                var components = AddComponentsToAssembly(assemblyDoc, names, doubles, strings);
                // Results line up with componentsInfo by index. Each new component is named after
                // its layer, then selected alone and fixed so it cannot move in the assembly.
                for (int i = 0; i < components.Length; i++)
                {
                    Component2 component = (Component2) components[i];
                    component.ComponentReference = componentsInfo[i].Item3;
                    component.Select(false);
                    assemblyDoc.FixComponent();
                }
            }
            finally
            {
                // Restores part document visibility whether or not the import succeeded.
                SwHostingService.HostApp.DocumentVisible(true, (int) swDocumentTypes_e.swDocPART);
            }
        }

        /// <summary>
        /// Replaces the copper layers completely: every existing copper layer component is removed,
        /// then the layers in the board data are added. A null layer array leaves the board with no
        /// copper components.
        /// </summary>
        void ApplyCopperChange(BoardContext boardContext)
        {
            var copperParts = SwComponents.GetCopperLayersSwComponents(boardContext);
            SwComponents.RemoveSwComponentsFromAssembly(boardContext.Assembly, copperParts);

            var layers = boardContext.BoardData.CopperLayers;

            AddCopperLayerComponents(layers, boardContext);
        }

        /// <summary>
        /// Applies component type properties changes by reading component type properties from the board data and setting them 
        /// as component type custom properties in the corresponding component type part file.
        /// </summary>
        void ApplyComponentTypePropertiesChange(BoardContext boardContext, DesignChangeItem change)
        {
            // When no index of component type parts exists yet, GetBoardComponents is run over the
            // whole board before the lookup below.
            if (boardContext.ComponentTypePartsIndex == null)
            {
                var componentTypeData = SwComponents.GetBoardComponents(boardContext, boardContext.BoardData.BoardThickness);
            }
            
            // Clears the type's existing custom properties before writing the new ones, so
            // properties dropped from the type do not linger, then saves the part.
            var componentTypeDoc = boardContext.ComponentTypePartsIndex[change.ComponentTypeId];
            SwComponents.ClearComponentTypeProperties(componentTypeDoc);
            SwDocumentService.SetComponentTypeCustomProperties(change.BoardComponentType, componentTypeDoc);
            componentTypeDoc.Save();
        }

        /// <summary>
        /// Adds components for AddObject changes grouped by component type, so each type's part
        /// file is prepared once for all its new components. Every new component is then inserted
        /// into the assembly in one batch. Designators already in addedObjects are skipped.
        /// </summary>
        void ApplyComponentAdditionChanges(List<DesignChangeItem> items, BoardContext boardContext,
            UiProgressData progressData, AssemblyDoc assembly, ICollection<string> addedObjects)
        {
            var placeComponentsOnBoard = _settingsService.FixComponentsOnBoard;
            // Keeps only component additions whose designator resolves in the board data. Items
            // for unknown designators are silently dropped before grouping, because the grouping
            // key needs the component's type.
            var changesByType = items
                .Where(x => x.ChangeType == DataChangeType.AddObject && 
                       x.ObjectType == DataChangeObjectType.Component &&
                       boardContext.BoardData.GetBoardObjectByDesignator(x.ObjectDesignator) != null)
                .GroupBy(x =>
                {
                    var swComponent = (BoardComponent) boardContext.BoardData.GetBoardObjectByDesignator(x.ObjectDesignator);
                    return boardContext.BoardData.GetComponentTypeById(swComponent.ComponentType.Id);
                }, g => g)
                .ToDictionary(g => g.Key, g => g.ToList());

            // Returns before hiding part windows when nothing qualifies, which also covers an
            // empty item list.
            if (changesByType.Count == 0)
            {
                return;
            }

            try
            {
                SwHostingService.HostApp.DocumentVisible(false, (int)swDocumentTypes_e.swDocPART);

                var componentsInfo = new List<Tuple<string, double[], string>>();

                foreach (var kvp in changesByType)
                {
                    try
                    {
                        // Reports one step per component type group, not per component, and only
                        // when progress data was passed.
                        if (progressData != null)
                        {
                            progressData.StatusMessage = "Applying " + DataChangeObjectType.Component + " Change...";
                            progressData.ProgressChangedCallback();
                        }
                        var changes = kvp.Value;
                        var objectsToAdd = changes
                            .Select(d => boardContext.BoardData.GetBoardObjectByDesignator(d.ObjectDesignator) as BoardComponent)
                            .ToList();
                        AddComponentsForComponentType(boardContext, kvp.Key, objectsToAdd, addedObjects, componentsInfo);

                        if (progressData != null)
                        {
                            progressData.ProcessedCount++;
                            progressData.ProgressChangedCallback();
                        }
                    }
                    catch (Exception ex)
                    {
                        throw new InformationMessageException("Exception while add components to component type: " + kvp.Key.Id, ex);
                    }
                }

                // add all components
                AddComponentsToAssembly(componentsInfo, assembly, placeComponentsOnBoard);
            }
            finally
            {
                SwHostingService.HostApp.DocumentVisible(true, (int)swDocumentTypes_e.swDocPART);
            }
        }

        /// <summary>
        /// Inserts the collected (part path, transform, designator) tuples in one batch, then names
        /// each resulting component with its designator by matching results to tuples by index.
        /// </summary>
        private void AddComponentsToAssembly(List<Tuple<string, double[], string>> componentsInfo, AssemblyDoc assembly, bool fixComponentsOnBoard)
        {
            var names = componentsInfo.Select(x => x.Item1).OfType<string>().ToArray();
            var placeholder = new List<string>();
            for (int i = 0; i < names.Length; i++)
                placeholder.Add("");
            var coordinateSystemNames = placeholder.ToArray();
            // SelectMany keeps tuple order, so transform k in the flattened array belongs to part
            // path k.
            var components = AddComponentsToAssembly(assembly, names,
                componentsInfo.SelectMany(t => t.Item2).ToArray(), coordinateSystemNames);

            // Setting ComponentReference to the designator is what later lookups such as
            // GetSwComponentForBoardComponent and RemoveBoardComponent match on.
            for (int i = 0; i < components.Length; i++)
            {
                var component2 = (Component2)components[i];
                component2.ComponentReference = componentsInfo[i].Item3;
            }
        }
        
        /// <summary>
        /// Ensures the type's part file "&lt;type id&gt;.sldprt" exists, creating it from the
        /// type's model if needed. It then queues one insertion tuple per component, all sharing
        /// that file. The caller inserts the queued tuples.
        /// </summary>
        void AddComponentsForComponentType(BoardContext boardContext, BoardComponentType componentType, List<BoardComponent> objectsToAdd,
            ICollection<string> addedObjects, List<Tuple<string, double[], string>> componentsInfo)
        {
            // add a copy of the part file for each component
            var modelName = componentType.Id + ".sldprt";
            var filePath = Path.Combine(boardContext.PartsFolderPath, modelName);
            // The part is created only when the file is missing. ApplyComponentTypeShapeChange
            // relies on this by deleting the file first to force a fresh import.
            if (!File.Exists(filePath))
            {
                var part = SwParts.ImportComponentModelIntoPart(componentType, filePath);
                // close new part that imported 3d model, because after that it will inserted into the assembly
                SwHostingService.HostApp.CloseDoc(((ModelDoc)part).GetTitle());
            }

            foreach (var swComponent in objectsToAdd)
            {
                try
                {
                    // A designator already queued or added in this run is skipped, so a component
                    // listed twice gets a single instance.
                    if (addedObjects.Contains(swComponent.Designator))
                    {
                        continue;
                    }
                    // The world transform comes from the component's board placement data and the
                    // board thickness. Free 3D bodies are handled by a separate flag.
                    var worldTransform = SwTransform.GetWorldTransformFromBoardLocation(boardContext.BoardData.BoardThickness, 
                        _boardGeometryService.GetBoardObjectPlacementData(swComponent),
                        swComponent.IsFree3DBody);
                    var transformMatrix = SwTransform.GetTransformMatrixAsArray(worldTransform, 1);
                    componentsInfo.Add(new Tuple<string, double[], string>(filePath, transformMatrix, swComponent.Designator));

                    addedObjects.Add(swComponent.Designator);
                }
                catch (Exception ex)
                {
                    throw new InformationMessageException("Exception while adding component: " + swComponent.Id, ex);
                }
            }
        }

        /// <summary>
        /// Wraps AddComponents3 so the ComponentReference of every component already in the
        /// assembly is saved before the batch insert and written back after it. Existing components
        /// end with the references they had before, whatever the insert did to them.
        /// </summary>
        object[] AddComponentsToAssembly(AssemblyDoc assembly, object names, object transforms, object coordinateSystemNames)
        {
            var componentReferenceMap = new Dictionary<Component2, string>();

            // remember the componentReference of original components
            var components = assembly.GetComponents(true);
            if (components != null)
            {
                foreach (Component2 component in components)
                {
                    try
                    {
                        // Dictionary.Add throws on a repeated key; any failure is wrapped with the
                        // component's name.
                        componentReferenceMap.Add(component, component.ComponentReference);                       
                    }
                    catch (Exception ex)
                    {
                        throw new InformationMessageException("Exception while adding component to assembly: " + component.Name, ex);
                    }
                }
            }

            // add new components to assembly
            var result = (object[])assembly.AddComponents3(names, transforms, coordinateSystemNames);

            // re-attach the componentReference of original components
            if (components != null)
            {
                foreach (Component2 component in components)
                {
                    try
                    {
                        // Uses the same component objects enumerated before the insert, so only
                        // pre-existing components are restored and the new ones are left for the
                        // caller to name.
                        component.ComponentReference = componentReferenceMap[component];
                    }
                    catch (Exception ex)
                    {
                        throw new InformationMessageException("Exception while adding component to assembly: " + component.Name, ex);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Lists the ComponentReference of every component in the assembly.
        /// </summary>
        List<string> DebugCheckAssemblyComponents(AssemblyDoc assembly)
        {
            var componentList = new List<string>();

            var components = assembly.GetComponents(true);
            foreach (Component2 component in components)
            {
                componentList.Add(component.ComponentReference);
            }
            return componentList;
        }

        /// <summary>
        /// Updates the board extrusion in place. It redraws the sketch unless only the thickness
        /// changes, updates the extrusion depth and checks the stored copper-thickness sum.
        /// thicknessChanged is set when either the depth or that sum differs from the new values,
        /// so the caller can reposition components.
        /// </summary>
        void ModifyExtrusionFeature(ModelDoc2 modelDoc, Feature extrusionFeature, GeometricShape shape, int z, int thickness, 
            int topCopperLayerThickness, int bottomCopperLayerThickness, bool applyThicknessOnly, out bool thicknessChanged)
        {
            var sw_thickness = SwUnitConverter.PcbToSw.Invoke(thickness);

            // modify sketch
            var sketch = (Sketch)SwDocFeatures.GetSubFeatures(extrusionFeature)
                .FirstOrDefault(x => x.GetSpecificFeature() is Sketch)
                .GetSpecificFeature();
            // With applyThicknessOnly the sketch keeps its current outline; only depth and
            // attribute are checked.
            if (!applyThicknessOnly)
            {
                SketchFactory.ModifySketch(sketch, shape, z, modelDoc);
            }

            var extrudeFeatureData = (ExtrudeFeatureData2)extrusionFeature.GetDefinition();
            // The current depth is converted back to board units and compared with the requested
            // thickness through MathUtilities.AreClose with 10 as its tolerance argument. The
            // depth is rewritten only when they are not close.
            thicknessChanged = !MathUtilities.AreClose(
                SwUnitConverter.SwToPcb.Invoke(extrudeFeatureData.GetDepth(true)), thickness, 10);
            if (thicknessChanged)
            {
                extrudeFeatureData.SetDepth(true, sw_thickness);
                extrusionFeature.ModifyDefinition(extrudeFeatureData, modelDoc, null);
            }

            // The attribute stores the top plus bottom copper thickness as an invariant-culture
            // string. For example, a stored "70" with new layers of 35 and 50 gives 85, so
            // thicknessChanged becomes true and "85" is written back.
            var attribute = ((Entity)extrusionFeature).FindAttribute(SwHostingService.RegisteredAttributes.BoardExtrusionFeatureAttribute, 0) as Attribute;
            if (attribute != null)
            {
                Parameter topAndBottomCopperThicknessPrameter = attribute.GetParameter("MelnotroMechatronic_TopAndBottomCopperThickness");
                int previousThickness = int.Parse(topAndBottomCopperThicknessPrameter.GetStringValue(),
                    System.Globalization.CultureInfo.InvariantCulture);
                int thickness2 = topCopperLayerThickness + bottomCopperLayerThickness;
                if (previousThickness != thickness2)
                {
                    thicknessChanged = true;
                    topAndBottomCopperThicknessPrameter.SetStringValue(
                        thickness2.ToString(System.Globalization.CultureInfo.InvariantCulture));
                }
            }
        }

        /// <summary>
        /// Derives the folders from the assembly path and creates any that are missing. For
        /// "D:\Designs\Board1.sldasm", BoardFolderPath is "D:\Designs\Board1 Electronic Parts".
        /// PartsFolderPath is the configured library folder or, when none is set, that same folder.
        /// Downloaded models go to "Downloaded Models" under PartsFolderPath.
        /// </summary>
        public static void InitializeBoardContextPaths(BoardContext boardContext)
        {
            var assembly = boardContext.Assembly;
            var assemblyDocPath = ((ModelDoc2)assembly).GetPathName();
            var assemblyFolder = Path.GetDirectoryName(assemblyDocPath);
            var assemblyFileName = Path.GetFileNameWithoutExtension(assemblyDocPath);
            var folderPath = Path.Combine(assemblyFolder, assemblyFileName + " Electronic Parts");
            boardContext.BoardFolderPath = folderPath;
            if (!Directory.Exists(boardContext.BoardFolderPath))
            {
                Directory.CreateDirectory(boardContext.BoardFolderPath);
            }

            // A non-empty PartsLibraryFolderPath lets several boards share one set of component
            // part files; otherwise parts live next to the board.
            if (!string.IsNullOrEmpty(boardContext.Configuration.PartsLibraryFolderPath))
            {
                boardContext.PartsFolderPath = boardContext.Configuration.PartsLibraryFolderPath;
            }
            else
            {
                boardContext.PartsFolderPath = folderPath;
            }
            if (!Directory.Exists(boardContext.PartsFolderPath))
            {
                Directory.CreateDirectory(boardContext.PartsFolderPath);
            }

            boardContext.DownloadedModelsFolderPath = Path.Combine(boardContext.PartsFolderPath, "Downloaded Models");
            if (!Directory.Exists(boardContext.DownloadedModelsFolderPath))
            {
                Directory.CreateDirectory(boardContext.DownloadedModelsFolderPath);
            }
        }

        /// <summary>
        /// Makes sure the context has an assembly saved on disk, because every folder path is
        /// derived from the assembly's path. An unsaved or missing assembly prompts for a file name
        /// and is saved there. Cancelling aborts with an InformationMessageException.
        /// </summary>
        void EnsureAssemblyOpened(BoardContext context)
        {
            var assembly = _hostingService.GetCurrentAssembly();
            // An open assembly with no path has never been saved, so it is handled like a missing
            // one, except no new document is created.
            if (assembly == null || string.IsNullOrEmpty(((ModelDoc2)assembly).GetPathName()))
            {
                var dialog = new SaveFileDialog
                {
                    InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                    FileName = context.Configuration.Project.Name + ".sldasm",
                    Filter = "Assembly (*.asm, *.sldasm)|*.asm;*.sldasm|All files (*.*)|*.*"
                };

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // A new assembly is created only when none was open; an unsaved open one is
                    // saved under the chosen name.
                    if (assembly == null)
                    {
                        assembly = (AssemblyDoc)SwHostingService.HostApp.NewAssembly();
                    }
                    var modelDoc = (ModelDoc2)assembly;
                    modelDoc.SaveAs(dialog.FileName);
                }
                else
                {
                    // Throwing here stops the whole apply run; PrepareBoardContextApplyChanges
                    // resets the current project before rethrowing.
                    throw new InformationMessageException("The assembly creation has been cancelled by user.");
                }
            }

            context.Assembly = assembly;

            InitializeBoardContextPaths(context);
        }

        /// <summary>
        /// Writes a text custom property, adding it when Get returns an empty value and overwriting
        /// it otherwise.
        /// </summary>
        private void SetCustomProperty(CustomPropertyManager propertyManager, string property, string value)
        {
            if (string.IsNullOrEmpty(propertyManager.Get(property)))
            {
                propertyManager.Add2(property, (int)swCustomInfoType_e.swCustomInfoText, value);
            }
            else
            {
                propertyManager.Set(property, value);
            }
        }

        /// <summary>
        /// Applies board outline change by modifying the board extrusion feature of the board outline part, or adding a new one 
        /// if the part has none. If the board thickness changed, all board components are repositioned. The board outline part 
        /// is then saved and inserted into the assembly if it is not there yet.
        /// </summary>
        void ApplyBoardOutlineChange(BoardContext boardContext, bool applyThicknessOnly, 
            int topCopperLayerThickness, int bottomCopperLayerThickness)
        {
            // Reuses the outline part found earlier or creates a new empty part. A new part has no
            // path yet, which selects the naming branch for boardFileName below.
            PartDoc part;
            if (boardContext.BoardOutlinePart == null)
            {
                part = SwParts.CreateAndOpenNewPart();
            }
            else
            {
                part = boardContext.BoardOutlinePart;
            }
            var partModelDoc = (ModelDoc2)part;

            string filePath = partModelDoc.GetPathName();
            int errors = 0;
            // A saved part is opened silently if it is not already open and then activated, so
            // feature edits go to that document.
            if (!string.IsNullOrEmpty(filePath))
            {
                ModelDoc modelDoc = (ModelDoc)SwHostingService.HostApp.GetOpenDocumentByName(filePath);
                if (modelDoc == null)
                {
                    int warnings = 0;
                    SwHostingService.HostApp.OpenDoc6(filePath, (int)swDocumentTypes_e.swDocPART, (int)swOpenDocOptions_e.swOpenDocOptions_Silent,
                        "", ref errors, ref warnings);
                }
                SwHostingService.HostApp.ActivateDoc3(filePath, true, 0, ref errors);
            }

            Feature boardFeature = null;
            // A new part takes the board outline file name from SwComponents. An existing part
            // keeps its own file name so the save below overwrites it.
            string boardFileName = string.IsNullOrEmpty(filePath) ? SwComponents.GetBoardOutlineFileName(boardContext) : Path.GetFileName(filePath);
            SwHostingService.ExecuteWithoutSwGraphicsUpdate(() =>
            {
                // modify existing board extrusion feature, or add new one

                var allPartFeatures = SwDocFeatures.GetDocumentFeatures(partModelDoc);
                var extrusionFeatures = allPartFeatures.Where(x => x.GetTypeName2() == "Extrusion");
                boardFeature = SwDocFeatures.TryFindFeatureWithAttribute(extrusionFeatures, SwHostingService.RegisteredAttributes.BoardExtrusionFeatureAttribute);

                if (boardFeature != null)
                {
                    bool thicknessChanged;
                    // The extrusion starts at the bottom copper thickness and spans the board
                    // thickness minus both copper layers. For a board of 1600 with 35 on each
                    // side, it starts at 35 with depth 1530, leaving room for the copper parts.
                    ModifyExtrusionFeature(partModelDoc, boardFeature, boardContext.BoardData.BoardOutline, bottomCopperLayerThickness, 
                        boardContext.BoardData.BoardThickness - topCopperLayerThickness - bottomCopperLayerThickness,
                        topCopperLayerThickness, bottomCopperLayerThickness, applyThicknessOnly, out thicknessChanged);

                    // A changed depth or copper sum moves the board's top surface, so every
                    // component is re-placed against the new thickness.
                    if (thicknessChanged)
                    {
                        // components need to be adjusted
                        AdjustComponentsPlacementToNewBoardThickness(boardContext, boardContext.BoardData.BoardThickness);
                    }
                }
                else
                {
                    // No tagged extrusion exists, so a new one is built from the outline with the
                    // same start and depth rule as above.
                    var extrusion = SwParts.AddExtrusionToPart(part, boardContext.BoardData.BoardOutline, bottomCopperLayerThickness,
                        boardContext.BoardData.BoardThickness - topCopperLayerThickness - bottomCopperLayerThickness);
                    boardFeature = extrusion;
                    extrusion.Name = "Board";
                    // Tags the extrusion so later runs find it through
                    // TryFindFeatureWithAttribute, and records the copper-thickness sum that
                    // ModifyExtrusionFeature compares against.
                    var extrusionIndirectAttribute = SwHostingService.RegisteredAttributes.BoardExtrusionFeatureAttribute.CreateInstance5(partModelDoc, extrusion, "Board Extrusion", 0, (int)swAttributeAddOptions_e.swAttributeAdd_CreateIfDoesNotExist);                    
                    var attributeParameter = extrusionIndirectAttribute.GetParameter("MelnotroMechatronic_TopAndBottomCopperThickness");

                    attributeParameter.SetStringValue((topCopperLayerThickness + bottomCopperLayerThickness).ToString(System.Globalization.CultureInfo.InvariantCulture));

                    // Tags the first solid face whose normal is exactly (0, 0, 1) as the board
                    // top. FindBoardTopFace uses this tag to sketch holes and cutouts.
                    var face = FindFirstFaceWithNormal(extrusion, 0, 0, 1);
                    var topFaceTagAttribute = SwHostingService.RegisteredAttributes.BoardTopSideFaceAttribute.CreateInstance5(partModelDoc, face, "Board Top Face", 0, (int)swAttributeAddOptions_e.swAttributeAdd_CreateIfDoesNotExist);
                } // boardFeature
                
                // Saves into the board folder under the chosen file name before the part is
                // inserted into the assembly by name below.
                partModelDoc.SaveAs(Path.Combine(boardContext.BoardFolderPath, boardFileName));

                boardContext.BoardOutlinePart = part;
            }, partModelDoc);

            var assemblyDoc = (ModelDoc2)boardContext.Assembly;
            // The assembly must be active again before components are added to it.
            SwHostingService.HostApp.ActivateDoc3(assemblyDoc.GetPathName(), true, 0, ref errors);
            SwHostingService.ExecuteWithoutSwGraphicsUpdate(() =>
            {
                // The outline component is added only once. Later runs keep the existing component
                // and only refresh its color and transform.
                if (boardContext.BoardOutlineComponent == null)
                {
                    boardContext.BoardOutlineComponent = boardContext.Assembly.AddComponent5(boardFileName, (int)swAddComponentConfigOptions_e.swAddComponentConfigOptions_CurrentSelectedConfig, "", false, "", -1, -1, -1);
                }
                SetBoardPartColor(boardContext);

                // Resets the outline component to the identity world transform, so the board
                // always sits at the assembly origin.
                boardContext.BoardOutlineComponent.Transform2 = SwTransform.GetTransformMatrix(new SwWorldTransform(), 1);
            }, assemblyDoc);
        }

        /// <summary>
        /// Re-places every board component for a new board thickness. Each component's transform is
        /// recomputed from its board placement data, as when it was first inserted.
        /// </summary>
        void AdjustComponentsPlacementToNewBoardThickness(BoardContext boardContext, int boardThickness)
        {
            var boardComponentTypes = SwComponents.GetBoardComponents(boardContext, boardThickness);
            foreach (var componentType in boardComponentTypes)
            {
                foreach (var component in componentType.Components)
                {
                    var swComponent = GetSwComponentForBoardComponent(boardContext, component.Designator);
                    swComponent.Transform = SwTransform.GetTransformMatrix(SwTransform.GetWorldTransformFromBoardLocation(boardThickness, 
                        _boardGeometryService.GetBoardObjectPlacementData(component), component.IsFree3DBody), 1);
                }
            }
        }

        /// <summary>
        /// Applies the board color from the design data as the outline part's material colour and
        /// saves the part under the board outline file name.
        /// </summary>
        void SetBoardPartColor(BoardContext boardContext)
        {
            var part = (ModelDoc2)boardContext.BoardOutlinePart;
            var boardColor = SwMaterialUtil.GetColorFromRGB(boardContext.BoardData.BoardColor);
            double R = boardColor.R, G = boardColor.G, B = boardColor.B;
            
            // R, G and B come from the board color. The remaining arguments are fixed values
            // passed to MaterialPropertyValuesToArray.
            var materialProperties = SwMaterialUtil.MaterialPropertyValuesToArray(R, G, B, 1, 1, 0.01, 0.01, 0, 0);
            part.MaterialPropertyValues = materialProperties;
            part.SaveAs(Path.Combine(boardContext.BoardFolderPath, SwComponents.GetBoardOutlineFileName(boardContext)));
        }

        /// <summary>
        /// Replaces a component type's model. Its listed components are removed with their current
        /// placements recorded, the type's part file is deleted, then the file is rebuilt from the
        /// new model and every recorded component is reinserted at its old placement.
        /// </summary>
        void ApplyComponentTypeShapeChange(BoardContext boardContext, DesignChangeItem change, AssemblyDoc assembly, 
            List<DesignChangeItem> postAddObjects)
        {
            // replace component model
            var componentTypeId = change.ObjectId;

            var boardComponentType = boardContext.BoardData.GetComponentTypeById(componentTypeId);

            // remove all components with this type;
            // component designators are stored in AssociatedComponentDesignator property of the change item

            var boardComponents = new List<BoardComponent>();
            // Designators are split on semicolons and spaces, with empty entries dropped. "R1; R2
            // R3" yields R1, R2 and R3.
            var designators = change.AssociatedComponentDesignator.Split(new char[] { ';', ' ' }, StringSplitOptions.RemoveEmptyEntries);

            foreach (var component in designators)
            {
                // Designators with no matching component in the assembly return null and are
                // simply not reinserted.
                var removedComponent = SafeRemoveBoardComponent(component, boardContext, boardComponentType);
                if (removedComponent != null)
                {
                    boardComponents.Add(removedComponent);
                }
            }

            var filename = componentTypeId + ".sldprt";
            var filepath = Path.Combine(boardContext.PartsFolderPath, filename);

            var partDoc = SwParts.OpenComponentModelPart(boardComponentType, boardContext);
            
            var modelDoc = (ModelDoc2)partDoc;

            // The opened part is closed, so the file is not held open when it is deleted below.
            SwHostingService.HostApp.CloseDoc(modelDoc.GetTitle());

            assembly.ForceRebuild();

            // delete existing on-disk part
            try
            {
                // Deleting the file makes AddComponentsForComponentType import the model again,
                // because it only creates the part when the file is missing.
                File.Delete(filepath);
            }
            catch (IOException)
            {
                // at least try to delete it 
            }

            // add all previously removed components back
            try
            {
                var placeComponentsOnBoard = _settingsService.FixComponentsOnBoard; 
                SwHostingService.HostApp.DocumentVisible(false, (int)swDocumentTypes_e.swDocPART);
                var componentsInfo = new List<Tuple<string, double[], string>>();

                var addedComponents = new List<string>();
                // A fresh addedComponents list is used, so these reinserted designators do not
                // affect the run-wide list used by ProcessObjectChanges.
                AddComponentsForComponentType(boardContext, boardComponentType, boardComponents, addedComponents, componentsInfo);
                AddComponentsToAssembly(componentsInfo, assembly, placeComponentsOnBoard);
            }
            finally
            {
                SwHostingService.HostApp.DocumentVisible(true, (int)swDocumentTypes_e.swDocPART);
            }
        }

        /// <summary>
        /// Shape changes for holes and cutouts are handled by removing the cut now and queuing a
        /// re-add. Other object types are ignored here.
        /// </summary>
        void ApplyObjectShapeChange(BoardContext boardContext, DesignChangeItem change, List<DesignChangeItem> postAddObjects, ICollection<string> removedObjects)
        {
            if (change.ObjectType == DataChangeObjectType.BoardHole)
            {
                ReaddHole(boardContext, change.ObjectDesignator, postAddObjects, removedObjects);
            }
            else if (change.ObjectType == DataChangeObjectType.BoardCutout)
            {
                ReaddCutout(boardContext, change.ObjectDesignator, postAddObjects, removedObjects);
            }
        }

        /// <summary>
        /// Removes a cutout's cut feature and queues an AddObject item carrying the cutout's new
        /// geometry, so the cut is made again after all other changes.
        /// </summary>
        void ReaddCutout(BoardContext boardContext, string designator, List<DesignChangeItem> postAddObjects, ICollection<string> removedObjects)
        {
            // The new geometry is read from the board data before removal and travels in
            // BoardObject, so the re-add does not need to look it up again.
            var newCutout = (BoardCutout) boardContext.BoardData.GetBoardObjectByDesignator(designator);
            RemoveBoardCutout(designator, boardContext, removedObjects);
            postAddObjects.Add(new DesignChangeItem
            {
                ObjectDesignator = designator, ChangeType = DataChangeType.AddObject, ObjectType = DataChangeObjectType.BoardCutout, BoardObject = newCutout
            });
        }

        /// <summary>
        /// Same as ReaddCutout for holes: the hole is removed now and queued with its new data for
        /// re-cutting after the other changes.
        /// </summary>
        void ReaddHole(BoardContext boardContext, string designator, List<DesignChangeItem> postAddObjects, ICollection<string> removedObjects)
        {
            var newHole = (BoardHole) boardContext.BoardData.GetBoardObjectByDesignator(designator);
            RemoveBoardHole(designator, boardContext, removedObjects);
            postAddObjects.Add(new DesignChangeItem
            {
                ObjectDesignator = designator,
                ChangeType = DataChangeType.AddObject,
                ObjectType = DataChangeObjectType.BoardHole,
                BoardObject = newHole
            });
        }

        /// <summary>
        /// Finds the assembly component for a designator. A match must carry the "Component" part
        /// type tag and have the designator as its ComponentReference, so copper layers or the
        /// board outline never match. Returns null when there is no assembly, no components or no
        /// match.
        /// </summary>
        public static Component2 GetSwComponentForBoardComponent(BoardContext boardContext, string designator)
        {
            var assemblyDoc = boardContext.Assembly;
            if (assemblyDoc == null)
            {
                return null;
            }

            var components = assemblyDoc.GetComponents(true);
            if (components != null)
            {
                foreach (Component2 component in components)
                {
                    // Each component is resolved first so its document's custom properties can be
                    // read; lightweight components would not expose them otherwise.
                    var modelDoc = SwComponents.EnsureComponentResolved(component);
                    var isComponent = SwDocumentService.GetDocumentCustomProperty(modelDoc, "Mechatronic Part Type") ==
                                      "Component";
                    if (isComponent && component.ComponentReference == designator)
                    {
                        return component;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Placement changes move components in place and re-cut holes. Cutout and other placement
        /// changes are not handled here.
        /// </summary>
        void ApplyObjectPlacementChange(BoardContext boardContext, DesignChangeItem change, List<DesignChangeItem> postAddObjects, ICollection<string> removedObjects)
        {
            if (change.ObjectType == DataChangeObjectType.BoardHole)
            {
                ReaddHole(boardContext, change.ObjectDesignator, postAddObjects, removedObjects);
            }
            else if (change.ObjectType == DataChangeObjectType.Component)
            {
                ApplyComponentPlacementChange(boardContext, change);
            }
        }

        /// <summary>
        /// Recomputes the component's transform from its new board placement. Nothing happens when
        /// the designator is unknown in the board data or has no component in the assembly.
        /// </summary>
        void ApplyComponentPlacementChange(BoardContext boardContext, DesignChangeItem change)
        {
            var swObject = boardContext.BoardData.GetBoardObjectByDesignator(change.ObjectDesignator);
            if (swObject != null)
            {
                var swComponent = GetSwComponentForBoardComponent(boardContext, change.ObjectDesignator);
                if (swComponent != null)
                {
                    var boardComponent = (BoardComponent) swObject;
                    swComponent.Transform = SwTransform.GetTransformMatrix(SwTransform.GetWorldTransformFromBoardLocation(
                        boardContext.BoardData.BoardThickness, _boardGeometryService.GetBoardObjectPlacementData(boardComponent), boardComponent.IsFree3DBody), 1);
                }
            }
        }

        /// <summary>
        /// Removes the first assembly component whose reference matches the designator. The
        /// designator is recorded as removed even when no component matched, so a later change for
        /// it is skipped.
        /// </summary>
        void RemoveBoardComponent(string objectDesignator, BoardContext boardContext, ICollection<string> removedObjects)
        {
            if (removedObjects.Contains(objectDesignator))
            {
                return;
            }

            var assemblyDoc = boardContext.Assembly;
            if (assemblyDoc == null)
            {
                return;
            }

            var components = assemblyDoc.GetComponents(true);
            if (components == null)
            {
                return;
            }

            foreach (Component2 component in components)
            {
                if (component.ComponentReference == objectDesignator)
                {
                    SwComponents.RemoveSwComponentsFromAssembly(boardContext.Assembly, new[] { component });
                    break;
                }
            }
            removedObjects.Add(objectDesignator);
        }

        /// <summary>
        /// Removes a component but first captures its current placement as a BoardComponent, so the
        /// caller can reinsert it at the same spot. Returns null when no component has the
        /// designator.
        /// </summary>
        BoardComponent SafeRemoveBoardComponent(string objectDesignator, BoardContext boardContext, BoardComponentType componentType)
        {
            var assemblyDoc = boardContext.Assembly;
            if (assemblyDoc == null)
            {
                return null;
            }

            var components = assemblyDoc.GetComponents(true);
            if (components == null)
            {
                return null;
            }

            foreach (Component2 component in components)
            {
                if (component.ComponentReference == objectDesignator)
                {
                    // The "IsFree3dBody" property must be exactly "true"; any other value,
                    // including a missing one, is treated as a board-mounted component.
                    var isFree3DBody = SwDocumentService.GetDocumentCustomProperty(component.GetModelDoc2(), "IsFree3dBody") == "true";
                    var boardComponentPlacement = SwComponents.GetComponentPlacement(component, isFree3DBody, boardContext.BoardData.BoardThickness);

                    // Free bodies use the designator as their id; others combine type id and
                    // designator. For type "T1" and designator "R5" the id is "T1_R5".
                    var boardComponent = new BoardComponent
                    {
                        ComponentType = componentType,
                        Designator = component.ComponentReference,
                        Id = isFree3DBody ? component.ComponentReference : componentType.Id + "_" + component.ComponentReference,
                        IsFree3DBody = isFree3DBody,
                        Location = boardComponentPlacement.Location,
                        Rotation = boardComponentPlacement.Rotation,
                        Placement = boardComponentPlacement.Placement,
                        Free3DBody_RotationX = boardComponentPlacement.Free3DBody_RotationX,
                        Free3DBody_RotationY = boardComponentPlacement.Free3DBody_RotationY,
                        Free3DBody_RotationZ = boardComponentPlacement.Free3DBody_RotationZ,
                        Free3DBody_StandoffHeight = boardComponentPlacement.Free3DBody_StandoffHeight
                    };

                    SwComponents.RemoveSwComponentsFromAssembly(boardContext.Assembly, new[] { component });
                    return boardComponent;
                }
            }
            return null;
        }

        /// <summary>
        /// Deletes a hole's cut feature from the outline part and records the designator, so later
        /// removals and re-adds in the same run skip it.
        /// </summary>
        void RemoveBoardHole(string designator, BoardContext boardContext, ICollection<string> removedObjects)
        {
            if (removedObjects.Contains(designator))
            {
                return;
            }

            var pair = SwDocFeatures.FindBoardHoleFeature(designator, boardContext);

            // Selects the feature alone, replacing any selection, then deletes it with its
            // absorbed sketch and children so no orphaned sketch remains.
            pair.Key.Select(false);
            ((ModelDoc2)boardContext.BoardOutlinePart).Extension.DeleteSelection2(
                (int)swDeleteSelectionOptions_e.swDelete_Absorbed | (int)swDeleteSelectionOptions_e.swDelete_Children);

            removedObjects.Add(designator);
        }

        /// <summary>
        /// Same as RemoveBoardHole but for cutout features.
        /// </summary>
        void RemoveBoardCutout(string designator, BoardContext boardContext, ICollection<string> removedObjects)
        {
            if (removedObjects.Contains(designator))
            {
                return;
            }

            var pair = SwDocFeatures.FindBoardCutoutFeature(designator, boardContext);

            pair.Key.Select(false);
            ((ModelDoc2)boardContext.BoardOutlinePart).Extension.DeleteSelection2(
                (int)swDeleteSelectionOptions_e.swDelete_Absorbed | (int)swDeleteSelectionOptions_e.swDelete_Children);

            removedObjects.Add(designator);
        }

        /// <summary>
        /// Dispatches a removal by the change's object type. Types other than component, hole and
        /// cutout are ignored.
        /// </summary>
        void ApplyObjectRemovalChange(BoardContext boardContext, DesignChangeItem change, ICollection<string> removedObjects)
        {
            if (change.ObjectType == DataChangeObjectType.Component)
            {
                RemoveBoardComponent(change.ObjectDesignator, boardContext, removedObjects);
            }
            else if (change.ObjectType == DataChangeObjectType.BoardHole)
            {
                RemoveBoardHole(change.ObjectDesignator, boardContext, removedObjects);
            }
            else if (change.ObjectType == DataChangeObjectType.BoardCutout)
            {
                RemoveBoardCutout(change.ObjectDesignator, boardContext, removedObjects);
            }
        }

        /// <summary>
        /// Adds the hole or cutout named by the change to the board.
        /// </summary>
        /// <param name="addedObjects">List of added object designators</param>
        void ApplyObjectAdditionChange(BoardContext boardContext, DesignChangeItem change, ICollection<string> addedObjects, 
            Face topface)
        {
            // The object is looked up by designator in the board data, and its ObjectType there
            // decides the branch, not the change item's ObjectType.
            var add = boardContext.BoardData.GetBoardObjectByDesignator(change.ObjectDesignator);
            // Only holes and cutouts can be added this way; components are added by
            // ApplyComponentAdditionChanges. Any other type makes this method throw.
            switch (add.ObjectType)
            {
                case BoardObjectType.BoardHole:
                    {
                        AddHole((BoardHole)add, boardContext, addedObjects, topface);
                        break;
                    }
                case BoardObjectType.BoardCutout:
                    {
                        AddCutout((BoardCutout)add, boardContext, addedObjects, topface);
                        break;
                    }
                default:
                    {
                        throw new Exception();
                    }
            }
        }

        /// <summary>
        /// Returns an empty sequence when the feature has no faces, so callers can enumerate
        /// without a null check.
        /// </summary>
        IEnumerable<Face> GetFeatureFaces(Feature feature)
        {            
            var rawFaces = (object[])feature.GetFaces();
            return rawFaces == null ? new Face[0] : rawFaces.OfType<Face>();
        }

        /// <summary>
        /// Returns the first face of the feature whose normal equals the given vector exactly, or
        /// null when none does.
        /// </summary>
        Face FindFirstFaceWithNormal(Feature feature, double normalX, double normalY, double normalZ)
        {
            foreach (var face in GetFeatureFaces(feature))
            {
                var normal = (double[])face.Normal;
                // Faces with shell type 1 are skipped. The comparison uses exact double equality,
                // so only faces whose normal components match the requested values exactly
                // qualify.
                if (face.GetShellType() != 1 && normal[0] == normalX && normal[1] == normalY && normal[2] == normalZ)
                {
                    return face;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns top outside board face.
        /// </summary>
        Face FindBoardTopFace(BoardContext boardContext)
        {
            // Returns null when there is no outline part, no tagged board extrusion or no tagged
            // top face. ProcessObjectChanges then skips all cuts.
            var document = (ModelDoc2)boardContext.BoardOutlinePart;
            if (document == null)
            {
                return null;
            }

            var allPartFeatures = SwDocFeatures.GetDocumentFeatures(document);
            var extrusionFeatures = allPartFeatures.Where(x => x.GetTypeName2() == "Extrusion");
            var extrusionFeature = SwDocFeatures.TryFindFeatureWithAttribute(extrusionFeatures, SwHostingService.RegisteredAttributes.BoardExtrusionFeatureAttribute);

            if (extrusionFeature == null)
            {
                return null;
            }

            // Finds the face tagged when the extrusion was first created by
            // ApplyBoardOutlineChange.
            var face = SwDocFeatures.TryFindFaceWithAttribute(GetFeatureFaces(extrusionFeature), 
                SwHostingService.RegisteredAttributes.BoardTopSideFaceAttribute);
            return face;
        }

        /// <summary>
        /// Creates a sketch on the given face and returns its id, or null when there is no outline
        /// part. GeometricShape mode draws the shape; hole mode draws the hole outline from a
        /// BoardHole.
        /// </summary>
        string CreateSketchOnFace(BoardContext boardContext, Face face, SketchFactory.SketchCreationMode mode, object shape)
        {
            var partModelDoc = (ModelDoc2)boardContext.BoardOutlinePart;
            if (partModelDoc == null)
            {
                return null;
            }
            // Clears the selection and selects only the face, so the new sketch is placed on that
            // face.
            partModelDoc.ClearSelection2(true);
            ((Entity)face).Select4(false, null);

            var sketchId = mode == SketchFactory.SketchCreationMode.GeometricShape ? 
                    SketchFactory.CreateComplexSketch(shape as GeometricShape, 0, partModelDoc) :
                    SketchFactory.CreateHoleSketch(shape as BoardHole, 0, partModelDoc);
            return sketchId;
        }

        /// <summary>
        /// Cuts through the board using the sketch on the given face. Returns null when there is no
        /// outline part or when the cut fails in both directions.
        /// </summary>
        Feature MakeExtrudedCut(BoardContext boardContext, string sketchID, Face face)
        {
            var partModelDoc = (ModelDoc2) boardContext.BoardOutlinePart;
            if (partModelDoc == null)
            {
                return null;
            }
            partModelDoc.ClearSelection2(true);
            ((Entity) face).Select4(false, null);
            // The face stays selected and the sketch is appended to the selection (append is
            // true), which FeatureCut3 uses as its input.
            partModelDoc.Extension.SelectByID2(sketchID, "SKETCH", 0, 0, 0, true, 0,
                null, (int) swSelectOption_e.swSelectOptionDefault);
            var manager = partModelDoc.FeatureManager;

            Feature result = null;
            // A through-all cut whose only variable is the flip flag. This lets the same call be
            // retried in the other direction.
            Func<bool, Feature> cut = (flip) => manager.FeatureCut3(true, false, flip,
                (int)swEndConditions_e.swEndCondThroughAll, (int)swEndConditions_e.swEndCondThroughAll,
                1, 1, 
                false, false, false, false, 0, 0, false, false, false, false, 
                false, true, true, false, false,
                false, (int)swStartConditions_e.swStartSketchPlane, 0, false);
            // Tries the cut unflipped first and, if SolidWorks returns null, once more with the
            // side flipped.
            result = cut(false);
            if (result == null)
            {
                result = cut(true);
            }
            return result;
        }

        /// <summary>
        /// Cuts a new cutout into the board and marks the cut feature with the cutout designator.
        /// </summary>
        /// <param name="addedObjects">List of added object designators</param>
        void AddCutout(BoardCutout boardCutout, BoardContext boardContext, ICollection<string> addedObjects, Face topFace)
        {
            // Designators already added in this run are skipped, so a cutout both re-added and
            // newly added is cut once.
            if (addedObjects.Contains(boardCutout.Designator))
            {
                return;
            }

            // prepare geometry
            var shape = boardCutout.Shape.Clone();

            // The shape is taken from Clone() rather than the board data's instance, then sketched
            // on the top face and cut.
            var sketchId = CreateSketchOnFace(boardContext, topFace, SketchFactory.SketchCreationMode.GeometricShape, shape);
            var feature = MakeExtrudedCut(boardContext, sketchId, topFace);
            // A failed cut throws, which ProcessObjectChanges wraps with the change details and
            // which stops the run.
            if (feature == null)
            {
                throw new Exception("Unable to create an extruded cut feature for board cutout: " + (boardCutout).Designator 
                    + ". Make sure the cutout does not overlap with other holes or cutouts.");
            }
            feature.Name = "Cutout - " + boardCutout.Designator;

            SwDocFeatures.MarkCutoutFeatureWithCollaborationAttributes(boardContext, feature, boardCutout.Designator);
            
            addedObjects.Add(boardCutout.Designator);
        }

        /// <summary>
        /// Cuts a new hole into the board and marks the cut feature with the hole data.
        /// </summary>
        /// <param name="addedObjects">List of added object designators</param>
        void AddHole(BoardHole boardHole, BoardContext boardContext, ICollection<string> addedObjects, Face topFace)
        {
            // Cuts a hole on the top face and tags the feature with the hole's designator,
            // plating, associated component and squareness. Failures leave the designator
            // unrecorded and return without error.
            if (addedObjects.Contains(boardHole.Designator))
            {
                return;
            }

            string sketchID = null;
            // create new sketch
            if (boardHole.HoleType == HoleType.Round)
            {
                // Round holes become a circle of the hole's diameter centred on its location.
                var shape = new CircleShape
                {
                    Center = boardHole.Location,
                    Diameter = boardHole.Diameter
                };
                sketchID = CreateSketchOnFace(boardContext, topFace, SketchFactory.SketchCreationMode.GeometricShape, shape);
            }
            else if (boardHole.HoleType == HoleType.Slot && boardHole.Size.X - boardHole.Size.Y < 100)
            {
                // A slot whose length exceeds its width by less than 100 board units is cut as a
                // circle of its width. A 1050 by 1000 slot differs by 50, so it becomes a circle
                // with diameter 1000.
                sketchID = CreateSketchOnFace(boardContext, topFace, SketchFactory.SketchCreationMode.GeometricShape,
                    new CircleShape
                    {
                        Center = boardHole.Location,
                        Diameter = boardHole.Size.Y
                    });
            }
            else
            {
                // Longer slots and every other hole type are sketched from the hole data itself.
                sketchID = CreateSketchOnFace(boardContext, topFace, SketchFactory.SketchCreationMode.HoleShape, boardHole);
            }

            // An empty or null sketch id, as when there is no outline part, ends the add silently.
            if (string.IsNullOrEmpty(sketchID))
            {
                return;
            }

            var feature = MakeExtrudedCut(boardContext, sketchID, topFace);
            if (feature == null)
            {
                return;
            }

            // A failure while tagging the feature also ends silently; the cut stays but the
            // designator is not recorded.
            try
            {
                SwDocFeatures.MarkHoleFeatureWithCollaborationAttributes(boardContext, feature, 
                        boardHole.Designator, boardHole.IsPlated, boardHole.AssociatedComponentDesignator, 
                        boardHole.HoleType == HoleType.Square);
            }
            catch (Exception)
            {
                return;
            }

            // Recorded only on full success, so a failed hole can be tried again by a later change
            // in the same run.
            addedObjects.Add(boardHole.Designator);
        }

        /// <summary>
        /// Lets the application-specific service lookup pick this service only for SolidWorks.
        /// </summary>
        public bool SupportsApplication(SupportedApplication application)
        {
            return application == SupportedApplication.SolidWorks;
        }

        /// <summary>
        /// Stores the design origin's X and Y as custom properties on the active document. Nothing
        /// happens when no document is active.
        /// </summary>
        void SetActiveProjectCoorinateSystemTranslation(BoardPoint origin)
        {
            var assemblyDoc = SwHostingService.HostApp.ActiveDoc as ModelDoc2;
            if (assemblyDoc == null)
            {
                return;
            }

            SwDocumentService.SetDocumentCustomProperty(assemblyDoc, "Mechatronic_CSTranslationX", origin.X.ToString());
            SwDocumentService.SetDocumentCustomProperty(assemblyDoc, "Mechatronic_CSTranslationY", origin.Y.ToString());
        }

        /// <summary>
        /// Checks that a design can be pushed, adding warning lines and returning false on the
        /// first rule it breaks. It needs a non-empty outline, at least one outline point with X
        /// and Y at or above 50000 board units, and, when the outline reaches negative coordinates,
        /// no component beyond its negative edge.
        /// </summary>
        public bool IsDesignValid(IDesignData design, List<string> warnings)
        {
            if (design.BoardOutline == null || design.BoardOutline.Shapes == null || design.BoardOutline.Shapes.Length == 0)
            {
                warnings.Add("Current design doesn't contains board outline." + Environment.NewLine);
                warnings.Add("Push cancelled." + Environment.NewLine);
                return false;
            }
            var pointsOfOutline = _boardGeometryService.GetShapeOutlinePoints(design.BoardOutline.Shapes);
            // Passing this check also guarantees at least one outline point, so GetBounds below
            // never returns its empty-input sentinels here.
            if (!IsExistPositivePoints(pointsOfOutline, 50000))
            {
                warnings.Add("Current board outline is located in the negative coordinates." + Environment.NewLine);
                warnings.Add("The top right corner of  board should be located in positive coordinates." + Environment.NewLine);
                warnings.Add("Push cancelled." + Environment.NewLine);
                return false;
            }

            BoardPoint min, max;
            GetBounds(pointsOfOutline, out min, out max);

            // Component positions are checked only along an axis where the outline itself goes
            // negative.
            if (min.X < 0 || min.Y < 0)
            {
                bool validComponentLocation = true;
                foreach (var componentType in design.ComponentTypes)
                {
                    foreach (var component in componentType.Components)
                    {
                        // A component fails when it lies further negative than the outline's
                        // minimum on that axis. With outline min X of -2000, a component at X
                        // -3000 is reported while one at -1500 is not.
                        if ((min.X < 0 && component.Location.X < min.X) || (min.Y < 0 && component.Location.Y < min.Y))
                        {
                            validComponentLocation = false;
                            warnings.Add("Component " + component.Designator + " locate out of board in negative coordinates." + Environment.NewLine);
                        }
                    }
                }
                if (!validComponentLocation)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns true at the first point whose X and Y are both at least offset; an empty
        /// sequence returns false.
        /// </summary>
        bool IsExistPositivePoints(IEnumerable<BoardPoint> points, int offset)
        {
            foreach (var port in points)
            {
                if (port.X >= offset && port.Y >= offset)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Computes the axis-aligned bounding box of the points in one pass. With no points, min
        /// stays at int.MaxValue and max at -int.MaxValue on both axes.
        /// </summary>
        void GetBounds(IEnumerable<BoardPoint> points, out BoardPoint min, out BoardPoint max)
        {
            int X_min = int.MaxValue;
            int Y_min = int.MaxValue;
            // Starts from -int.MaxValue rather than int.MinValue; either lets the first point
            // replace the starting value.
            int X_max = -int.MaxValue;
            int Y_max = -int.MaxValue;

            foreach (var point in points)
            {
                X_min = X_min < point.X ? X_min : point.X;
                Y_min = Y_min < point.Y ? Y_min : point.Y;
                X_max = X_max > point.X ? X_max : point.X;
                Y_max = Y_max > point.Y ? Y_max : point.Y;
            }
            min = new BoardPoint(X_min, Y_min);
            max = new BoardPoint(X_max, Y_max);
        }
    }
}
