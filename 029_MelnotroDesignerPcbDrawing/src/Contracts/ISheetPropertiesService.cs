/*
 * Applies sheet properties to a single page, or to a document through
 * ApplySheetPropertiesTgalbeVio.
 */
namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public interface ISheetPropertiesService
    {
        void ApplySheetPropertiesToPage(SheetProperties properties, DrawingDocumentPage page);
        void ApplySheetPropertiesTgalbeVio(SheetProperties properties, DrawingDocument document);
    }
}
