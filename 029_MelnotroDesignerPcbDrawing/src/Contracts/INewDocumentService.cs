/*
 * Creates new drawing documents; AskCreateNewDocument returns whether to proceed and outputs
 * creation settings, which ApplyDocumentCreationSettings applies to a document UI.
 */
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics;
using DXP;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public interface INewDocumentService
    {
        void CreateNewDocument(IDrawingDocumentUiService drawingDocumentUiService);
        bool AskCreateNewDocument(IDXPWorkSpace workspace, out DocumentCreationSettings documentCreationSettings);
        void ApplyDocumentCreationSettings(IDrawingDocumentUI ui, DocumentCreationSettings documentCreationSettings);
    }
}
