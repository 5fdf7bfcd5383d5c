/*
 * Base for section view commands. It holds the UI, the document and the section view, and
 * retrieves board section data through two services filled by MEF [Import].
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using System.ComponentModel.Composition;

namespace Melnotro.Designer.PcbDrawing
{
    internal abstract class SetBoardSectionViewCommandBase : CommandBase
    {
        [Import]
        private IBoardDataRetrievalUiService boardDataRetrievalUiService;
        [Import]
        private IBoardDiscoveryService boardDiscoveryService;

        protected SetBoardSectionViewCommandBase(IDrawingDocumentUI ui, SectionViewBase sectionView)
        {
            UI = ui;
            Document = ui.Document;
            SectionView = sectionView;
        }

        public SetBoardSectionViewCommandBase()
        {
        }

        public IDrawingDocumentUI UI
        {
            get;
            set;
        }

        public SectionViewBase SectionView
        {
            get;
            set;
        }

        /// <summary>
        /// Resolves the board file for the UI's document, then has the retrieval service load
        /// section information for SectionView and returns its result. Needs UI set and the imports
        /// composed.
        /// </summary>
        protected bool RetrieveBoardSectionInformation()
        {
            string boardFile = boardDiscoveryService.GetSourceDocumentNameFirstIfNotExists(UI.Document);
            return boardDataRetrievalUiService.RetrieveBoardInformationForItem(UI, boardFile, SectionView);
        }
    }
}
