/*
 * Typed wrappers over a server module. They cover notifications, creating and destroying
 * documents, indexed document and view access, creating, adding and removing server views,
 * creating options and document views, and access to the client, command launcher, process control
 * and handle. Object arguments are passed as object, and the handle comes back as nuint through
 * UIntPtrHelper. Every returned interface is cast with as, so a null or wrong-typed result reaches
 * the caller as null. GetCommandLauncher yields the ICommandLauncher that ICommandLauncherHelper
 * extends.
 */
namespace DXP;

public static class IServerModuleHelper
{
    public static void ReceiveNotification(this IServerModule servermoduleIntf, INotification argNotification)
    {
        object i = argNotification;
        servermoduleIntf.ReceiveNotification(i);
    }
    public static IServerDocument CreateDocument(this IServerModule servermoduleIntf, string argKind, string argFileName)
    {
        return servermoduleIntf.Internal_CreateDocument(argKind, argFileName) as IServerDocument;
    }
    public static void DestroyDocument(this IServerModule servermoduleIntf, IServerDocument argDocument)
    {
        object i = argDocument;
        servermoduleIntf.DestroyDocument(i);
    }
    public static IClient GetClient(this IServerModule servermoduleIntf)
    {
        return servermoduleIntf.Internal_GetClient() as IClient;
    }
    public static ICommandLauncher GetCommandLauncher(this IServerModule servermoduleIntf)
    {
        return servermoduleIntf.Internal_GetCommandLauncher() as ICommandLauncher;
    }
    public static IServerDocument GetDocuments(this IServerModule servermoduleIntf, int argIndex)
    {
        return servermoduleIntf.Internal_GetDocuments(argIndex) as IServerDocument;
    }
    public static nuint GetHandle(this IServerModule servermoduleIntf)
    {
        // The module handle is unpacked from its object form by UIntPtrHelper.FromObject.
        return UIntPtrHelper.FromObject(servermoduleIntf.Internal_GetHandle());
    }
    public static IProcessControl GetProcessControl(this IServerModule servermoduleIntf)
    {
        return servermoduleIntf.Internal_GetProcessControl() as IProcessControl;
    }
    public static IServerView GetViews(this IServerModule servermoduleIntf, int argIndex)
    {
        return servermoduleIntf.Internal_GetViews(argIndex) as IServerView;
    }
    public static IDocumentOptionsView CreateOptionsView(this IServerModule servermoduleIntf, string argName)
    {
        return servermoduleIntf.Internal_CreateOptionsView(argName) as IDocumentOptionsView;
    }
    public static IServerView CreateServerView(this IServerModule servermoduleIntf, string argName)
    {
        return servermoduleIntf.Internal_CreateServerView(argName) as IServerView;
    }
    public static IServerDocumentView CreateServerDocView(this IServerModule servermoduleIntf, string argName, IServerDocument argDocument)
    {
        // The document is passed as object, and the new view comes back cast to
        // IServerDocumentView.
        object i = argDocument;
        return servermoduleIntf.Internal_CreateServerDocView(argName, i) as IServerDocumentView;
    }
    public static void RemoveServerView(this IServerModule servermoduleIntf, IServerView argView)
    {
        object i = argView;
        // RemoveServerView and AddServerView both take an IServerView and pass it on as object.
        servermoduleIntf.RemoveServerView(i);
    }
    public static void AddServerView(this IServerModule servermoduleIntf, IServerView argView)
    {
        object i = argView;
        servermoduleIntf.AddServerView(i);
    }
    public static IServerDocument CreateDocumentShowOrHide(this IServerModule servermoduleIntf, string argKind, string argFileName, bool argShowInTree)
    {
        // Works like CreateDocument, with argShowInTree forwarded as a third argument.
        return servermoduleIntf.Internal_CreateDocumentShowOrHide(argKind, argFileName, argShowInTree) as IServerDocument;
    }
}
