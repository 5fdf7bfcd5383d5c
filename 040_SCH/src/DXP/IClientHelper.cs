/*
 * Extension methods put typed signatures on IClient, the object from which documents, views,
 * server modules, notification handlers and a long list of managers are reached. Getters call the
 * matching Internal_ member and narrow its object result with as, so a result that is null or
 * lacks the requested interface reaches the caller as null. Calls that take interfaces widen them
 * to object before forwarding, and QuerySystemFont also converts an enum set to and from a
 * transport set around the call. Nothing is cached, so each getter asks the client again.
 */
using System;

namespace DXP;

public static class IClientHelper
{
    public static void BroadcastNotification(this IClient clientIntf, INotification argNotification)
    {
        // Same shape as BroadcastNotificationAsynchronously further down; the two differ only in
        // which client member receives the notification.
        object COMArgNotification = argNotification;
        clientIntf.BroadcastNotification(COMArgNotification);
        return;
    }

    public static void CloseDocument(this IClient clientIntf, IServerDocument argDocument)
    {
        object COMArgDocument = argDocument;
        clientIntf.CloseDocument(COMArgDocument);
        return;
    }

    public static void DispatchNotification(this IClient clientIntf, IServerModule argServerModule, INotification argNotification)
    {
        // The target module and the notification are widened to object and passed in that order;
        // unlike BroadcastNotification, this names one server module.
        object COMArgServerModule = argServerModule;
        object COMArgNotification = argNotification;
        clientIntf.DispatchNotification(COMArgServerModule, COMArgNotification);
        return;
    }

    public static void SetCurrentView(this IClient clientIntf, IServerDocumentView argValue)
    {
        // Takes the same view type that GetCurrentView returns, so a view read there can be passed
        // back here.
        object COMArgValue = argValue;
        clientIntf.SetCurrentView(COMArgValue);
        return;
    }

    public static ICommandLauncher GetCommandLauncher(this IClient clientIntf)
    {
        return clientIntf.Internal_GetCommandLauncher() as ICommandLauncher;
    }

    public static IServerDocumentView GetCurrentView(this IClient clientIntf)
    {
        return clientIntf.Internal_GetCurrentView() as IServerDocumentView;
    }

    public static IServerDocument GetDocumentByPath(this IClient clientIntf, string argFilePath)
    {
        // The path string is forwarded unchanged; a null result means the client returned nothing
        // usable as IServerDocument.
        return clientIntf.Internal_GetDocumentByPath(argFilePath) as IServerDocument;
    }

    public static IProcessControl GetProcessControl(this IClient clientIntf)
    {
        return clientIntf.Internal_GetProcessControl() as IProcessControl;
    }

    public static IGUIManager GetGUIManager(this IClient clientIntf)
    {
        return clientIntf.Internal_GetGUIManager() as IGUIManager;
    }

    public static IServerModule GetServerModule(this IClient clientIntf, int argIndex)
    {
        // The index is not range-checked here, so its valid range is whatever the client accepts;
        // GetServerModuleByName reaches modules by name instead.
        return clientIntf.Internal_GetServerModule(argIndex) as IServerModule;
    }

    public static IServerModule GetServerModuleByName(this IClient clientIntf, string argModuleName)
    {
        return clientIntf.Internal_GetServerModuleByName(argModuleName) as IServerModule;
    }

    public static IServerRecord GetServerRecord(this IClient clientIntf, int argIndex)
    {
        return clientIntf.Internal_GetServerRecord(argIndex) as IServerRecord;
    }

    public static IServerRecord GetServerRecordByName(this IClient clientIntf, string argModuleName)
    {
        return clientIntf.Internal_GetServerRecordByName(argModuleName) as IServerRecord;
    }

    public static IServerWindowKind GetWindowKindByName(this IClient clientIntf, string argWindowKindName)
    {
        return clientIntf.Internal_GetWindowKindByName(argWindowKindName) as IServerWindowKind;
    }

    public static IServerPanelInfo GetPanelInfoByName(this IClient clientIntf, string argPanelName)
    {
        return clientIntf.Internal_GetPanelInfoByName(argPanelName) as IServerPanelInfo;
    }

    public static IDocumentOptionsSet GetOptionsSet(this IClient clientIntf, int argIndex)
    {
        // Options sets, like server modules and records, are reachable both by int index here and
        // by name in GetOptionsSetByName.
        return clientIntf.Internal_GetOptionsSet(argIndex) as IDocumentOptionsSet;
    }

    public static IDocumentOptionsSet GetOptionsSetByName(this IClient clientIntf, string argName)
    {
        return clientIntf.Internal_GetOptionsSetByName(argName) as IDocumentOptionsSet;
    }

    public static IServerDocument OpenDocument(this IClient clientIntf, string argKind, string argFileName)
    {
        // OpenDocument, OpenNewDocument and OpenDocumentShowOrHide all return IServerDocument
        // through the same as narrowing, differing only in the extra arguments they forward.
        return clientIntf.Internal_OpenDocument(argKind, argFileName) as IServerDocument;
    }

    public static void AddServerView(this IClient clientIntf, IServerView argView)
    {
        object COMArgView = argView;
        clientIntf.AddServerView(COMArgView);
        return;
    }

    public static IServerView GetServerViewFromName(this IClient clientIntf, string argViewName)
    {
        // Complements AddServerView and RemoveServerView, which take the view object, by looking a
        // view up by its name string.
        return clientIntf.Internal_GetServerViewFromName(argViewName) as IServerView;
    }

    public static void ShowDocument(this IClient clientIntf, IServerDocument argDocument)
    {
        object COMArgDocument = argDocument;
        clientIntf.ShowDocument(COMArgDocument);
        return;
    }

    public static void ShowDocumentDontFocus(this IClient clientIntf, IServerDocument argDocument)
    {
        object COMArgDocument = argDocument;
        clientIntf.ShowDocumentDontFocus(COMArgDocument);
        return;
    }

    public static void HideDocument(this IClient clientIntf, IServerDocument argDocument)
    {
        object COMArgDocument = argDocument;
        clientIntf.HideDocument(COMArgDocument);
        return;
    }

    public static IServerDocument LastActiveDocumentOfType(this IClient clientIntf, string argType)
    {
        return clientIntf.Internal_LastActiveDocumentOfType(argType) as IServerDocument;
    }

    public static void QuerySystemFont(this IClient clientIntf, TFontQueryMode argQueryMode, ref bool argUseSysFont, ref string argFontName, ref int argFontSize, ref TFontStyleSet argFontStyle, ref int argFontColor, ref int argFontCharset)
    {
        // Only the style set, colour and charset need converting; the use-system-font flag, name
        // and size are passed by ref straight through, so the client writes into the caller's
        // variables directly.
        int COMArgQueryMode = (int)argQueryMode;
        // The enum set is packed into a mask for the transport set. The width 4 given here is the
        // same one used when unpacking after the call, so keep the two in step if either changes.
        ITransportSet COMArgFontStyle = new TransportSet(SetHelper<TFontStyle>.GetSetMask(argFontStyle, 4));
        int COMArgFontColor = argFontColor;
        int COMArgFontCharset = argFontCharset;
        // Every ref argument carries the caller's current value in and whatever the client leaves
        // in it out, so the caller's inputs are overwritten.
        clientIntf.QuerySystemFont(COMArgQueryMode, ref argUseSysFont, ref argFontName, ref argFontSize, ref COMArgFontStyle, ref COMArgFontColor, ref COMArgFontCharset);
        // The possibly replaced transport set is decoded into a new TFontStyleSet, which replaces
        // the caller's original style set.
        argFontStyle = new TFontStyleSet(SetHelper<TFontStyle>.GetEnumSet(COMArgFontStyle, 4));
        argFontColor = COMArgFontColor;
        argFontCharset = COMArgFontCharset;
        return;
    }

    public static INavigationSystem GetNavigationSystem(this IClient clientIntf)
    {
        return clientIntf.Internal_GetNavigationSystem() as INavigationSystem;
    }

    public static void RegisterNotificationHandler(this IClient clientIntf, INotificationHandler argHandler)
    {
        // Pairs with UnregisterNotificationHandler, which forwards its handler the same way.
        object COMArgHandler = argHandler;
        clientIntf.RegisterNotificationHandler(COMArgHandler);
        return;
    }

    public static void UnregisterNotificationHandler(this IClient clientIntf, INotificationHandler argHandler)
    {
        object COMArgHandler = argHandler;
        clientIntf.UnregisterNotificationHandler(COMArgHandler);
        return;
    }

    public static nuint GetRealMainWindowHandle(this IClient clientIntf)
    {
        // The window handle arrives as an object, and UIntPtrHelper.FromObject turns it into a
        // native-sized unsigned integer.
        return UIntPtrHelper.FromObject(clientIntf.Internal_GetRealMainWindowHandle());
    }

    public static ITimerManager GetTimerManager(this IClient clientIntf)
    {
        return clientIntf.Internal_GetTimerManager() as ITimerManager;
    }

    public static void RemoveServerView(this IClient clientIntf, IServerView argView)
    {
        object COMArgView = argView;
        clientIntf.RemoveServerView(COMArgView);
        return;
    }

    public static IOptionsManager GetOptionsManager(this IClient clientIntf)
    {
        return clientIntf.Internal_GetOptionsManager() as IOptionsManager;
    }

    public static ILicenseManager GetLicenseManager(this IClient clientIntf)
    {
        return clientIntf.Internal_GetLicenseManager() as ILicenseManager;
    }

    public static IServerDocument OpenNewDocument(this IClient clientIntf, string argKind, string argFileName, string argNewName, bool argReuseExisting)
    {
        // The three strings and the reuse flag are forwarded in order; the result goes through the
        // same as narrowing as OpenDocument.
        return clientIntf.Internal_OpenNewDocument(argKind, argFileName, argNewName, argReuseExisting) as IServerDocument;
    }

    public static IServerDocument OpenDocumentShowOrHide(this IClient clientIntf, string argKind, string argFileName, bool argShowInTree)
    {
        return clientIntf.Internal_OpenDocumentShowOrHide(argKind, argFileName, argShowInTree) as IServerDocument;
    }

    public static bool AddViewToFavorites(this IClient clientIntf, IServerDocumentView argView, bool argIsSnippet)
    {
        // The view is widened to object, and the bool from the client is returned without change.
        object COMArgView = argView;
        return clientIntf.AddViewToFavorites(COMArgView, argIsSnippet);
    }

    public static IDynamicHelpManager GetDynamicHelpManager(this IClient clientIntf)
    {
        return clientIntf.Internal_GetDynamicHelpManager() as IDynamicHelpManager;
    }

    public static IDXPMelnotroPortal GetDXPMelnotroPortal(this IClient clientIntf)
    {
        return clientIntf.Internal_GetDXPMelnotroPortal() as IDXPMelnotroPortal;
    }

    public static IDocumentPreviewManager GetDocumentPreviewManager(this IClient clientIntf)
    {
        return clientIntf.Internal_GetDocumentPreviewManager() as IDocumentPreviewManager;
    }

    public static IDocumentPreviewHint GetDocumentPreviewHint(this IClient clientIntf)
    {
        return clientIntf.Internal_GetDocumentPreviewHint() as IDocumentPreviewHint;
    }

    public static ISaveLoadLayout GetLayoutSaveLoadManager(this IClient clientIntf)
    {
        return clientIntf.Internal_GetLayoutSaveLoadManager() as ISaveLoadLayout;
    }

    public static void BroadcastNotificationAsynchronously(this IClient clientIntf, INotification argNotification)
    {
        // Takes the same INotification argument as BroadcastNotification and widens it the same
        // way; only the client member called differs.
        object COMArgNotification = argNotification;
        clientIntf.BroadcastNotificationAsynchronously(COMArgNotification);
        return;
    }

    public static ISearchManager GetSearchManager(this IClient clientIntf)
    {
        return clientIntf.Internal_GetSearchManager() as ISearchManager;
    }

    public static IServerRecord GetServerRecordByFeature(this IClient clientIntf, string argFeature)
    {
        return clientIntf.Internal_GetServerRecordByFeature(argFeature) as IServerRecord;
    }

    public static IDXPWorkSpace GetDXPWorkspace(this IClient clientIntf)
    {
        return clientIntf.Internal_GetDXPWorkspace() as IDXPWorkSpace;
    }

    public static ISceneManager GetSceneManager(this IClient clientIntf)
    {
        return clientIntf.Internal_GetSceneManager() as ISceneManager;
    }

    public static IDXPSplash GetDXPSplash(this IClient clientIntf)
    {
        return clientIntf.Internal_GetDXPSplash() as IDXPSplash;
    }

    public static IClientAPI_Interface GetClientAPI(this IClient clientIntf)
    {
        // Bridges to IClientAPI_Interface, whose own extension methods give typed access to
        // settings such as the documents bar grouping and favourites thumbnail size.
        return clientIntf.Internal_GetClientAPI() as IClientAPI_Interface;
    }

    public static ISecurityManager GetSecurityManager(this IClient clientIntf)
    {
        return clientIntf.Internal_GetSecurityManager() as ISecurityManager;
    }

    public static ISecurityServerManager GetSecurityServerManager(this IClient clientIntf)
    {
        return clientIntf.Internal_GetSecurityServerManager() as ISecurityServerManager;
    }

    public static IPluginsRegistry GetPluginsRegistry(this IClient clientIntf)
    {
        return clientIntf.Internal_GetPluginsRegistry() as IPluginsRegistry;
    }

    public static IProductInfo ProductInfo(this IClient clientIntf)
    {
        // Named without a Get prefix, but it works like the other getters, calling
        // Internal_ProductInfo and narrowing to IProductInfo.
        return clientIntf.Internal_ProductInfo() as IProductInfo;
    }

    public static void DisableServerNotificationHandler(this IClient clientIntf, IServerModule argHandler)
    {
        // The parameter is an IServerModule despite its Handler name; it is widened to object like
        // the other arguments.
        object COMArgHandler = argHandler;
        clientIntf.DisableServerNotificationHandler(COMArgHandler);
        return;
    }

    public static void RegisterFilteredNotificationHandler(this IClient clientIntf, INotificationHandler argHandler, string argNotificationFilter)
    {
        object COMArgHandler = argHandler;
        // The filter string is passed through untouched, so its format is defined entirely by the
        // client.
        clientIntf.RegisterFilteredNotificationHandler(COMArgHandler, argNotificationFilter);
        return;
    }

    public static void RegisterServerNotificationHandler(this IClient clientIntf, IServerModule argServerModule, INotificationHandler argHandler, string argNotificationFilter)
    {
        object COMArgServerModule = argServerModule;
        object COMArgHandler = argHandler;
        // Module, handler and filter are forwarded in that order;
        // UnregisterServerNotificationHandler takes the same module and handler without the
        // filter.
        clientIntf.RegisterServerNotificationHandler(COMArgServerModule, COMArgHandler, argNotificationFilter);
        return;
    }

    public static void UnregisterServerNotificationHandler(this IClient clientIntf, IServerModule argServerModule, INotificationHandler argHandler)
    {
        object COMArgServerModule = argServerModule;
        object COMArgHandler = argHandler;
        clientIntf.UnregisterServerNotificationHandler(COMArgServerModule, COMArgHandler);
        return;
    }

    public static IInternalOptions GetInternalOptions(this IClient clientIntf)
    {
        return clientIntf.Internal_GetInternalOptions() as IInternalOptions;
    }

    public static IMacroManager GetMacroManager(this IClient clientIntf)
    {
        return clientIntf.Internal_GetMacroManager() as IMacroManager;
    }
} // IClientHelper
