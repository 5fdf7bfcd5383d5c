/*
 * Preview operations keyed in two ways. InvalidatePreview and SavePreview take the server document
 * itself and pass it on as object. FindPreview takes a path and returns the preview as
 * IPreviewImage, or null when the raw result is not one.
 */
namespace DXP;

public static class IDocumentPreviewManagerHelper
{
    public static void InvalidatePreview(this IDocumentPreviewManager documentpreviewmanagerIntf, IServerDocument argServerDocument)
    {
        object i = argServerDocument;
        documentpreviewmanagerIntf.InvalidatePreview(i);
    }
    public static void SavePreview(this IDocumentPreviewManager documentpreviewmanagerIntf, IServerDocument argServerDocument, bool argForceGeneration)
    {
        object i = argServerDocument;
        documentpreviewmanagerIntf.SavePreview(i, argForceGeneration);
    }
    public static IPreviewImage FindPreview(this IDocumentPreviewManager documentpreviewmanagerIntf, string argDocumentPath, bool argForceGeneration)
    {
        return documentpreviewmanagerIntf.Internal_FindPreview(argDocumentPath, argForceGeneration) as IPreviewImage;
    }
}
