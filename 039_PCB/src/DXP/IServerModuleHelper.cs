/*
 * Typed extension methods over a server module. Document and view arguments are upcast to Object,
 * and the Object result of each Internal_ call is narrowed with as to a document, view, client,
 * launcher or process interface. Creating, destroying, registering views and indexed lookups all
 * follow this one pattern, so a result that is null or of the wrong type comes back as null and
 * not as an invalid cast exception.
 */
using System;
using ILocalization;

namespace DXP
{
  public static class IServerModuleHelper
  {
    public static void ReceiveNotification(this IServerModule servermoduleIntf, INotification argNotification)
    {
      Object argNotificationObject = ((Object) argNotification);
      servermoduleIntf.ReceiveNotification(argNotificationObject);
    }

    /// <summary>
    /// Creates a document of the given kind and file name; CreateDocumentShowOrHide below adds a
    /// flag for tree visibility.
    /// </summary>
    public static IServerDocument CreateDocument(this IServerModule servermoduleIntf, String argKind, String argFileName)
    {
      Object result = servermoduleIntf.Internal_CreateDocument(argKind,argFileName);

      return ((result) as IServerDocument);
    }

    public static void DestroyDocument(this IServerModule servermoduleIntf, IServerDocument argDocument)
    {
      // The document to destroy is passed as Object, and the helper does nothing further after the
      // call.
      Object argDocumentObject = ((Object) argDocument);
      servermoduleIntf.DestroyDocument(argDocumentObject);
    }

    public static IClient GetClient(this IServerModule servermoduleIntf)
    {
      Object result = servermoduleIntf.Internal_GetClient();

      return ((result) as IClient);
    }

    /// <summary>
    /// The returned launcher can be used with ICommandLauncherHelper for typed command calls.
    /// </summary>
    public static ICommandLauncher GetCommandLauncher(this IServerModule servermoduleIntf)
    {
      Object result = servermoduleIntf.Internal_GetCommandLauncher();

      return ((result) as ICommandLauncher);
    }

    /// <summary>
    /// The index lookups for documents and for views forward the index with no bounds check.
    /// </summary>
    public static IServerDocument GetDocuments(this IServerModule servermoduleIntf, int argIndex)
    {
      Object result = servermoduleIntf.Internal_GetDocuments(argIndex);

      return ((result) as IServerDocument);
    }

    public static IProcessControl GetProcessControl(this IServerModule servermoduleIntf)
    {
      Object result = servermoduleIntf.Internal_GetProcessControl();

      return ((result) as IProcessControl);
    }

    public static IServerView GetViews(this IServerModule servermoduleIntf, int argIndex)
    {
      Object result = servermoduleIntf.Internal_GetViews(argIndex);

      return ((result) as IServerView);
    }

    public static IDocumentOptionsView CreateOptionsView(this IServerModule servermoduleIntf, String argName)
    {
      Object result = servermoduleIntf.Internal_CreateOptionsView(argName);

      return ((result) as IDocumentOptionsView);
    }

    public static IServerView CreateServerView(this IServerModule servermoduleIntf, String argName)
    {
      Object result = servermoduleIntf.Internal_CreateServerView(argName);

      return ((result) as IServerView);
    }

    /// <summary>
    /// The document is upcast before the call and the result is narrowed after it, so the caller
    /// works with typed values on both sides of view creation.
    /// </summary>
    public static IServerDocumentView CreateServerDocView(this IServerModule servermoduleIntf, String argName, IServerDocument argDocument)
    {
      Object argDocumentObject = ((Object) argDocument);
      Object result = servermoduleIntf.Internal_CreateServerDocView(argName,argDocumentObject);

      return ((result) as IServerDocumentView);
    }

    public static void RemoveServerView(this IServerModule servermoduleIntf, IServerView argView)
    {
      // Removing and adding a view both pass it as Object, and neither method returns anything.
      Object argViewObject = ((Object) argView);
      servermoduleIntf.RemoveServerView(argViewObject);
    }

    public static void AddServerView(this IServerModule servermoduleIntf, IServerView argView)
    {
      Object argViewObject = ((Object) argView);
      servermoduleIntf.AddServerView(argViewObject);
    }

    public static IServerDocument CreateDocumentShowOrHide(this IServerModule servermoduleIntf, String argKind, String argFileName, bool argShowInTree)
    {
      // argShowInTree is forwarded along with the kind and file name, and the result is narrowed
      // as in CreateDocument.
      Object result = servermoduleIntf.Internal_CreateDocumentShowOrHide(argKind,argFileName,argShowInTree);

      return ((result) as IServerDocument);
    }
  }
}
