/*
 * Finds text in a document, steps to the next match, and jumps to a result with a description.
 */
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    internal interface ITextSearchService
    {
        void Find(DrawingDocument document);
        void FindNext(DrawingDocument document);

        bool JumpToResult(System.Tuple<DrawingDocumentItem, IElementItem> result, out string description);
    }
}
