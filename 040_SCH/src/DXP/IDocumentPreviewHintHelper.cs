/*
 * Bridges the Point value type and the IPoint form the preview hint interface uses. The three
 * Activate calls convert their Point argument to IPoint. Get_ActivatedPos wraps the returned
 * IPoint in a new Point.
 */
namespace DXP;

public static class IDocumentPreviewHintHelper
{
    public static Point Get_ActivatedPos(this IDocumentPreviewHint documentpreviewhintIntf)
    {
        // If the raw position is not an IPoint, the as-cast hands null to the Point constructor.
        return new Point(documentpreviewhintIntf.Internal_Get_ActivatedPos() as IPoint);
    }
    public static void ActivateDocumentPath(this IDocumentPreviewHint documentpreviewhintIntf, string argDocumentPath, Point argPos)
    {
        IPoint i = argPos;
        documentpreviewhintIntf.ActivateDocumentPath(argDocumentPath, i);
    }
    public static void ActivateDocumentPreview(this IDocumentPreviewHint documentpreviewhintIntf, string argDocumentPath, Point argPos, int argMouseGap)
    {
        IPoint i = argPos;
        documentpreviewhintIntf.ActivateDocumentPreview(argDocumentPath, i, argMouseGap);
    }
    public static void ActivateDocumentChooser(this IDocumentPreviewHint documentpreviewhintIntf, string argProjectPath, Point argPos)
    {
        IPoint i = argPos;
        documentpreviewhintIntf.ActivateDocumentChooser(argProjectPath, i);
    }
}
