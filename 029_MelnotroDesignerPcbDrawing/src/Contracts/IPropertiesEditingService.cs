/*
 * Shows and stops the properties panel for a document's items, reports the document being edited,
 * builds property change commands and forwards DXP notifications.
 */
using System.Collections.Generic;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public interface IPropertiesEditingService
    {
        void Initialize();
        void ShowPropertiesEditingUiForDrawingItems(DrawingDocument document, IEnumerable<DrawingDocumentItem> items, bool forceUpdateProperties);
        void StopPropertiesEditingUiForDocument(DrawingDocument document);

        DrawingDocument GetCurrentEditingDocument();

        ICommand GetPropertiesChangeCommandForDrawingItem(DrawingDocumentItem item, string propertyName, object value);

        void PropagateDxpNotification(DXP.INotification notification);

        void SetFocus();
    }
}
