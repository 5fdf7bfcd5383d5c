/*
 * Wraps board data retrieval with UI handling. Each call first builds a disposable
 * RetrieveDataContext from the document UI: the project, the resolved source document name, and
 * either the PCB board or an opened harness or multi-board server document. That context goes to
 * the imported retrieval service and is disposed after the call. Longer operations run inside a
 * modal ProgressForm. On the update and per-item paths, an InformationMessageException is turned
 * into an error message box unless NoUiMode is set.
 */
using System.ComponentModel.Composition;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.DataRetreival;
using EDP;
using System.Windows;
using System.Windows.Threading;
using Application = System.Windows.Application;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Controls.Wpf;
using MessageBox = Melnotro.Controls.Wpf.MessageBox;

namespace Melnotro.Designer.PcbDrawing
{
    /// <summary>
    /// Exported through MEF, so consumers get the instance by importing
    /// IBoardDataRetrievalUiService; the four [Import] fields below are filled by composition and
    /// are null on an instance that was never composed.
    /// </summary>
    [Export(typeof(IBoardDataRetrievalUiService))]
    public class BoardDataRetrievalUiService : IBoardDataRetrievalUiService
    {
        [Import] private IBoardDataRetrievalService boardDataRetrievalService;
        [Import] private IBoardDiscoveryService boardDiscoveryService;
        [Import] private IUiService uiService;
        [Import] private IComponentCompositionService componentCompositionService;

        public bool IsUpToDate(DrawingDocument document)
        {
            if (document.BoardData.LastUpdate is null)
            {
                // This can happen if retrieval parameters for the document weren't yet set
                return true;
            }
            // Compares ticks with a strict less-than, so a board change time equal to the stored
            // update time counts as not up to date. LastUpdate is converted to local time before
            // comparing, while GetBoardLastChangeTime's value is used as returned.
            return boardDiscoveryService.GetBoardLastChangeTime(document.SourceDocumentName).Ticks < document.BoardData.LastUpdate.Value.ToLocalTime().Ticks;
        }

        /// <summary>
        /// The caller owns the returned context and must dispose it, which every caller here does
        /// with a using block. progressData may be null, as the parameter-retrieval paths pass it.
        /// </summary>
        private RetrieveDataContext CreateRetrieveDataContext(IDrawingDocumentUI ui, UiProgressData? progressData)
        {
            uiService.ReportProgress(progressData, "Opening Board...");
            var project = boardDiscoveryService.GetProjectByServerDocument(ui.DxpServerDocument);
            var sourceDocumentName = boardDiscoveryService.GetSourceDocumentNameFirstIfNotExists(ui.Document);
            // The message quotes the document's stored SourceDocumentName, because the resolved
            // name is null at this point.
            if (sourceDocumentName == null) throw new InformationMessageException($"Board '{ui.Document.SourceDocumentName}' is not available.");
            var retrieveDataContext = new RetrieveDataContext()
            {
                BoardData = ui.Document.BoardData,
                Document = ui.Document,
                Project = project,
                ProgressData = progressData,
                SourceDocumentName = sourceDocumentName
            };
            // At most one of Board or SourceDocument is set, chosen by document kind. For a kind
            // that matches none of the three checks, neither is set and the context carries only
            // the common fields.
            if (ui.Document.DocumentKind.IsPCBDocument())
            {
                retrieveDataContext.Board = boardDiscoveryService.GetBoardByName(ui.DxpServerDocument, sourceDocumentName);
            }
            else if (ui.Document.DocumentKind.IsHarnessDocument())
            {
                retrieveDataContext.SourceDocument = boardDiscoveryService.GetOpenedServerDocument("HarnessLayoutDrawing", sourceDocumentName);
            }
            else if (ui.Document.DocumentKind.IsMultiBoardDocument())
            {
                retrieveDataContext.SourceDocument = boardDiscoveryService.GetOpenedServerDocument("MultiBoardAssembly", sourceDocumentName);
            }

            return retrieveDataContext;
        }

        /// <summary>
        /// Only InformationMessageException is caught here; any other exception type leaves this
        /// method.
        /// </summary>
        private void InternalUpdateBoardInformation(RetrieveDataContext context)
        {
            try
            {
                boardDataRetrievalService.UpdateBoardInformation(context);
            }
            catch (InformationMessageException e)
            {
                if (!uiService.NoUiMode) MessageBox.Show(e.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
        public void UpdateBoardInformation(IDrawingDocumentUI ui)
        {
            var progressData = new UiProgressData();
            // The context is built before the dialog opens, so an InformationMessageException from
            // CreateRetrieveDataContext is thrown to this method's caller instead of being shown
            // by InternalUpdateBoardInformation.
            using (var context = CreateRetrieveDataContext(ui, progressData))
            {
                // ShowDialog blocks until the progress form closes, so the context is disposed
                // only after the update action has finished.
                new ProgressForm("Updating Board Information", progressData, () => InternalUpdateBoardInformation(context), this.componentCompositionService).ShowDialog();
            }
            // Set after the dialog returns, including when the update ended by showing an
            // InformationMessageException message.
            ui.Document.IsModified = true;
        }

        public DocumentParameters RetrieveDocumentParameters(DrawingDocument document, IDrawingDocumentUI ui, string boardName)
        {
            DocumentParameters result;
            using (var context = CreateRetrieveDataContext(ui, null))
            {
                // No progress data and no dialog on this path; exceptions from context creation or
                // retrieval reach the caller.
                result = boardDataRetrievalService.RetrieveDocumentParameters(context);
            }
            return result;
        }

        public BoardProjectionInformation RetrieveBoardProjectionInformation(DrawingDocument document, IDrawingDocumentUI ui, string boardName,
            BoardProjectionInformation retrievedInfo, BoardProjectionSettings projectionSettings)
        {
            using (var context = CreateRetrieveDataContext(ui, null))
            {
                // Returning inside the using block still disposes the context after the result has
                // been produced.
                return boardDataRetrievalService.RetrieveBoardProjectionInformation(context, retrievedInfo, projectionSettings);
            }
        }

        public BoardLayersGeometryInformation RetrieveBoardLayersGeometry(DrawingDocument document, IDrawingDocumentUI ui, string boardName,
            BoardLayersGeometryInformation retrievedInfo, System.Collections.Generic.IEnumerable<uint> boardLayers)
        {
            using (var context = CreateRetrieveDataContext(ui, null))
            {
                return boardDataRetrievalService.RetrieveBoardLayersGeometry(context, retrievedInfo, boardLayers);
            }
        }

        public void WaitAllProjectionTasks(DrawingDocument document)
        {
            // Without projection tasks there is nothing to wait for, so no progress dialog is
            // shown.
            if (document.BoardData.ProjectionTasks == null) return;
            var progressHandler = new UiProgressData();
            new ProgressForm("Retrieving board data:", progressHandler, () =>
            {
                // The null-conditional re-reads ProjectionTasks when the dialog runs the action,
                // so a null value at that moment is a no-op.
                document.BoardData.ProjectionTasks?.Wait();
            },
            this.componentCompositionService).ShowDialog();
        }

        private bool InternalRetrieveBoardInformationForItem(UiProgressData progressData, IDrawingDocumentUI ui, DrawingDocumentItem item)
        {
            bool result = false;

            try
            {
                // Context creation sits inside the try, so a missing board is reported by the
                // message box below and yields false instead of throwing.
                using (var context = CreateRetrieveDataContext(ui, progressData))
                {
                    result = boardDataRetrievalService.RetrieveBoardInformationForItem(context, item);
                }
            }
            catch (InformationMessageException e)
            {
                result = false;
                if (!uiService.NoUiMode) MessageBox.Show(e.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }

            return result;
        }

        /// <summary>
        /// Returns true without touching the board when the item needs no board information, false
        /// when boardName is null or empty, and otherwise the value set by the dialog's action.
        /// </summary>
        public bool RetrieveBoardInformationForItem(IDrawingDocumentUI ui, string boardName, DrawingDocumentItem item)
        {
            if (!boardDataRetrievalService.ItemRequiresBoardInformation(item))
            {
                return true;
            }

            if (string.IsNullOrEmpty(boardName))
            {
                return false;
            }

            var progressData = new UiProgressData();
            bool result = false;
            // The lambda writes the captured result, which is read only after ShowDialog has
            // returned.
            new ProgressForm("Retrieving board data:", progressData, () =>
            {
                result = InternalRetrieveBoardInformationForItem(progressData, ui, item);
            },
            componentCompositionService).ShowDialog();

            return result;
        }
    }
}
