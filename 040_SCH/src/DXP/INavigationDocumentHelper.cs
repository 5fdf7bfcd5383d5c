/*
 * Typed GetDocumentScene, narrowing the raw result to IExternalForm and yielding null on a
 * mismatch.
 */
namespace DXP;

public static class INavigationDocumentHelper
{
    public static IExternalForm GetDocumentScene(this INavigationDocument navigationdocumentIntf)
    {
        return navigationdocumentIntf.Internal_GetDocumentScene() as IExternalForm;
    }
} // INavigationDocumentHelper
