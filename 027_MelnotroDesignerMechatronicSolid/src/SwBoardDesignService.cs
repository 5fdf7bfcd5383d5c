/*
 * Exported under the board design contracts for the SolidWorks host, this service reads a board
 * design out of the current assembly, writes PCB change lists back into it, checks a design before
 * it is pushed, and uploads free 3D body models. The public contract members forward to private
 * Sw-prefixed methods, casting the configuration to SwDesigndataConfiguration on the way. An
 * SwBoardContext carries the assembly, its folders and the board data through each operation.
 * Applying changes runs in a fixed order: prepare the context, download then import missing
 * models, apply the changes, close parts, reactivate and save the assembly, then raise
 * DesignChanged. The document service's DocumentNotificationsSuspended flag and active-project
 * fields are the state shared with the rest of the plugin.
 */
namespace Melnotro.Designer.Mechatronic.SolidWorks.Plugin
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.Composition;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    using global::SolidWorks.Interop.sldworks;
    using global::SolidWorks.Interop.swconst;

    using Melnotro.Designer.Mechatronic.Plugin.Common;
    using Melnotro.Designer.Mechatronic.Contracts;
    using Melnotro.Designer.Mechatronic.Contracts.Composition;
    using Melnotro.Designer.Mechatronic.Contracts.Settings.Caching;
    using Melnotro.Designer.Mechatronic.Contracts.Design.Changes;
    using Melnotro.Designer.Mechatronic.SolidSDK;
    using Melnotro.Designer.Mechatronic.SolidWorks.Plugin.Design;

    [Export(typeof(IBoardDesignService))]
    [Export(typeof(ISwBoardDesignService))]
    internal class SwBoardDesignService : ISwBoardDesignService
    {
        /// <summary>
        /// Raised once, with the assembly, at the end of a successful apply-changes run after the
        /// assembly has been saved.
        /// </summary>
        public event SwDesignChangedHandler DesignChanged;

        private const string DateTimeFormat = "yyyy-MM-ddTHH:mm:ss";

        [Import]
        private ISwDocumentService _documentService;

        [Import]
        private ISwHostingService _hostingService;

        [Import]
        private IApplicationSpecificServiceFactory _applicationSpecificServiceFactory;

        [Import]
        private IRepositoryService _repositoryService;

        [Import]
        private IServerConnectionService _serverConnectionService;

        [Import]
        private IBoardGeometryService _boardGeometryService;

        [Import]
        private ISwSettingsService _settingsService;

        [Import]
        private IErrorHandlingService errorHandlingService;

        [Import]
        private IComponentCompositionService compositionService;

        #region API
        /// <summary>
        /// Returns null when no assembly is open; otherwise it builds a context, prepares the board
        /// folders, locates the outline part, initializes the multi-region context and wraps the
        /// assembly in an SwBoardAssembly before handing everything to the exporter.
        /// </summary>
        private SwBoardDesignData SwGetDesignData(SwDesigndataConfiguration configuration, UiProgressData progressData = null)
        {
            // Set for the whole read and cleared in the finally block, so it is reset after the
            // early null return and after any exception too.
            _documentService.DocumentNotificationsSuspended = true;

            try
            {
                var boardContext = new SwBoardContext()
                {
                    Configuration = configuration
                };

                boardContext.Assembly = _hostingService.GetCurrentAssembly();
                if (boardContext.Assembly == null)
                {
                    return null;
                }

                // Creates the board folder and its parts, Orig and Expt subfolders next to the
                // assembly when they are missing.
                InitializeBoardContextPaths(boardContext);

                SwComponents.TryFindBoardOutlinePart(boardContext, true);

                boardContext.MultiRegionContext.Initialize();

                boardContext.SwBoard = new SwBoardAssembly(boardContext);

                var exporter = new SwToPcbExporter();
                SwBoardDesignData designData = exporter.GetDesignData(boardContext, errorHandlingService);

                // The assembly is activated by path so it is the active document once the export
                // is done.
                SwHostingService.SwHostApp.ActivateDoc(((ModelDoc2)boardContext.Assembly).GetPathName());

                return designData;
            }
            finally
            {
                _documentService.DocumentNotificationsSuspended = false;
            }
        }

        /// <summary>
        /// A lazy iterator that yields one model per component type, not per component, and only
        /// for types with at least one free 3D body component; nothing runs until the caller
        /// enumerates it.
        /// </summary>
        private IEnumerable<Board3dBodyModelData> SwGet3DModelsToUpload(IDesignData designData)
        {
            foreach (var componentType in designData.ComponentTypes)
            {
                if (componentType.Components.Any(v => v.IsFree3DBody))
                {
                    Board3dBodyModelData modelData = componentType.BodyShape.ModelData;
                    yield return modelData;
                }
            }
        }

        /// <summary>
        /// Builds the context for applying changes, reusing the SwBoard of the configuration's
        /// current design when there is one (otherwise SwBoard stays null). It makes sure a saved
        /// assembly exists, which may prompt the user, and then fills in the outline part, the
        /// outline component and the multi-region state.
        /// </summary>
        private SwBoardContext PrepareBoardContextApplyChanges(
            SwDesigndataConfiguration configuration,
            BoardDesignData boardData)
        {
            var swConfig = configuration as SwDesigndataConfiguration;
            var swDesignData = swConfig.CurrentDesign;

            var boardContext = new SwBoardContext()
            {
                BoardData = boardData,
                Configuration = swConfig,
                SwBoard = swDesignData?.SwContext.SwBoard
            };

            var pjservice = _applicationSpecificServiceFactory.GetService<IProjectService>(HostingApplicationType.Solidworks);
            // The project id and name are read before the assembly is opened so they can be
            // attached to the document if no document is active afterwards.
            var pjId = pjservice.CurrentProject?.ID;
            var pjName = pjservice.CurrentProject?.Name;
            try
            {
                // Cancelling the save dialog or failing to create an assembly raises
                // InformationMessageException, which is passed on unchanged and stops the whole
                // apply run.
                EnsureAssemblyOpened(boardContext);
            }
            catch
            {
                throw;
            }
            if (SwHostingService.SwHostApp.SolidActiveDoc == null)
            {
                _documentService.ActiveProjectManagedGuid = pjId;
                pjservice.SetCurrentDocument(((ModelDoc2)boardContext.Assembly).GetPathName());
                _documentService.ActiveProjectName = pjName;
            }

            boardContext.BoardOutlinePart = boardContext.SwBoard?.OutlinePart;
            boardContext.BoardOutlineComponent = boardContext.SwBoard?.OutlineComponent;

            // The outline part document is activated and then the assembly, so the assembly is
            // active again afterwards; this is skipped when the part has no saved path.
            if (boardContext.BoardOutlinePart != null)
            {
                string pathName = ((ModelDoc2)boardContext.BoardOutlinePart).GetPathName();
                if (!string.IsNullOrEmpty(pathName))
                {
                    SwHostingService.SwHostApp.ActivateDoc(pathName);
                    SwHostingService.SwHostApp.ActivateDoc(((ModelDoc2)boardContext.Assembly).GetPathName());
                }
            }

            // Runs after the outline part and component are set on the context.
            boardContext.MultiRegionContext.Initialize();

            return boardContext;
        }

        /// <summary>
        /// The progress total is the number of change groups, not the number of individual changes:
        /// three view models holding ten changes each give a total of 3, while all 30 changes reach
        /// the importer.
        /// </summary>
        private void SwApplyChangesToBoard(
            SwDesigndataConfiguration configuration,
            BoardDesignData boardData,
            IList<DesignChangeItemsViewModel> changes,
            UiProgressData progressData = null)
        {
            progressData?.StartNewProgress("Apply Changes To Board", changes.Count());
            _documentService.DocumentNotificationsSuspended = true;

            try
            {
                var boardContext = PrepareBoardContextApplyChanges(configuration, boardData);

                progressData?.Update("Download Missing 3d Models...", true);

                // Variant alternates are appended so that their models are downloaded together
                // with the board's own models.
                var board3DBodyModels = boardContext.BoardData.GetAll3dBodyModels();
                if (boardData.Variants != null)
                {
                    board3DBodyModels = board3DBodyModels.Concat(boardData.Variants.Alternate3DModelsData());
                }

                // The connection is checked first, then missing models are fetched into the Orig
                // folder under the parts folder, which is passed as both folder arguments.
                _repositoryService.DownloadMissing3dBodyModels(
                        _serverConnectionService.CheckConnectionStatus(true),
                        board3DBodyModels.ToList(),
                        boardContext.DownloadedModelsFolderPath,
                        boardContext.DownloadedModelsFolderPath);

                // Taken from the configuration's project, which replaces any values
                // PrepareBoardContextApplyChanges set.
                _documentService.ActiveProjectManagedGuid = boardContext.Configuration.Project.ID;
                _documentService.ActiveProjectName = boardContext.Configuration.Project.Name;

                progressData?.Update("Import Missing 3d Models...", true);
                // Variant library types are added so that their models also get a local part file
                // before the changes that may reference them.
                var componentTypes = boardContext.BoardData.ComponentTypes;
                if (boardData.Variants != null)
                {
                    componentTypes =
                        componentTypes.Concat(boardContext.BoardData.Variants.ComponentTypeVariantLibrary);
                }

                ImportMissing3dBodyModels(
                    componentTypes,
                    boardContext);

                progressData?.Update("Applying Changes...", true);
                var importer = new SwFromPcbImporter(boardContext, compositionService);
                // All change items are flattened across groups, keeping group order and then item
                // order.
                importer.ApplyChanges(changes.SelectMany(c => c.Changes), progressData);

                // Parts opened while applying are closed and the assembly is activated again
                // before the translation is stored, because
                // SetActiveProjectCoorinateSystemTranslation writes to whichever document is
                // active.
                SwComponents.CloseOpenParts(boardContext);

                SwHostingService.SwHostApp.ActivateDoc(
                    (boardContext.Assembly as ModelDoc2).GetPathName());
                SetActiveProjectCoorinateSystemTranslation(boardData.CoordinateSystemTranslation);

                // The assembly is saved silently and DesignChanged fires after the save.
                int errCode = 0, warnings = 0;
                (boardContext.Assembly as ModelDoc2).Save3((int)swSaveAsOptions_e.swSaveAsOptions_Silent, ref errCode, ref warnings);
                DesignChanged?.Invoke(boardContext.Assembly);
            }
            finally
            {
                _documentService.DocumentNotificationsSuspended = false;
            }
        }

        /// <summary>
        /// For each component type, makes sure PartsFolderPath holds "&lt;ModelPartName&gt;.sldprt"
        /// carrying the Mechatronic custom properties. A type is skipped when that file already
        /// exists with a matching "Mechatronic Model File Hash", or when the source model file is
        /// missing. Otherwise the source is loaded, tagged and saved under the local name; if the
        /// Document Manager then sees no properties, the part is opened again and tagged a second
        /// way. The first failure stops the loop for all remaining types.
        /// </summary>
        private void ImportMissing3dBodyModels(
            IEnumerable<BoardComponentType> componentTypes,
            SwBoardContext boardContext)
        {
            int err = 0, warn = 0;

            // Set options to ignore some warnings & not create free body features
            SwHostingService.SwHostApp.SetUserPreferenceIntegerValue((int)swUserPreferenceIntegerValue_e.swBodyBaseFeature, (int)swBodyBaseFeature_e.swBodyBaseFeature_None);
            // Switched back off at the end of the method, after the loop has finished without
            // throwing.
            SwHostingService.SwHostApp.SetUserPreferenceToggle((int)swUserPreferenceToggle_e.swNotifyThreeDriverReleaseVsBuild, true);

            // Do not show the documents since we will change their defaults
            SwHostingService.SwHostApp.DocumentVisible(false, (int)swDocTemplateTypes_e.swDocTemplateTypePART);

            try
            {
                foreach (BoardComponentType componentType in componentTypes)
                {
                    // For example, a ModelPartName of R0603 gives R0603.sldprt before illegal path
                    // characters are removed.
                    string localModelName = componentType.BodyShape.ModelData.ModelPartName + ".sldprt";

                    try
                    {
                        string localModelFilePath = Path.Combine(boardContext.PartsFolderPath, SwDesignUtils.RemoveIllegalPathChars(localModelName));

                        // Is it updated local model?
                        if (File.Exists(localModelFilePath))
                        {
                            using (var docExp = SolidDocManager.DMApp.GetDocument(localModelFilePath, readOnly: true))
                            {
                                // If Mechatronic Model File Hash there & equal ModelFileHash then skip this part
                                if (docExp.GetProperties().Length > 0 )
                                {
                                    // Only the hash property is compared: an existing file without
                                    // it, or with a different hash, is imported again.
                                    bool isUpdated = false;
                                    foreach (Tuple<string, string> meta in docExp.GetProperties())
                                    {
                                        if (string.Equals(meta.Item1, "Mechatronic Model File Hash"))
                                        {
                                            isUpdated = string.Equals(meta.Item2, componentType.BodyShape.ModelData.ModelFileHash);
                                            break;
                                        }
                                    }
                                    if (isUpdated)
                                    {
                                        continue;
                                    }
                                }
                            }
                        }

                        // Without a downloaded source file the type is skipped and no local part
                        // is created.
                        if (!File.Exists(componentType.BodyShape.ModelData.ModelFilePath))
                        {
                            continue;
                        }

                        // Re-save original model to new path to add Mechatronic Plugin metadata
                        ModelDoc2 doc = SwHostingService.SwHostApp.LoadDoc(componentType.BodyShape.ModelData.ModelFilePath)?.UnsafeObject;

                        if (doc == null)
                        {
                            throw new InformationMessageException($"Failed to import: {componentType.BodyShape.ModelData.ModelFilePath}, error: {warn}");
                        }

                        var freeBody = componentType.Components.Any(c => c.IsFree3DBody);
                        // An empty configuration name selects the document-level custom properties
                        // rather than those of a single configuration.
                        CustomPropertyManager config = doc.Extension.CustomPropertyManager[""];

                        // Save supplementary metadata (refer to http://www.driveworksxpress.com/help/#0/solidworksxpress.html%3FTocPath%3DSetup%2520and%2520Admin%2520Guide%7C_____3 )

                        config.Add2("Mechatronic Part Type", (int)swCustomInfoType_e.swCustomInfoText, DesignChangeItem.PartCategory.Component.ToString());
                        config.Add2("Mechatronic Component Type ID", (int)swCustomInfoType_e.swCustomInfoText, componentType.Id);
                        // Stored as the text "true" or "false", like every other value written
                        // here.
                        config.Add2("Mechatronic Model Is Free 3d Body", (int)swCustomInfoType_e.swCustomInfoText, freeBody ? "true" : "false");
                        config.Add2("Mechatronic Model ID on Server", (int)swCustomInfoType_e.swCustomInfoText, componentType.BodyShape.ModelData.ModelIdOnServer);
                        config.Add2("Mechatronic Model Display Name", (int)swCustomInfoType_e.swCustomInfoText, componentType.BodyShape.ModelData.ModelDisplayName);
                        config.Add2("Mechatronic Model File Hash", (int)swCustomInfoType_e.swCustomInfoText, componentType.BodyShape.ModelData.ModelFileHash);

                        // Component properties are added after the fixed Mechatronic entries, also
                        // as text.
                        if (componentType.Properties != null)
                        {
                            foreach (Tuple<string, string> prop in componentType.Properties)
                            {
                                config.Add2(prop.Item1, (int)swCustomInfoType_e.swCustomInfoText, prop.Item2);
                            }
                        }

                        // The tagged copy is written to the local path; the file at ModelFilePath
                        // is not overwritten.
                        doc.Extension.SaveAs(localModelFilePath, (int)swSaveAsVersion_e.swSaveAsCurrentVersion, (int)swSaveAsOptions_e.swSaveAsOptions_Silent, null, ref err, ref warn);
                        SwHostingService.SwHostApp.CloseDoc(doc.GetTitle());

                        // Load new saved model & cast custom attributes
                        using (var docExp = SolidDocManager.DMApp.GetDocument(localModelFilePath, readOnly: true))
                        {
                            // Properties seen after the first save mean the metadata was stored,
                            // so this type is finished; otherwise the part is reopened below and
                            // tagged again.
                            if (docExp.GetProperties().Length > 0)
                            {
                                continue;
                            }
                        }

                        doc = SwHostingService.SwHostApp.OpenDoc(localModelFilePath, (int)swDocumentTypes_e.swDocPART, (int)(swOpenDocOptions_e.swOpenDocOptions_Silent | swOpenDocOptions_e.swOpenDocOptions_LoadModel), "")?.UnsafeObject;

                        if (doc != null)
                        {
                            SwDocumentService.SetDocumentCustomProperty(doc, "Mechatronic Part Type", DesignChangeItem.PartCategory.Component.ToString());
                            SwDocumentService.SetDocumentCustomProperty(doc, "Mechatronic Component Type ID", componentType.Id);
                            SwDocumentService.SetDocumentCustomProperty(doc, "Mechatronic Model Is Free 3d Body", freeBody ? "true" : "false");
                            SwDocumentService.SetDocumentCustomProperty(doc, "Mechatronic Model ID on Server", componentType.BodyShape.ModelData.ModelIdOnServer);
                            SwDocumentService.SetDocumentCustomProperty(doc, "Mechatronic Model Display Name", componentType.BodyShape.ModelData.ModelDisplayName);

                            SwDocumentService.SetDocumentCustomProperty(doc, "Mechatronic Model File Hash", componentType.BodyShape.ModelData.ModelFileHash);

                            doc.Extension.SaveAs(localModelFilePath, (int)swSaveAsVersion_e.swSaveAsCurrentVersion, (int)swSaveAsOptions_e.swSaveAsOptions_Silent, null, ref err, ref warn);
                            SwHostingService.SwHostApp.CloseDoc(doc.GetTitle());
                        }
                        else
                        {
                            throw new InformationMessageException($"Failed to open: {localModelFilePath}");
                        }
                    }
                    catch (InformationMessageException exMessage)
                    {
                        // This clause comes before the general catch, so messages that are already
                        // InformationMessageException are passed on without being wrapped.
                        throw exMessage;
                    }
                    catch (Exception ex)
                    {
                        // Any other failure is wrapped with the local model name so the message
                        // shows which part failed.
                        throw new InformationMessageException($"Exception while importing missing 3dBody model: {localModelName}", ex);
                    }
                }
            }
            finally
            {
                // Set back to default options
                SwHostingService.SwHostApp.DocumentVisible(true, (int)swDocTemplateTypes_e.swDocTemplateTypePART);
            }

            SwHostingService.SwHostApp.SetUserPreferenceToggle((int)swUserPreferenceToggle_e.swNotifyThreeDriverReleaseVsBuild, false);
        }

        /// <summary>
        /// Derives every board folder from the assembly path: the board folder is the first ten
        /// characters of the assembly name plus "-EDM", so MotorControllerBoard.sldasm gives
        /// MotorContr-EDM and Pcb.sldasm gives Pcb-EDM. The parts folder is the configured library
        /// folder, or the board folder when none is set. Orig and Expt are created under the parts
        /// folder. Any missing folder is created.
        /// </summary>
        private static void InitializeBoardContextPaths(SwBoardContext boardContext, string filePath = null)
        {
            var board = boardContext.Assembly;

            // An explicit filePath takes priority, so a freshly chosen save path is used even
            // before the assembly reports it.
            var assemblyFilepath = filePath ?? ((ModelDoc2)board).GetPathName();
            var assemblyFolderPath = Path.GetDirectoryName(assemblyFilepath);

            var assemblyName = Path.GetFileNameWithoutExtension(assemblyFilepath);
            var boardFolderName = (assemblyName.Length <= 10 ? assemblyName : assemblyName.Substring(0, 10)) +
                                  "-EDM";
            var boardPath = System.IO.Path.Combine(assemblyFolderPath, boardFolderName);

            boardContext.BoardFolderPath = boardPath;
            if (!System.IO.Directory.Exists(boardContext.BoardFolderPath))
            {
                System.IO.Directory.CreateDirectory(boardContext.BoardFolderPath);
            }

            if (!string.IsNullOrEmpty(boardContext.Configuration.PartsLibraryFolderPath))
            {
                boardContext.PartsFolderPath = boardContext.Configuration.PartsLibraryFolderPath;
            }
            else
            {
                boardContext.PartsFolderPath = boardPath;
            }
            if (!System.IO.Directory.Exists(boardContext.PartsFolderPath))
            {
                System.IO.Directory.CreateDirectory(boardContext.PartsFolderPath);
            }

            boardContext.DownloadedModelsFolderPath = System.IO.Path.Combine(boardContext.PartsFolderPath, "Orig");
            if (!System.IO.Directory.Exists(boardContext.DownloadedModelsFolderPath))
            {
                System.IO.Directory.CreateDirectory(boardContext.DownloadedModelsFolderPath);
            }
            boardContext.ExportedPartsFolderPath = Path.Combine(boardContext.PartsFolderPath, "Expt");
            if (!Directory.Exists(boardContext.ExportedPartsFolderPath))
            {
                Directory.CreateDirectory(boardContext.ExportedPartsFolderPath);
            }
        }

        /// <summary>
        /// Uses the current assembly as it is when it already has a saved path. Otherwise the user
        /// picks a path, seeded with the project name in the Personal folder; a new assembly is
        /// created when none is open, and it is saved there. The chosen path is passed on to
        /// initialize the folders.
        /// </summary>
        private void EnsureAssemblyOpened(
            SwBoardContext context)
        {
            var assembly = _hostingService.GetCurrentAssembly();
            string path = null;
            if (assembly == null || string.IsNullOrEmpty(((ModelDoc2)assembly).GetPathName()))
            {
                var saveDlg = new SaveFileDialog
                {
                    InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                    FileName = context.Configuration.Project.Name + ".sldasm",
                    Filter = "Assembly (*.asm, *.sldasm)|*.asm;*.sldasm|All files (*.*)|*.*"
                };

                if (saveDlg.ShowDialog() == DialogResult.OK)
                {
                    if (assembly == null)
                    {
                        // try create an assembly in solidworks
                        assembly = SwHostingService.SwHostApp.AddNewAssembly()?.UnsafeObject as AssemblyDoc;
                    }

                    var document = assembly as ModelDoc2;
                    if (document == null)
                    {
                        // Reached when AddNewAssembly returns nothing, or something that is not a
                        // model document.
                        throw new InformationMessageException("Could not create a new assembly. Make sure default document templates are specified in Tools - Options - Default Templates");
                    }

                    path = saveDlg.FileName;
                    document.SaveAs(path);
                }
                else
                {
                    throw new InformationMessageException("The assembly creation has been cancelled by user.");
                }
            }
            // When an existing saved assembly is used, path stays null and
            // InitializeBoardContextPaths reads the assembly's own path.
            context.Assembly = assembly;

            InitializeBoardContextPaths(context, path);
        }

        /// <summary>
        /// Stores only X and Y as strings on the active document; Z is not written. Nothing is
        /// written when no document is active.
        /// </summary>
        private void SetActiveProjectCoorinateSystemTranslation(BoardPoint origin)
        {
            ModelDoc2 doc = SwHostingService.SwHostApp.SolidActiveDoc?.UnsafeObject;
            if (doc == null)
            {
                return;
            }

            SwDocumentService.SetDocumentCustomProperty(doc, "Mechatronic_CSTranslationX", origin.X.ToString());
            SwDocumentService.SetDocumentCustomProperty(doc, "Mechatronic_CSTranslationY", origin.Y.ToString());
        }

        /// <summary>
        /// Three checks, each adding warnings and returning false when it fails: an outline must
        /// exist, at least one outline point must have both X and Y of at least 50000, and on any
        /// axis where the outline's minimum is negative, every component must lie at or above that
        /// minimum. With min (-1000, 200), a component at (-1500, 300) fails on X, while one at
        /// (-500, 100) passes, because Y is only checked when min.Y is negative.
        /// </summary>
        private bool SwIsDesignValid(IDesignData design, List<string> warnings)
        {
            if (design.BoardOutline == null || design.BoardOutline.Shapes == null ||
                design.BoardOutline.Shapes.Length == 0)
            {
                warnings.Add("Current design doesn't contains board outline." + Environment.NewLine);
                warnings.Add("Push cancelled." + Environment.NewLine);
                return false;
            }

            // All outline shapes are flattened into one point list, used for both the
            // positive-point test and the bounds.
            BoardPoint[] points = _boardGeometryService.GetShapeOutlinePoints(design.BoardOutline.Shapes);
            if (!IsExistPositivePoints(points, 50000))
            {
                warnings.Add("Current board outline is located in the negative coordinates." + Environment.NewLine);
                warnings.Add("The top right corner of  board should be located in positive coordinates." + Environment.NewLine);
                warnings.Add("Push cancelled." + Environment.NewLine);
                return false;
            }

            GetBounds(points, out BoardPoint min, out BoardPoint max);
            if (!(min.X >= 0 && min.Y >= 0))
            {
                var isCompInBoard = true;
                // Every offending component is reported before returning, not only the first one.
                foreach (BoardComponentType componentType in design.ComponentTypes)
                {
                    foreach (var comp in componentType.Components)
                    {
                        if ((min.X >= 0 || comp.Location.X >= min.X) &&
                            (min.Y >= 0 || comp.Location.Y >= min.Y))
                        {
                            continue;
                        }
                        isCompInBoard = false;
                        warnings.Add($"Component {comp.Designator} locate out of board in negative coordinates." +
                                     Environment.NewLine);

                    }
                }

                if (!isCompInBoard)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// True if any single point meets the offset on both axes; an empty sequence gives false.
        /// </summary>
        private bool IsExistPositivePoints(IEnumerable<BoardPoint> points, int offset)
        {
            return points.Any(p => p.X >= offset && p.Y >= offset);
        }

        /// <summary>
        /// Computes the axis-aligned bounding box. The seeds are int.MaxValue and -int.MaxValue so
        /// the first point sets all four values. For points (10,-5) and (3,7) the result is min
        /// (3,-5) and max (10,7). In SwIsDesignValid the list is never empty here, because
        /// IsExistPositivePoints has already found a point.
        /// </summary>
        private void GetBounds(IEnumerable<BoardPoint> points, out BoardPoint min,
            out BoardPoint max)
        {
            int minY = int.MaxValue,
                minX = int.MaxValue,
                maxX = -int.MaxValue,
                maxY = -int.MaxValue;

            foreach (BoardPoint point in points)
            {
                minX = minX < point.X ? minX : point.X;
                minY = minY < point.Y ? minY : point.Y;
                maxX = maxX > point.X ? maxX : point.X;
                maxY = maxY > point.Y ? maxY : point.Y;
            }

            min = new BoardPoint(minX, minY, 0);
            max = new BoardPoint(maxX, maxY, 0);
        }
        #endregion

        /// <summary>
        /// Returns the first component, across all regions, whose ComponentReference exactly
        /// matches the designator, and only if its document's "Mechatronic Part Type" equals the
        /// Component category written during import. It returns null when there is no assembly, no
        /// match, or a different part type.
        /// </summary>
        public SwAssemblyComponent GetSwComponentForBoardComponent(
            SwBoardContext boardContext,
            string designator)
        {
            var board = boardContext.Assembly;
            if (board == null)
            {
                return null;
            }

            var component = MultiregionHelper.CollectSwAssemblyComponents(board)
                .FirstOrDefault(c => c.Component.ComponentReference == designator);
            if (component == null)
            {
                return null;
            }

            using (var doc = SolidDocManager.DMApp.GetDocument(component.Component, readOnly: true))
            {
                if (doc.GetProperty("Mechatronic Part Type") == DesignChangeItem.PartCategory.Component.ToString())
                {
                    return component;
                }
            }

            return null;
        }

        public IDesignData GetDesignData(DesignDataConfiguration configuration, UiProgressData progressData)
        {
            return SwGetDesignData(configuration.ApplicationSpecificConfiguration as SwDesigndataConfiguration, progressData);
        }

        public IDesignData GetDesignDataForProject(ProjectData project, UiProgressData progressData)
        {
            // The SolidWorks configuration is built from the project by the settings service
            // instead of being passed in.
            return SwGetDesignData(_settingsService.ApplicationSpecificDesignDataConfiguration(project) as SwDesigndataConfiguration, progressData);
        }

        public void ApplyChangesToBoard(object configuration, IDesignData boardData, IList<DesignChangeItemsViewModel> changes, UiProgressData progressData)
        {
            SwApplyChangesToBoard(configuration as SwDesigndataConfiguration, boardData as BoardDesignData, changes, progressData);
        }

        public void ApplyChangesToProject(ProjectData project, IDesignData boardData, IList<DesignChangeItemsViewModel> changes, UiProgressData progressData)
        {
            throw new NotSupportedException();
        }

        // The contract's forms with the server settings cache: this host reads its settings through its own settings
        // service, so the cache is not used.
        public IDesignData GetDesignData(DesignDataConfiguration configuration, ServerSettingsLazyCache serverSettingsCache, UiProgressData progressData = null)
        {
            return GetDesignData(configuration, progressData);
        }

        public IDesignData GetDesignDataForProject(ProjectData project, ServerSettingsLazyCache serverSettingsCache, bool forceModelsUpdate, UiProgressData progressData = null)
        {
            return GetDesignDataForProject(project, progressData);
        }

        public void ApplyChangesToProject(ProjectData project, IDesignData boardData, IList<DesignChangeItemsViewModel> changes, ServerSettingsLazyCache serverSettingsCache, UiProgressData progressData = null)
        {
            // Forwards to the overload without the cache, which throws NotSupportedException.
            ApplyChangesToProject(project, boardData, changes, progressData);
        }

        public IEnumerable<Board3dBodyModelData> Get3DModelsToUpload(IDesignData designData)
        {
            return SwGet3DModelsToUpload(designData);
        }

        /// <summary>
        /// The lazy model list is enumerated once, through ToList, after the connection check.
        /// </summary>
        public void Upload3DModels(IDesignData designData)
        {
            var models = Get3DModelsToUpload(designData);
            var connection = _serverConnectionService.CheckConnectionStatus(true);
            _repositoryService.Push3dBodyModels(connection, models.ToList());
        }

        public bool IsDesignValid(IDesignData design, List<string> warnings)
        {
            return SwIsDesignValid(design, warnings);
        }

        public IDictionary<string, IList<BoardComponentInfo>> GetComponentInfosByCCIDs(IEnumerable<string> ccids,
            string ccidParameterName)
        {
            return null;
        }

        public bool SupportsApplication(HostingApplicationType application)
        {
            // True only for SolidWorks.
            return application == HostingApplicationType.Solidworks;
        }
    }
}
