/*
 * Confirms and applies a change of a drawing document's source document. ChangeSourceDocument
 * first asks through AskChangeSourceDocument. On approval, it removes view, callout and dimension
 * items from every page, stores the new path and refreshes the board. A flag from the dialog can
 * skip later prompts.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows.Forms;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing
{
    [Export(typeof(IDocumentOptionsUiService))]
    internal class DocumentOptionsUiService : IDocumentOptionsUiService
    {
        /// <summary>
        /// Set from the dialog on each prompt; once true, every later call approves without asking
        /// for as long as this instance lives.
        /// </summary>
        private bool autoChangeSourceDocument;

        [Import]
        private IDrawingDocumentUiService drawingDocumentUiService;

        public bool ChangeSourceDocument(DrawingDocument document, string sourceDocumentPath)
        {
            if (AskChangeSourceDocument(document))
            {
                foreach (var page in document.Pages)
                {
                    // Collected with ToList first so the removal loop never changes the collection
                    // the query is still reading.
                    var unusedItems = page.Items.Where(p => IsPrimitiveToBeDeleted(p)).ToList();

                    foreach (var item in unusedItems)
                    {
                        page.Items.Remove(item);
                    }
                }

                document.SourceDocumentName = sourceDocumentPath;
                drawingDocumentUiService.GetDocumentUi(document).Actions.UpdateBoard();

                return true;
            }

            return false;
        }

        public bool AskChangeSourceDocument(DrawingDocument document)
        {
            if (document.Pages.Count == 0)
            {
                return true; // empty doc - no need to ask
            }

            if (autoChangeSourceDocument)
            {
                // flag "do not ask during session", which is set in the confirmation dialog.
                return true;
            }

            foreach (var page in document.Pages)
            {

                // The first page holding such an item decides the result, so the dialog shows at
                // most once per call.
                if (page.Items.Any(i => IsPrimitiveToBeDeleted(i)))
                {
                    ChangeSourceDocumentConfirmationUI changeSourceDocumentConfirmationUI = new ChangeSourceDocumentConfirmationUI();
                    DialogResult changeSourceDocumentConfirmationUIResult = changeSourceDocumentConfirmationUI.ShowDialog();
                    // Stored whether or not the user chose OK, so cancelling with it checked still
                    // suppresses later prompts.
                    autoChangeSourceDocument = changeSourceDocumentConfirmationUI.DontAskDuringSession;

                    return (changeSourceDocumentConfirmationUIResult == DialogResult.OK);
                }
            }

            // Pages exist but none holds a deletable item, so nothing would be lost.
            return true;
        }

        /// <summary>
        /// The seven item types removed on a source change; every other type is kept.
        /// </summary>
        private bool IsPrimitiveToBeDeleted(DrawingDocumentItem primitive)
        {
            return primitive.ItemType == DrawingDocumentItemType.BoardSectionView
                || primitive.ItemType == DrawingDocumentItemType.Callout
                || primitive.ItemType == DrawingDocumentItemType.BoardDetailView
                || primitive.ItemType == DrawingDocumentItemType.LinearDimension
                || primitive.ItemType == DrawingDocumentItemType.AngularDimension
                || primitive.ItemType == DrawingDocumentItemType.OrdinateDimensions
                || primitive.ItemType == DrawingDocumentItemType.RadialDimension;
        }
    }
}
