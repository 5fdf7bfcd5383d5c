 /*
  * Reads the open PCB into design data and writes design changes back into it, keeping board and
  * data coordinates consistent. GetDesignData may compile the current project first, exports
  * through PcbExporter, then applies the inverse of the exported coordinate translation to the
  * result. ApplyChangesToBoard works the other way. It moves a copy of the incoming data into the
  * board's current coordinate translation, indexes the existing primitives by a per-type key and
  * imports the changes in one modify session. Afterwards it shifts the board if any outline point
  * has X or Y below 10 mm.
  */
 using System.Collections.Generic;
 using System.ComponentModel.Composition;
 using Melnotro.Designer.Mechatronic.Contracts;
 
using DXP.Framework;

namespace Melnotro.Designer.Mechatronic.AD
{
    using Melnotro.Sdk.DxpAppServer.Projects;
    using DXP;
    using EDP;
    using PCB;

    [Export(typeof(IBoardDesignService))]
    internal class AdBoardDesignService : IBoardDesignService, IApplicationSpecific
    {
        [Import]
        private IAdHostingService _hostingService;

        [Import]
        private IAdProjectService _adProjectService;

        [Import]
        private IBoardGeometryService _boardGeometryService;

        [Import]
        private IMeasurementUnitsService _measurementUnitsService;

        [Import]
        private IApplicationSpecificServiceFactory _applicationSpecificServiceFactory;

        [Import]
        private IUiService _uiService;

        public IDesignData GetDesignData(DesignDataConfiguration configuration, UiProgressData progressData = null)
        {
            var progressUtil = new ProgressUtil(progressData);
            progressUtil.Start("Initializing...");

            // Checked first, so without an open PCB board the call throws
            // InformationMessageException before anything is compiled or exported.
            if (AdBoardUtil.Board == null)
            {
                throw new InformationMessageException("No document open or the current document is not a PCB.");
            }

            // A direct cast, so ApplicationSpecificConfiguration must hold an
            // AdDesignDataConfiguration.
            var config = (AdDesignDataConfiguration)configuration.ApplicationSpecificConfiguration;
            if (config.ExportComponentParameters)
            {
                CompileCurrentProjectIfNeeded();
            }

            var pcbExporter = new PcbExporter(_hostingService.AdFlavor, _adProjectService.CurrentADProject);
            var boardData = pcbExporter.GetDesignData(configuration,
                progressUtil); 

            // Applies the inverse of the translation recorded in the exported data, so the
            // returned geometry is given without that translation.
            _boardGeometryService.ApplyCoordinateSystemTranslation(boardData, boardData.CoordinateSystemTranslation.Inversed());

            progressUtil.Finish();
            return boardData;
        }

        /// <summary>
        /// Computes how far the board must move so every outline point lies at least 10 mm from the
        /// origin on X and on Y. Each axis keeps the largest deficit over all points and is only
        /// ever raised. Example: points at X = -5 mm and X = 3 mm need 15 mm and 7 mm, so X shifts
        /// by 15 mm. A point already at 12 mm contributes nothing.
        /// </summary>
        private BoardPoint DetermineNewCoordinateSystemTranslation(IDesignData boardData)
        {
            BoardPoint shift = new BoardPoint();
            // some useful constants
            int nonNegativeCoord = _measurementUnitsService.MMsToCoord(10.0); // 10 mm
            int margin = _measurementUnitsService.MMsToCoord(10.0); // 10 mm

            int shiftBy;

            BoardPoint[] boardPoints = _boardGeometryService.GetShapeOutlinePoints(boardData.BoardOutline.Shapes);
            foreach (BoardPoint boardPoint in boardPoints)
            {
                if(boardPoint.X < nonNegativeCoord)
                {
                    shiftBy = nonNegativeCoord - boardPoint.X;

                    if (shift.X < shiftBy)
                        shift.X = shiftBy; // move board to the right
                }
                if (boardPoint.Y < margin)
                {
                    shiftBy = margin - boardPoint.Y;
                    if (shift.Y < shiftBy)
                        shift.Y = shiftBy; // move board above
                }
            }
            return shift; 
        }


        /// <summary>
        /// Moves the physical board by the computed shift through the host's MoveBoard command and
        /// moves the world origin by the same amount. It returns at once when no shift is needed
        /// and only shows an error when the host version is too low.
        /// </summary>
        private void MoveBoardIfNeeded(IDesignData boardData)
        {
            var currentBoard = AdBoardUtil.Board;
            // determine new coordinates translation
            var boardShift = DetermineNewCoordinateSystemTranslation(boardData);
            if (boardShift.X == 0 && boardShift.Y == 0)
                return; // no board move needed

            // The minimum host version depends on the flavor: 17.1 for MelnotroDesigner, 2017.3.0
            // for any other flavor.
            bool supportsMoveBoard = _hostingService.MinimumVersionReq(f => f == AdFlavor.MelnotroDesigner ? "17.1" : "2017.3.0");
            if (!supportsMoveBoard)
            {
                _uiService.ShowDefaultErrorUi(
                "Current version of host application does not support MoveBoard operation",
                "Some board coordinates may remain in negative domain.");
                return;
            }

            // backup previous coordinate translation
            var coordTranslation = AdBoardUtil.BoardCoordinateTranslation(currentBoard);

            // move board via command if needed
            var hostingService =
                _applicationSpecificServiceFactory.GetService<IHostingEnvironmentService>(
                    SupportedApplication.MelnotroDesigner);
            // The origin was read before this command so that the new origin below is the pre-move
            // value plus the shift. The parameters pass dX and dY in board units and request the
            // non-interactive form of the command.
            hostingService.ExecuteApplicationCommandInView("PCB:MoveBoard",
                $@"dX={boardShift.X}|dY={boardShift.Y}|NonInteractiveMoveBoard=True");

            // set new xorigin based on backup
            currentBoard.SetState_WorldXOrigin(coordTranslation.X + boardShift.X);
            // Example: an origin of (100, 200) and a shift of (15, 0) give a new origin of (115,
            // 200), all in board coordinate units.
            currentBoard.SetState_WorldYOrigin(coordTranslation.Y + boardShift.Y);
        }

                    /// <summary>
                    /// The incoming data is cloned before the board's translation is applied, so
                    /// the caller's object is not modified. The primitive index is built from the
                    /// board before any change is imported.
                    /// </summary>
                    public void ApplyChangesToBoard(
        object configuration,
        IDesignData boardData,
        DesignChanges changes,
        UiProgressData progressData = null)
        {
            IPCB_Board currentBoard = AdBoardUtil.Board;

            // apply current translation in both directions, so we always have difference vector
            var boardDataTranslated = boardData.Clone();
            var coordinateTranslation = AdBoardUtil.BoardCoordinateTranslation(currentBoard);
            _boardGeometryService.ApplyCoordinateSystemTranslation(boardDataTranslated, coordinateTranslation);

            Dictionary<string, IPCB_Primitive> primitivesByIdentifier = GetBoardPrimitivesIndex();
            PCB.GlobalVars.PCBServer.PreProcess();
            // The try/finally makes EndModify, PostProcess and the redraw run even if the importer
            // throws; in that case MoveBoardIfNeeded is not reached.
            currentBoard.BeginModify();
            try
            {
                var pcbImporter = new PcbImporter(currentBoard, _boardGeometryService);
                pcbImporter.ApplyBoardChanges(changes, boardDataTranslated, primitivesByIdentifier);
            }
            finally
            {
                currentBoard.EndModify();
                PCB.GlobalVars.PCBServer.PostProcess();
                currentBoard.GraphicallyInvalidate();
            }

            // determine new coordinates translation
            MoveBoardIfNeeded(boardDataTranslated);
        }

        public bool SupportsApplication(SupportedApplication application)
        {
            return application == SupportedApplication.MelnotroDesigner;
        }

        public bool IsDesignValid(IDesignData design, List<string> warnings)
        {
            return true;
        }

        private void CompileCurrentProjectIfNeeded()
        {
            IProject currentADProject = _adProjectService.CurrentADProject;
            if (currentADProject == null)
                return;

            if (currentADProject.DM_NeedsCompile())
            {
                currentADProject.DM_Compile();
            }
        }

        /// <summary>
        /// Keys each board primitive by the designator for components, the region name for regions
        /// and the primitive identifier for all others. Null keys are skipped. On a duplicate key
        /// the first primitive seen is kept, so two regions both named R1 leave only the first in
        /// the index.
        /// </summary>
        private Dictionary<string, IPCB_Primitive> GetBoardPrimitivesIndex()
        {
            Dictionary<string, IPCB_Primitive> primitivesByIdentifier =
                new Dictionary<string, IPCB_Primitive>();
            IPCB_Primitive[] primitives = AdBoardUtil.GetBoardPrimitives(AdBoardUtil.Board);
            foreach (IPCB_Primitive primitive in primitives)
            {
                string uniqueIdentifier;
                TObjectId type = primitive.GetState_ObjectID();
                if (type == TObjectId.eComponentObject)
                {
                    uniqueIdentifier =
                        AdBoardUtil.GetComponentDesignator((IPCB_Component) primitive);
                }
                else if (type == TObjectId.eRegionObject)
                {
                    var region = (IPCB_Region) primitive;
                    uniqueIdentifier = region.GetState_Name();
                }
                else
                {
                    uniqueIdentifier = primitive.GetState_Identifier();
                }

                if (uniqueIdentifier != null && !primitivesByIdentifier.ContainsKey(uniqueIdentifier))
                    primitivesByIdentifier.Add(uniqueIdentifier, primitive);
            }
            return primitivesByIdentifier;
        }
    }
}
