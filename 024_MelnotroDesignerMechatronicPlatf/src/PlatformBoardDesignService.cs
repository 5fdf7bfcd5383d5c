/*
 * Exports a board design service that reads PCB data from the host into design data, writes design
 * changes back to the open board, and uploads 3D body models. Reading either takes the current
 * board or finds the board of a given project, opening it hidden if needed. It then runs a
 * PcbExporter whose imports are satisfied first, and undoes the exporter's coordinate translation.
 * Writing applies the board's own translation to a copy of the data and indexes the board's
 * primitives by name. It runs a PcbImporter inside a paired modify block, then may shift the board
 * away from low coordinates. All paths share the imported fields, which composition fills after
 * construction.
 */
#region using
using Melnotro.Designer.Mechatronic.Contracts;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using DXP;
using Melnotro.Designer.Mechatronic.Contracts.Design.Changes;
using System.Windows;
using Melnotro.Designer.Mechatronic.Contracts.Composition;
#endregion using

namespace Melnotro.Designer.Mechatronic.Platform
{
    [Export(typeof(IBoardDesignService))]
    class PlatformBoardDesignService : IBoardDesignService, IApplicationSpecific
    {
        #region Private

        #region Methods

        /// <summary>
        /// Closes the host document whose path matches the board's file name, if one is found. It
        /// then clears the caller's reference through ref, so the closed board cannot be used
        /// afterwards.
        /// </summary>
        void ReleasePcbBoard(IClient client, ref PCB.IPCB_Board board)
        {
            IServerDocument document = IClientHelper.GetDocumentByPath(client, board.GetState_FileName());
            if (document != null)
                client.CloseDocument(document);
            board = null;
        }

        /// <summary>
        /// Falls back to the current project when none is passed, and does nothing if neither
        /// exists. It compiles only when the project reports that it needs it, so repeated calls
        /// are cheap.
        /// </summary>
        void CompileCurrentProjectIfNeeded(EDP.IProject dxpProject = null)
        {
            EDP.IProject project = dxpProject != null ? dxpProject : platfromProjectService.CurrentADProject;
            if (project == null)
                return;
            if (project.DM_NeedsCompile())
                project.DM_Compile();
        }

        /// <summary>
        /// Works out how far the board must move so that every outline point reaches at least 10 mm
        /// on each axis. Each axis keeps the largest shortfall found. For example, points at X = -5
        /// mm and X = 3 mm give shortfalls of 15 mm and 7 mm, so X becomes 15 mm. An axis whose
        /// points are all at 10 mm or more stays 0.
        /// </summary>
        BoardPoint DetermineNewCoordinateSystemTranslation(IDesignData boardData)
        {
            BoardPoint result = new BoardPoint();
            int minBoardX = measurementUnitsService.MMsToCoord(10);
            int minBoardY = measurementUnitsService.MMsToCoord(10);

            BoardPoint[] outlinePoints = boardGeometryService.GetShapeOutlinePoints(boardData.BoardOutline.Shapes);
            foreach (BoardPoint point in outlinePoints)
            {
                int delta;
                // zero relative to outline minimum coord
                if (point.X < minBoardX)
                {
                    delta = minBoardX - point.X;
                    if (result.X < delta)
                        result.X = delta;
                }
                if (point.Y < minBoardY)
                {
                    delta = minBoardY - point.Y;
                    if (result.Y < delta)
                        result.Y = delta;
                }
            }
            return result;
        }

        string ProductVersion
        {
            get { return GlobalVars.GUIManager.DesignspaceValue("DesignSpace", "HRIDVersion"); }
        }

        /// <summary>
        /// Any product name containing the literal below passes at once. Otherwise the host's
        /// design-space version string is compared, as a string, with the minimum supplied by the
        /// delegate.
        /// </summary>
        bool MinimumADVersionReq(Func<string> f)
        {
            string productName = GlobalVars.Client.GetProductName();
            string productVersion = GlobalVars.Client.GetProductVersion();
            if (productName.Contains("NEXUS"))
                return true;
            return ProductVersion.CompareTo(f()) >= 0;
        }

        /// <summary>
        /// Shifts the board by the amounts from DetermineNewCoordinateSystemTranslation. It returns
        /// early when both are 0. On hosts below the minimum version it only warns the user.
        /// </summary>
        void MoveBoardIfNeeded(IDesignData boardData, PCB.IPCB_Board board)
        {
            BoardPoint changes = DetermineNewCoordinateSystemTranslation(boardData);
            if ((changes.X == 0) && (changes.Y == 0))
                return;
            bool v17_1 = MinimumADVersionReq(() => "17.1");
            if (!v17_1)
            {
                uiService.ShowWarning("Current version of host application does not support MoveBoard operation. Some board coordinates may remain in negative domain.");
            }
            else
            {
                // The board's current translation is read before the move. The world origin can
                // then be set to the old value plus the shift, so origin-relative coordinates keep
                // matching after the board geometry moves by the same dX/dY.
                BoardPoint translation = AdBoardUtil.BoardCoordinateTranslation(board);
                IHostingEnvironmentService enviromentService = applicationSpecificServiceFactory.GetService<IHostingEnvironmentService>(HostingApplicationType.Melnotro, optional: true);
                enviromentService.ExecuteApplicationCommandInView("PCB:MoveBoard", string.Format("dX={0}|dY={1}|NonInteractiveMoveBoard=True", changes.X, changes.Y));
                board.SetState_WorldXOrigin(translation.X + changes.X);
                board.SetState_WorldYOrigin(translation.Y + changes.Y);
            }
        }

        private bool IsRigidFlex(PCB.IPCB_Board board)
        {
            return false;
        }

        /// <summary>
        /// Build index to all primitives
        /// </summary>
        private Dictionary<string, PCB.IPCB_Primitive> GetBoardPrimitivesIndex (PCB.IPCB_Board board, UiProgressData progressData)
        {
            Dictionary<string, PCB.IPCB_Primitive> index = new Dictionary<string, PCB.IPCB_Primitive>();
            PCB.IPCB_Primitive[] primitives = AdBoardUtil.GetBoardPrimitives(board, progressData, errorHandlingService);
            foreach (PCB.IPCB_Primitive primitive in primitives)
            {
                string key;
                string additionalKey = null;
                switch (PCB.IPCB_PrimitiveHelper.GetState_ObjectID(primitive))
                {
                    case PCB.TObjectId.eComponentObject:
                        key = AdBoardUtil.GetComponentDesignator((PCB.IPCB_Component)primitive);
                        break;
                    case PCB.TObjectId.eComponentBodyObject:
                        key = AdBoardUtil.GetComponentBodyDesignator((PCB.IPCB_ComponentBody)primitive);
                        break;
                    case PCB.TObjectId.eRegionObject:
                        key = ((PCB.IPCB_Region)primitive).GetState_Name();
                        break;
                    case PCB.TObjectId.ePadObject:
                        key = AdBoardUtil.GetPadDesignator((PCB.IPCB_Pad)primitive);
                        additionalKey = AdBoardUtil.GetPadUniqueID((PCB.IPCB_Pad)primitive);
                        break;
                    default:
                        key = primitive.GetState_Identifier();
                        break;
                }

                if (key == null)
                {
                    continue;                    
                }

                if (!index.ContainsKey(key))
                    index.Add(key, primitive);                   

                // With no unique ID, key is unchanged and the second check below finds it already
                // present, so nothing is added twice.
                if (!string.IsNullOrEmpty(additionalKey))
                    key = additionalKey;

                if (!index.ContainsKey(key))
                    index.Add(key, primitive);
            }

            return index;
        }

        #endregion Methods

        #region Imported fields

        /// <summary>
        /// Composition sets these imported fields; they stay null until the exporting container
        /// satisfies this instance.
        /// </summary>
        [Import]
        IPlatformProjectService platfromProjectService = null;

        [Import]
        IBoardGeometryService boardGeometryService = null;

        [Import]
        IMeasurementUnitsService measurementUnitsService = null;

        [Import]
        IApplicationSpecificServiceFactory applicationSpecificServiceFactory = null;

        [Import]
        IUiService uiService = null;

        [Import]
        IFlavor flavor = null;

        [Import]
        IRepositoryService repositoryService = null;

        [Import]
        IServerConnectionService serverConnectionService = null;

        [Import]
        IComponentCompositionService componentCompositionService = null;

        [Import]
        IErrorHandlingService errorHandlingService = null;

        #endregion Imported fields

        #endregion Private

        #region IApplicationSpecific implementation

        /// <summary>
        /// Answers true for exactly one host application value, which lets an application-specific
        /// factory pick this implementation.
        /// </summary>
        public bool SupportsApplication(HostingApplicationType application)
        {
            return application == HostingApplicationType.Melnotro;
        }

        #endregion IApplicationSpecific implementation

        #region IBoardDesignService implementation

        #region Properties

        #endregion Properties

        #region Methods

        /// <summary>
        /// Works on the board currently open in the host and throws an information message when
        /// there is none. Project compilation happens only when component parameters are to be
        /// exported, so the exporter sees up-to-date parameters.
        /// </summary>
        public IDesignData GetDesignData(DesignDataConfiguration configuration, UiProgressData progressData = null)
        {
            ProgressUtil progress = new ProgressUtil(progressData);
            progress.Start("Initializing...", 100);
            PCB.IPCB_Board board = AdBoardUtil.GetCurrentBoard();
            if (board == null)
                throw new InformationMessageException("No document open or the current document is not a PCB.");
            if (IsRigidFlex(board))
                throw new InformationMessageException("Rigid flex board is not supported");
            PlatformDesignDataConfiguration pc = configuration.ApplicationSpecificConfiguration as PlatformDesignDataConfiguration;
            if (pc.ExportComponentParameters)
                CompileCurrentProjectIfNeeded();
            PcbExporter exporter = new PcbExporter(this.platfromProjectService.CurrentADProject, board, flavor.Flavor == PlatformFlavor.Melnotro_NEXUS, flavor.Flavor);
            // The exporter is built directly rather than by composition, so its imports must be
            // satisfied here before GetDesignData uses them.
            componentCompositionService.SatisfyImportsOnce(exporter);
            BoardDesignData data = exporter.GetDesignData(configuration, progress);
            // Applies the inverse of the translation the exporter recorded, so the returned data
            // no longer carries that offset. ApplyChangesToBoard later adds the board's own
            // translation back.
            boardGeometryService.ApplyCoordinateSystemTranslation(data, data.CoordinateSystemTranslation.Inversed());
            progress.Finish();
            return data;
        }

        /// <summary>
        /// Loads a specific project's board rather than the current one, with a progress range of
        /// 10 steps. Configuration comes from the host settings service for that project.
        /// </summary>
        public IDesignData GetDesignDataForProject(ProjectData project, UiProgressData progressData = null)
        {
            IClient client = GlobalVars.Client;
            ProgressUtil progress = new ProgressUtil(progressData);
            progress.Start("Initializing...", 10);
            
            ISettingsService settings = applicationSpecificServiceFactory.GetService<ISettingsService>(HostingApplicationType.Melnotro, optional: true);
            DesignDataConfiguration configuration = new DesignDataConfiguration
            {
                Export3DBodyModelsToFolder = true,
                LocalFilesTestMode = false,
                ApplicationSpecificConfiguration = settings.ApplicationSpecificDesignDataConfiguration(project)
            };
            PlatformDesignDataConfiguration pc = configuration.ApplicationSpecificConfiguration as PlatformDesignDataConfiguration;

            progress.Update();

            PlatformProjectData adprojectData = project as PlatformProjectData;
            if (adprojectData == null || adprojectData.DxpProject == null)
                throw new InformationMessageException("No document open or the document is not a PCB.");

            // If the PCB server is not available globally, it is looked up by module name and
            // started when the lookup finds nothing.
            PCB.IPCB_ServerInterface pcbServer = PCB.GlobalVars.PCBServer;
            if (pcbServer == null)
            {
                IServerModule module = IClientHelper.GetServerModuleByName(client, "Pcb");
                if (module == null)
                {
                    bool mmm = client.StartServer("Pcb");
                    module = IClientHelper.GetServerModuleByName(client, "Pcb");
                }
                pcbServer = module as PCB.IPCB_ServerInterface;
            }

            progress.Update();

            string source = (project as PlatformProjectData)?.PlatformDocumentName;
            PCB.IPCB_Board loadedBoard = PCB.IPCB_ServerInterfaceHelper.GetPCBBoardByPath(pcbServer, source);

            // Records whether this call opened the board. Only then may it be closed afterwards,
            // leaving boards the user already had open untouched.
            bool pcbLoadedFromFile = false;

            if (loadedBoard == null)
            {
                // Opens the board document hidden and looks it up again. A board that still cannot
                // be found ends in the information message below.
                IClientHelper.OpenDocumentShowOrHide(client, "PCB", source, false);
                loadedBoard = PCB.IPCB_ServerInterfaceHelper.GetPCBBoardByPath(pcbServer, source);
                pcbLoadedFromFile = (loadedBoard != null);
            }

            progress.Update();
            if (loadedBoard == null)
                throw new InformationMessageException("No document open or the document is not a PCB.");
            if (IsRigidFlex(loadedBoard))
                throw new InformationMessageException("Rigid flex board is not supported");
            if (pc.ExportComponentParameters)
                CompileCurrentProjectIfNeeded(adprojectData.DxpProject);
            progress.Update();

            PcbExporter exporter = new PcbExporter(adprojectData.DxpProject, loadedBoard, flavor.Flavor == PlatformFlavor.Melnotro_NEXUS, flavor.Flavor);
            componentCompositionService.SatisfyImportsOnce(exporter);
            BoardDesignData data = exporter.GetDesignData(configuration, progress);
            boardGeometryService.ApplyCoordinateSystemTranslation(data, data.CoordinateSystemTranslation.Inversed());

            // Closes only boards opened above, and only when the project settings ask for it.
            if (pcbLoadedFromFile && pc.ClosePcbsAfterLoad)
                ReleasePcbBoard(client, ref loadedBoard);

            progress.Finish();

            return data;
        }

        /// <summary>
        /// Writes changes into the board currently open in the host. The data is cloned first, so
        /// translating it to board coordinates does not touch the caller's boardData.
        /// </summary>
        public void ApplyChangesToBoard(object configuration, IDesignData boardData, IList<DesignChangeItemsViewModel> changes, UiProgressData progressData = null)
        {
            PCB.IPCB_Board board = AdBoardUtil.GetCurrentBoard();

            IDesignData data = boardData.Clone();
            BoardPoint translation = AdBoardUtil.BoardCoordinateTranslation(board);
            boardGeometryService.ApplyCoordinateSystemTranslation(data, translation);

            // The index is built before modification starts, so the importer resolves changed
            // items against the board as it was.
            Dictionary<string, PCB.IPCB_Primitive> primitiveIndex = GetBoardPrimitivesIndex(board, progressData);            

            // PreProcess/BeginModify are paired in the finally block with EndModify/PostProcess
            // and a redraw. The board therefore leaves modify mode even if the importer throws.
            PCB.GlobalVars.PCBServer.PreProcess(); 
            board.BeginModify();

            try
            {
                PcbImporter importer = new PcbImporter(board, componentCompositionService);
                importer.ApplyBoardChanges(changes, data, primitiveIndex);
            }
            finally
            {
                board.EndModify();
                PCB.GlobalVars.PCBServer.PostProcess();
                board.GraphicallyInvalidate();
            }
            // Runs after the modify block using the translated copy, so any move is computed from
            // the outline as written.
            MoveBoardIfNeeded(data, board);
        }

        public void ApplyChangesToProject(ProjectData project, IDesignData boardData, IList<DesignChangeItemsViewModel> changes, UiProgressData progressData = null)
        {
            // Writing changes to a project by reference is not offered by this service; callers
            // get NotSupportedException.
            throw new NotSupportedException();
        }

        public IEnumerable<Board3dBodyModelData> Get3DModelsToUpload(IDesignData designData)
        {
            // Alternate 3D models from variants are appended to the body models only when the
            // design has variants.
            return designData.Variants == null ? designData.GetAll3dBodyModels() : designData.GetAll3dBodyModels().Concat(designData.Variants.Alternate3DModelsData());
        }

        public void Upload3DModels(IDesignData designData)
        {
            IEnumerable<Board3dBodyModelData> models = Get3DModelsToUpload(designData);
            // Passing true to CheckConnectionStatus obtains the connection data that the push
            // needs. The models are materialized into a list before the push.
            ServerConnectionData connnectionData = serverConnectionService.CheckConnectionStatus(true);
            repositoryService.Push3dBodyModels(connnectionData, models.ToList());
        }

        /// <summary>
        /// Never returns false. An invalid board outline throws an information message carrying the
        /// validator's text, and the warnings list is left untouched.
        /// </summary>
        public bool IsDesignValid(IDesignData design, System.Collections.Generic.List<string> warnings)
        {
            string message;
            if (!AdBoardGeometryUtility.IsContourValid(design.BoardOutline, out message))
                throw new InformationMessageException(message);
            return true;
        }

        /// <summary>
        /// Use for parameters that are textual names and DMObject.DM_Value is used as a value for them.
        /// </summary>
        private bool GetParameterValue(EDP.IDMObject obj, string paramName, out string value)
        {
            // Matches parameter names ordinally, ignoring case. The first match wins, and value is
            // null when no parameter has that name.
            int paramCount = obj.DM_ParameterCount();
            for (int i = 0; i < paramCount; i++)
            {
                EDP.IParameter param = EDP.IDMObjectHelper.DM_Parameters(obj, i);
                if (string.Equals(param.DM_Name(), paramName, StringComparison.OrdinalIgnoreCase))
                {
                    value = param.DM_Value();
                    return true;
                }
            }
            value = null;
            return false;
        }

        public IDictionary<string, IList<BoardComponentInfo>> GetComponentInfosByCCIDs(IEnumerable<string> ccids, string ccidParameterName)
        {
            //CCIDs are the keys, the lists contain components in CCID - there may be many components with the same CCID, possibly none
            Dictionary<string, IList<BoardComponentInfo>> result = new Dictionary<string, IList<BoardComponentInfo>>();
            // Every requested CCID becomes a key, even when no component matches. A CCID repeated
            // in the input makes Dictionary.Add throw.
            foreach (string ccid in ccids)
                result.Add(ccid, new List<BoardComponentInfo>());

            EDP.IProject project = platfromProjectService.CurrentADProject;
            // Without a current project or a flattened document, the result is all empty lists.
            if (project == null)
                return result;
            CompileCurrentProjectIfNeeded(project);

            EDP.IDocument doc = EDP.IProjectHelper.DM_DocumentFlattened(project);
            if (doc == null)
                return result;

            int componentCount = doc.DM_ComponentCount();
            for (int i = 0; i < componentCount; i++)
            {
                EDP.IComponent comp = EDP.IDocumentHelper.DM_Components(doc, i);

                string ccidValue;
                if (!GetParameterValue(comp, ccidParameterName, out ccidValue))
                    continue;

                IList<BoardComponentInfo> partInfos;
                // Parameter values not among the requested CCIDs are ignored. The lookup uses the
                // dictionary's default case-sensitive comparer.
                if (result.TryGetValue(ccidValue, out partInfos))
                    partInfos.Add(new BoardComponentInfo { Designator = comp.DM_PhysicalDesignator(), UniqueId = comp.DM_UniqueId() });
            }

            return result;
        }
        #endregion Methods

        // The interface's forms (the MCAD hosts read server settings through the cache; this host's reads need none).
        IDesignData IBoardDesignService.GetDesignData(DesignDataConfiguration configuration, Contracts.Settings.Caching.ServerSettingsLazyCache serverSettingsCache, UiProgressData progressData)
            => GetDesignData(configuration, progressData);

        /// <summary>
        /// Both the settings cache and forceModelsUpdate are ignored; the call forwards to the
        /// project overload above.
        /// </summary>
        IDesignData IBoardDesignService.GetDesignDataForProject(ProjectData project, Contracts.Settings.Caching.ServerSettingsLazyCache serverSettingsCache, bool forceModelsUpdate, UiProgressData progressData)
            => GetDesignDataForProject(project, progressData);

        /// <summary>
        /// Forwards to ApplyChangesToProject, so this form also throws NotSupportedException.
        /// </summary>
        void IBoardDesignService.ApplyChangesToProject(ProjectData project, IDesignData boardData, IList<DesignChangeItemsViewModel> changes, Contracts.Settings.Caching.ServerSettingsLazyCache serverSettingsCache, UiProgressData progressData)
            => ApplyChangesToProject(project, boardData, changes, progressData);

        #endregion IBoardDesignService implementation
    }
}
