/*
 * Bridges to the DXP host: setup with its server module, status bar text, command launching,
 * license checks and the extension templates folder.
 */
using DXP;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public interface IHostingInteractionService
    {
        void Initialize(ServerModule serverModule);
        void SetStatusBarText(int index, string text);
        void LaunchCommand(string command, string paratemets);
        bool IsAdLicenseValid(IDrawingDocumentUI view);
        bool IsAdLicenseValid(DrawingDocumentKind kind);
        string GetExtensionTemplatesFolder();
    }
}
