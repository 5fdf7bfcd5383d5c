// The module's IUiService (no file held it; written from the interface, the module's commands and the services of
// this part): the baseline import with the user's choice of an IDX file, the collaboration window and the exchange
// steps it offers (send the board's changes, load a change set or a response with its preview, answer a change set,
// reset), error messages, and the host's answer on the licence subscription.
using System;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Melnotro.Designer.EdmdCollaboration.GUI;
using Melnotro.Designer.EdmdCollaboration.Interfaces;
using Melnotro.Designer.Mechatronic.Contracts;
// 021 holds newer types of these names; this module uses its own.
using DataExportContext = Melnotro.Designer.EdmdCollaboration.Interfaces.DataExportContext;
using DataImportContext = Melnotro.Designer.EdmdCollaboration.Interfaces.DataImportContext;
using WorkflowState = Melnotro.Designer.EdmdCollaboration.Interfaces.WorkflowState;
using IChangeIndicationService = Melnotro.Designer.EdmdCollaboration.Interfaces.IChangeIndicationService;
using IUiService = Melnotro.Designer.EdmdCollaboration.Interfaces.IUiService;

namespace Melnotro.Designer.EdmdCollaboration
{
    [Export(typeof(IUiService))]
    class UiService : IUiService
    {
        const string Caption = "EDMD Collaboration";

        #region Imports

        #pragma warning disable 0649

        [Import]
        IHostingService hostingService;

        [Import]
        ICollaborationService collaborationService;

        [Import]
        IBoardService boardService;

        [Import]
        IDataImportService dataImportService;

        [Import]
        IDataExportService dataExportService;

        [Import]
        IChangeIndicationService changeIndicationService;

        #pragma warning restore 0649

        #endregion

        CollaborationWindow window;

        /// <summary>
        /// A loaded change set waiting for the user's answer, and the board file it was loaded for.
        /// </summary>
        ICollaborationData receivedChanges;
        string receivedChangesBoard;

        #region IUiService Methods

        public void Initialize()
        {
            window = new CollaborationWindow(this);
        }

        public void ShowCollaborationUi()
        {
            ExceptionBarrier(() =>
            {
                window.Show();
                RefreshWindow();
                window.Activate();
            });
        }

        /// <summary>
        /// The chosen baseline is read, its outline, holes and cutouts are put on the board, and it
        /// becomes the collaboration state, ready for the next exchange; the file is kept in the
        /// board's EDMD directory as its baseline.
        /// </summary>
        public void ShowImportBaselineUi()
        {
            ExceptionBarrier(() =>
            {
                CollaborationSettings settings = collaborationService.GetCollaborationSettings();
                string file = ChooseIdxFile("Import EDMD Baseline", settings);
                if (file == null)
                {
                    return;
                }

                ICollaborationData baseline;
                using (FileStream stream = File.OpenRead(file))
                {
                    baseline = dataImportService.LoadBoardData(stream, new DataImportContext { ImportReason = DataImportReason.ImportBaseline });
                }

                boardService.ApplyBaseline(baseline);

                // The state is saved in board coordinates; the flag keeps the baseline's unit for
                // the files written later.
                if (baseline.Unit == BoardUnitType.Imperial)
                {
                    baseline.CollaborationFlags |= BoardCollaborationFlags.BaselineUnitImperial;
                }
                baseline.WorkflowState = WorkflowState.ReadyToSendOrReceiveChanges;
                collaborationService.SaveCollaborationState(settings, baseline);

                string keptBaseline = collaborationService.GetEcadBaselineFilePath(settings);
                if (!string.Equals(Path.GetFullPath(file), Path.GetFullPath(keptBaseline), StringComparison.OrdinalIgnoreCase))
                {
                    File.Copy(file, keptBaseline, true);
                }

                receivedChanges = null;
                RefreshWindow();
            });
        }

        public void ExceptionBarrier(Action action)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EDMD Collaboration Module Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void OnCurrentDocumentChanged()
        {
            if (window != null && window.Visible)
            {
                ExceptionBarrier(RefreshWindow);
            }
        }

        public bool CheckLicenseSubscriptionActive()
        {
            return hostingService.IsLicenseSubscriptionValid;
        }

        #endregion

        #region Exchange steps (the collaboration window's buttons)

        /// <summary>
        /// Proposes the board's differences from the collaboration state as the next ECAD changes
        /// file and waits for the answer.
        /// </summary>
        internal void SendChanges(string comment)
        {
            CollaborationSettings settings = collaborationService.GetCollaborationSettings();
            ICollaborationData state = LoadState(settings);

            ICollaborationData board = boardService.GetBoardData(GetBoardDataConfiguration(state));
            DataChanges changes = boardService.DetectBoardChanges(board, state);
            if (changes.Items.Length == 0)
            {
                MessageBox.Show("The board has no changes to send.", Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            foreach (DataChangeItem change in changes.Items)
            {
                change.State = DataChangeState.Proposed;
                change.PropositionComment = comment;
            }

            dataExportService.SaveChanges(board, state, changes, collaborationService.GetNextEcadChangesFilePath(settings),
                GetExportContext(state));

            state.DataChanges = changes;
            state.WorkflowState = WorkflowState.SentProposedChanges;
            collaborationService.SaveCollaborationState(settings, state);
        }

        /// <summary>
        /// After changes were sent, the chosen file is the answer to them: rejected placement
        /// changes are moved back and the board becomes the new state. Otherwise it is a change
        /// set, previewed on the board until it is answered.
        /// </summary>
        internal void LoadChanges()
        {
            CollaborationSettings settings = collaborationService.GetCollaborationSettings();
            ICollaborationData state = LoadState(settings);

            string file = ChooseIdxFile("Load EDMD Changes", settings);
            if (file == null)
            {
                return;
            }

            ICollaborationData board = boardService.GetBoardData(GetBoardDataConfiguration(state));
            bool isResponse = state.WorkflowState == WorkflowState.SentProposedChanges;

            ICollaborationData loaded;
            using (FileStream stream = File.OpenRead(file))
            {
                loaded = dataImportService.LoadBoardData(stream, new DataImportContext
                {
                    ImportReason = isResponse ? DataImportReason.ImportResponse : DataImportReason.ImportChanges,
                    CurrentBoardData = board,
                    CoordinateSystemTranslation = state.CoordinateSystemTranslation
                });
            }

            DataChangeItem[] items = loaded.DataChanges != null ? loaded.DataChanges.Items : new DataChangeItem[0];

            if (isResponse)
            {
                DataChangeItem[] sent = state.DataChanges != null ? state.DataChanges.Items : new DataChangeItem[0];
                DataChangeItem[] rejected = sent.Where(x => x.ChangeType == DataChangeType.PlacementChanged &&
                    items.Any(y => y.ObjectDesignator == x.ObjectDesignator && y.State == DataChangeState.Rejected)).ToArray();

                boardService.RollbackChanges(rejected);
                SaveBoardAsState(settings, state);
                return;
            }

            changeIndicationService.CancelAllChangePreviews();
            changeIndicationService.ShowChangesPreview(items, board, loaded);

            receivedChanges = loaded;
            receivedChangesBoard = settings.PcbFileName;

            state.DataChanges = loaded.DataChanges;
            state.WorkflowState = WorkflowState.ReceivedProposedChanges;
            collaborationService.SaveCollaborationState(settings, state);
        }

        /// <summary>
        /// Answers the loaded change set: the accepted changes are made on the board, every answer
        /// goes into the next ECAD response file, and the board becomes the new state.
        /// </summary>
        internal void SendResponse(bool[] accepted, string comment)
        {
            CollaborationSettings settings = collaborationService.GetCollaborationSettings();
            ICollaborationData state = LoadState(settings);
            DataChangeItem[] items = GetReceivedChanges(settings);
            if (items == null)
            {
                throw new InvalidOperationException("Load the change set to answer first.");
            }

            for (int i = 0; i < items.Length; i++)
            {
                items[i].State = accepted[i] ? DataChangeState.Accepted : DataChangeState.Rejected;
                items[i].ResponseComment = comment;
            }

            changeIndicationService.CancelAllChangePreviews();
            boardService.ApplyChangesToBoard(receivedChanges);

            ICollaborationData board = boardService.GetBoardData(GetBoardDataConfiguration(state));
            dataExportService.SaveChanges(board, state, receivedChanges.DataChanges, collaborationService.GetNextEcadResponseFilePath(settings),
                GetExportContext(state));

            receivedChanges = null;
            SaveBoardAsState(settings, state, board);
        }

        internal void Reset()
        {
            if (MessageBox.Show("Delete all exchange files of this board and start again from a baseline?", Caption,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            changeIndicationService.CancelAllChangePreviews();
            collaborationService.ResetCollaborationState(collaborationService.GetCollaborationSettings());
            receivedChanges = null;
        }

        /// <summary>
        /// Shows the state of the current board in the window; without a current board there is
        /// nothing to show.
        /// </summary>
        internal void RefreshWindow()
        {
            PCB.IPCB_ServerInterface pcbServer = PCB.GlobalVars.PCBServer;
            if (pcbServer == null || PCB.IPCB_ServerInterfaceHelper.GetCurrentPCBBoard(pcbServer) == null)
            {
                window.ShowState(null, null, null);
                return;
            }

            CollaborationSettings settings = collaborationService.GetCollaborationSettings();
            window.ShowState(settings.EdmdDirectoryPath, collaborationService.LoadCollaborationState(settings), GetReceivedChanges(settings));
        }

        #endregion

        #region Helpers

        string ChooseIdxFile(string title, CollaborationSettings settings)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = title;
                dialog.Filter = "IDX files (*.idx)|*.idx|All files (*.*)|*.*";
                // The board's EDMD directory once it exists, else the board's own folder.
                dialog.InitialDirectory = Directory.Exists(settings.EdmdDirectoryPath) ? settings.EdmdDirectoryPath : Path.GetDirectoryName(settings.PcbFileName);

                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
            }
        }

        ICollaborationData LoadState(CollaborationSettings settings)
        {
            ICollaborationData state = collaborationService.LoadCollaborationState(settings);
            if (state == null)
            {
                throw new InvalidOperationException("The board has no collaboration state: import an EDMD baseline first.");
            }

            return state;
        }

        DataChangeItem[] GetReceivedChanges(CollaborationSettings settings)
        {
            if (receivedChanges == null || receivedChangesBoard != settings.PcbFileName || receivedChanges.DataChanges == null)
            {
                return null;
            }

            return receivedChanges.DataChanges.Items;
        }

        static BoardDataConfiguration GetBoardDataConfiguration(ICollaborationData state)
        {
            return new BoardDataConfiguration
            {
                CopperExportFeatures = state.CopperExportFeatures,
                CollaborationFlags = state.CollaborationFlags
            };
        }

        static DataExportContext GetExportContext(ICollaborationData state)
        {
            return new DataExportContext
            {
                ExportReason = DataExportReason.ExportChanges,
                LayersExportMode = state.LayersExportMode,
                CopperExportFeatures = state.CopperExportFeatures,
                CollaborationFlags = state.CollaborationFlags,
                CoordinateSystemTranslation = state.CoordinateSystemTranslation
            };
        }

        /// <summary>
        /// Once an exchange is answered the board is what both sides hold: it becomes the state,
        /// with the previous state's settings and translation, ready for the next exchange.
        /// </summary>
        void SaveBoardAsState(CollaborationSettings settings, ICollaborationData previous, ICollaborationData board = null)
        {
            ICollaborationData state = board ?? boardService.GetBoardData(GetBoardDataConfiguration(previous));
            state.WorkflowState = WorkflowState.ReadyToSendOrReceiveChanges;
            state.LayersExportMode = previous.LayersExportMode;
            state.CopperExportFeatures = previous.CopperExportFeatures;
            state.CollaborationFlags = previous.CollaborationFlags;
            state.CoordinateSystemTranslation = previous.CoordinateSystemTranslation;
            state.DataChanges = null;
            collaborationService.SaveCollaborationState(settings, state);
        }

        #endregion
    }
}
