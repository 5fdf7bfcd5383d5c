/*
 * Returns the view's owning document as IServerDocument, or null if it is another type.
 */
namespace DXP;

public static class IServerDocumentViewHelper
{
    public static IServerDocument GetOwnerDocument(this IServerDocumentView serverdocumentviewIntf)
    {
        return serverdocumentviewIntf.Internal_GetOwnerDocument() as IServerDocument;
    }
}
