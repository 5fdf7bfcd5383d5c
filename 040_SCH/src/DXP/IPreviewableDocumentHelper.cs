/*
 * Widens the preview image to object for GenerateDocumentPreview and returns the bool result
 * unchanged.
 */
namespace DXP;

public static class IPreviewableDocumentHelper
{
    public static bool GenerateDocumentPreview(this IPreviewableDocument previewabledocumentIntf, IPreviewImage argPreviewImage)
    {
        object COMArgPreviewImage = argPreviewImage;
        return previewabledocumentIntf.GenerateDocumentPreview(COMArgPreviewImage);
    }
} // IPreviewableDocumentHelper
