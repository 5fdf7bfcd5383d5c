/*
 * Supplies the defaults editor UI for a primitive type, with the document optional and null by
 * default, plus an Initialized notification.
 */
namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public interface IPreferencesUIService
    {
        IPrimitiveDefaultsEditingUI GetDefaultsEditorUIForPrimitiveType(DrawingDocumentItemType primitiveType, DrawingDocument document = null);
        void Initialized();
    }
}
