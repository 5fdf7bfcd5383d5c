using System.ComponentModel.Composition;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.UI.Dialogs.ViewModels;
using Melnotro.Designer.PcbDrawing.Interfaces.UI.Dialogs;

namespace Melnotro.Designer.PcbDrawing.Implementation.UI.Dialogs
{
    /// <summary>
    /// Lets the user pick a document parameter to insert into a text or note.
    /// </summary>
    [Export(typeof(IDrawingDocumentParameterUiService))]
    internal class DrawingDocumentParameterUiService : IDrawingDocumentParameterUiService
    {
        [Import]
        private IDialogService dialogService = null;

        public bool SelectParameter(DrawingDocument document, out string parameter)
        {
            return dialogService.ShowDialog<SelectParameterViewModel, string>("Select parameter", out parameter, document) == true;
        }
    }
}
