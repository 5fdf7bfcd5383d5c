/*
 * Extension methods on IClient let callers use typed DXP interfaces while IClient itself passes
 * them as object. Getters call the matching Internal_ member and downcast the returned object with
 * as, so a missing or mismatched result reaches the caller as null rather than as a cast
 * exception. Commands upcast their interface arguments to object and forward them unchanged.
 * QuerySystemFont is the one method that converts both ways, turning its mode and style set into
 * transport forms before the call and rebuilding the caller's ref values after it. No method here
 * holds state or needs another to run first.
 */
using System;

namespace DXP
{
    // TClientHelper is a static class with all the methods with special marshalling 
    // in the IClient interface
    public static class IClientHelper
    {

        // TClientHelper - IClient methods with special marshalling
        // Methods with "record", "model" or "out" arguments or return types
        public static void BroadcastNotification(this IClient clientIntf, DXP.INotification argNotification)
        {
            // The cast targets the parameter's own type, so it only changes the static type to
            // object, and a null notification is forwarded as null.
            object LocalArgNotification = (DXP.INotification)argNotification;
            clientIntf.BroadcastNotification(LocalArgNotification);

        }

        public static void CloseDocument(this IClient clientIntf, DXP.IServerDocument argDocument)
        {
            // CloseDocument receives the document as object; nothing in the helper checks that it
            // is open or belongs to this client.
            object LocalArgDocument = (DXP.IServerDocument)argDocument;
            clientIntf.CloseDocument(LocalArgDocument);

        }

        public static void DispatchNotification(this IClient clientIntf, DXP.IServerModule argServerModule, DXP.INotification argNotification)
        {
            // Both arguments are upcast separately and passed in the same order, module first,
            // then notification.
            object LocalArgServerModule = (DXP.IServerModule)argServerModule;
            object LocalArgNotification = (DXP.INotification)argNotification;
            clientIntf.DispatchNotification(LocalArgServerModule, LocalArgNotification);

        }


        public static void SetCurrentView(this IClient clientIntf, DXP.IServerDocumentView argValue)
        {
            // SetCurrentView hands the view over as object, and GetCurrentView below reads a view
            // back through as.
            object LocalArgValue = (DXP.IServerDocumentView)argValue;
            clientIntf.SetCurrentView(LocalArgValue);

        }

        public static DXP.ICommandLauncher GetCommandLauncher(this IClient clientIntf)
        {
            // The Internal_ getter returns an untyped object; as turns any value that is not an
            // ICommandLauncher into null.
            object Result = (Object)clientIntf.Internal_GetCommandLauncher();
            return Result as DXP.ICommandLauncher;
        }

        public static DXP.IServerDocumentView GetCurrentView(this IClient clientIntf)
        {
            object Result = (Object)clientIntf.Internal_GetCurrentView();
            return Result as DXP.IServerDocumentView;
        }

        public static DXP.IServerDocument GetDocumentByPath(this IClient clientIntf, string argFilePath)
        {
            // The path string goes through with no trimming or normalising, and a result that is
            // not an IServerDocument becomes null.
            object Result = (Object)clientIntf.Internal_GetDocumentByPath(argFilePath);
            return Result as DXP.IServerDocument;
        }

        public static DXP.IProcessControl GetProcessControl(this IClient clientIntf)
        {
            object Result = (Object)clientIntf.Internal_GetProcessControl();
            return Result as DXP.IProcessControl;
        }


        public static DXP.IGUIManager GetGUIManager(this IClient clientIntf)
        {
            object Result = (Object)clientIntf.Internal_GetGUIManager();
            return Result as DXP.IGUIManager;
        }

        public static DXP.IServerModule GetServerModule(this IClient clientIntf, int argIndex)
        {
            // The index is forwarded without a bounds check; the helper enforces no range.
            object Result = (Object)clientIntf.Internal_GetServerModule(argIndex);
            return Result as DXP.IServerModule;
        }

        public static DXP.IServerModule GetServerModuleByName(this IClient clientIntf, string argModuleName)
        {
            // Lookup by module name; the string is neither trimmed nor case-folded here.
            object Result = (Object)clientIntf.Internal_GetServerModuleByName(argModuleName);
            return Result as DXP.IServerModule;
        }

        public static DXP.IServerRecord GetServerRecord(this IClient clientIntf, int argIndex)
        {
            // Same index-then-downcast shape as GetServerModule, but the result is read as
            // IServerRecord.
            object Result = (Object)clientIntf.Internal_GetServerRecord(argIndex);
            return Result as DXP.IServerRecord;
        }

        public static DXP.IServerRecord GetServerRecordByName(this IClient clientIntf, string argModuleName)
        {
            // Record lookup by name; the string reaches Internal_GetServerRecordByName exactly as
            // given.
            object Result = (Object)clientIntf.Internal_GetServerRecordByName(argModuleName);
            return Result as DXP.IServerRecord;
        }

        public static DXP.IServerWindowKind GetWindowKindByName(this IClient clientIntf, string argWindowKindName)
        {
            // Window kinds are looked up by name and downcast the same way, so an unknown name
            // gives null as long as the lookup returns no IServerWindowKind.
            object Result = (Object)clientIntf.Internal_GetWindowKindByName(argWindowKindName);
            return Result as DXP.IServerWindowKind;
        }

        public static DXP.IServerPanelInfo GetPanelInfoByName(this IClient clientIntf, string argPanelName)
        {
            object Result = (Object)clientIntf.Internal_GetPanelInfoByName(argPanelName);
            return Result as DXP.IServerPanelInfo;
        }

        public static DXP.IDocumentOptionsSet GetOptionsSet(this IClient clientIntf, int argIndex)
        {
            // Options sets can be fetched by index here or by name below; both downcast to
            // IDocumentOptionsSet.
            object Result = (Object)clientIntf.Internal_GetOptionsSet(argIndex);
            return Result as DXP.IDocumentOptionsSet;
        }

        public static DXP.IDocumentOptionsSet GetOptionsSetByName(this IClient clientIntf, string argName)
        {
            object Result = (Object)clientIntf.Internal_GetOptionsSetByName(argName);
            return Result as DXP.IDocumentOptionsSet;
        }

        public static DXP.IServerDocument OpenDocument(this IClient clientIntf, string argKind, string argFileName)
        {
            // Kind and file name are forwarded in that order; only the returned object is
            // converted.
            object Result = (Object)clientIntf.Internal_OpenDocument(argKind, argFileName);
            return Result as DXP.IServerDocument;
        }


        public static void AddServerView(this IClient clientIntf, DXP.IServerView argView)
        {
            // AddServerView and RemoveServerView forward the view as object and keep no list of
            // their own, so pairing them is up to the caller.
            object LocalArgView = (DXP.IServerView)argView;
            clientIntf.AddServerView(LocalArgView);

        }

        public static DXP.IServerView GetServerViewFromName(this IClient clientIntf, string argViewName)
        {
            object Result = (Object)clientIntf.Internal_GetServerViewFromName(argViewName);
            return Result as DXP.IServerView;
        }

        public static void ShowDocument(this IClient clientIntf, DXP.IServerDocument argDocument)
        {
            // ShowDocument, ShowDocumentDontFocus and HideDocument share one shape, each upcasting
            // the document and making a single call.
            object LocalArgDocument = (DXP.IServerDocument)argDocument;
            clientIntf.ShowDocument(LocalArgDocument);

        }

        public static void ShowDocumentDontFocus(this IClient clientIntf, DXP.IServerDocument argDocument)
        {
            object LocalArgDocument = (DXP.IServerDocument)argDocument;
            clientIntf.ShowDocumentDontFocus(LocalArgDocument);

        }

        public static void HideDocument(this IClient clientIntf, DXP.IServerDocument argDocument)
        {
            object LocalArgDocument = (DXP.IServerDocument)argDocument;
            clientIntf.HideDocument(LocalArgDocument);

        }

        public static DXP.IServerDocument LastActiveDocumentOfType(this IClient clientIntf, string argType)
        {
            // The type string is forwarded unchanged, and the last active document comes back as
            // IServerDocument or null.
            object Result = (Object)clientIntf.Internal_LastActiveDocumentOfType(argType);
            return Result as DXP.IServerDocument;
        }

        public static void QuerySystemFont(this IClient clientIntf, DXP.TFontQueryMode argQueryMode, ref bool argUseSysFont, ref string argFontName, ref int argFontSize, ref DXP.TFontStyleSet argFontStyle, ref int argFontColor, ref int argFontCharset)
        {
            // The query mode enum is sent as its integer value.
            int LocalArgQueryMode = (int)argQueryMode;
            // The style set is packed into a mask and wrapped in a TransportSet so it can be
            // passed by ref. The literal 4 is passed again to GetEnumSet below, so the two must
            // change together.
            DXP.ITransportSet LocalArgFontStyle = new DXP.TransportSet(DXP.SetHelper<DXP.TFontStyle>.GetSetMask(argFontStyle, 4));
            // Color and charset go through locals that the call may overwrite; the int-to-int
            // casts change nothing.
            int LocalArgFontColor = (int)argFontColor;
            int LocalArgFontCharset = (int)argFontCharset;
            // argUseSysFont, argFontName and argFontSize already match the interface's types and
            // are passed by ref directly, so the callee writes them without any copy-back step.
            clientIntf.QuerySystemFont(LocalArgQueryMode, ref argUseSysFont, ref argFontName, ref argFontSize, ref LocalArgFontStyle, ref LocalArgFontColor, ref LocalArgFontCharset);
            // If the call throws, these copy-back lines do not run, so color, style and charset
            // keep the caller's original values.
            argFontColor = (int)LocalArgFontColor;
            // The style set is rebuilt from whatever TransportSet the call left in the local, so a
            // changed or replaced set reaches the caller as a new TFontStyleSet.
            argFontStyle = new DXP.TFontStyleSet(DXP.SetHelper<DXP.TFontStyle>.GetEnumSet(LocalArgFontStyle, 4));
            argFontCharset = (int)LocalArgFontCharset;

        }

        public static DXP.INavigationSystem GetNavigationSystem(this IClient clientIntf)
        {
            object Result = (Object)clientIntf.Internal_GetNavigationSystem();
            return Result as DXP.INavigationSystem;
        }

        public static void RegisterNotificationHandler(this IClient clientIntf, DXP.INotificationHandler argHandler)
        {
            // RegisterNotificationHandler and UnregisterNotificationHandler both forward the
            // handler as object; the helper tracks no registrations.
            object LocalArgHandler = (DXP.INotificationHandler)argHandler;
            clientIntf.RegisterNotificationHandler(LocalArgHandler);

        }

        public static void UnregisterNotificationHandler(this IClient clientIntf, DXP.INotificationHandler argHandler)
        {
            object LocalArgHandler = (DXP.INotificationHandler)argHandler;
            clientIntf.UnregisterNotificationHandler(LocalArgHandler);

        }

        public static DXP.ITimerManager GetTimerManager(this IClient clientIntf)
        {
            object Result = (Object)clientIntf.Internal_GetTimerManager();
            return Result as DXP.ITimerManager;
        }

        public static void RemoveServerView(this IClient clientIntf, DXP.IServerView argView)
        {
            object LocalArgView = (DXP.IServerView)argView;
            clientIntf.RemoveServerView(LocalArgView);

        }

        public static DXP.IOptionsManager GetOptionsManager(this IClient clientIntf)
        {
            // IClient has its own options manager getter, separate from the one on
            // IClientAPI_Interface, and both downcast to IOptionsManager the same way.
            object Result = (Object)clientIntf.Internal_GetOptionsManager();
            return Result as DXP.IOptionsManager;
        }

        public static DXP.ILicenseManager GetLicenseManager(this IClient clientIntf)
        {
            object Result = (Object)clientIntf.Internal_GetLicenseManager();
            return Result as DXP.ILicenseManager;
        }

        public static DXP.IServerDocument OpenNewDocument(this IClient clientIntf, string argKind, string argFileName, string argNewName, bool argReuseExisting)
        {
            // All four arguments, including argReuseExisting, are forwarded in order; only the
            // result is converted.
            object Result = (Object)clientIntf.Internal_OpenNewDocument(argKind, argFileName, argNewName, argReuseExisting);
            return Result as DXP.IServerDocument;
        }

        public static DXP.IServerDocument OpenDocumentShowOrHide(this IClient clientIntf, string argKind, string argFileName, bool argShowInTree)
        {
            // Like OpenDocument with the extra argShowInTree flag passed straight through.
            object Result = (Object)clientIntf.Internal_OpenDocumentShowOrHide(argKind, argFileName, argShowInTree);
            return Result as DXP.IServerDocument;
        }

        public static bool AddViewToFavorites(this IClient clientIntf, DXP.IServerDocumentView argView, bool argIsSnippet)
        {
            object LocalArgView = (DXP.IServerDocumentView)argView;
            // The view is upcast for the call, while the flag and the bool result pass through
            // without conversion.
            bool Result = (bool)clientIntf.AddViewToFavorites(LocalArgView, argIsSnippet);
            return Result;
        }


        public static DXP.IDynamicHelpManager GetDynamicHelpManager(this IClient clientIntf)
        {
            object Result = (Object)clientIntf.Internal_GetDynamicHelpManager();
            return Result as DXP.IDynamicHelpManager;
        }


        public static DXP.IDXPMelnotroPortal GetDXPMelnotroPortal(this IClient clientIntf)
        {
            // Same call-then-as pattern; a result that is not an IDXPMelnotroPortal becomes null.
            object Result = (Object)clientIntf.Internal_GetDXPMelnotroPortal();
            return Result as DXP.IDXPMelnotroPortal;
        }

        public static DXP.IDocumentPreviewManager GetDocumentPreviewManager(this IClient clientIntf)
        {
            object Result = (Object)clientIntf.Internal_GetDocumentPreviewManager();
            return Result as DXP.IDocumentPreviewManager;
        }

        public static DXP.IDocumentPreviewHint GetDocumentPreviewHint(this IClient clientIntf)
        {
            object Result = (Object)clientIntf.Internal_GetDocumentPreviewHint();
            return Result as DXP.IDocumentPreviewHint;
        }

        public static DXP.ISaveLoadLayout GetLayoutSaveLoadManager(this IClient clientIntf)
        {
            object Result = (Object)clientIntf.Internal_GetLayoutSaveLoadManager();
            return Result as DXP.ISaveLoadLayout;
        }

        public static void BroadcastNotificationAsynchronously(this IClient clientIntf, DXP.INotification argNotification)
        {
            object LocalArgNotification = (DXP.INotification)argNotification;
            // Forwarded exactly as in BroadcastNotification; the helper adds nothing for the
            // asynchronous case.
            clientIntf.BroadcastNotificationAsynchronously(LocalArgNotification);

        }

        public static DXP.ISearchManager GetSearchManager(this IClient clientIntf)
        {
            object Result = (Object)clientIntf.Internal_GetSearchManager();
            return Result as DXP.ISearchManager;
        }

        public static DXP.IServerRecord GetServerRecordByFeature(this IClient clientIntf, string argFeature)
        {
            // Record lookup by feature string, forwarded unchanged and downcast to IServerRecord.
            object Result = (Object)clientIntf.Internal_GetServerRecordByFeature(argFeature);
            return Result as DXP.IServerRecord;
        }

        public static DXP.IDXPWorkSpace GetDXPWorkspace(this IClient clientIntf)
        {
            object Result = (Object)clientIntf.Internal_GetDXPWorkspace();
            return Result as DXP.IDXPWorkSpace;
        }

        public static DXP.ISceneManager GetSceneManager(this IClient clientIntf)
        {
            object Result = (Object)clientIntf.Internal_GetSceneManager();
            return Result as DXP.ISceneManager;
        }

        public static DXP.IDXPSplash GetDXPSplash(this IClient clientIntf)
        {
            object Result = (Object)clientIntf.Internal_GetDXPSplash();
            return Result as DXP.IDXPSplash;
        }

        public static DXP.IClientAPI_Interface GetClientAPI(this IClient clientIntf)
        {
            // The returned IClientAPI_Interface can be used with its own helper methods for enum
            // and record conversion, and null comes back if the object is not one.
            object Result = (Object)clientIntf.Internal_GetClientAPI();
            return Result as DXP.IClientAPI_Interface;
        }

        public static DXP.ISecurityManager GetSecurityManager(this IClient clientIntf)
        {
            object Result = (Object)clientIntf.Internal_GetSecurityManager();
            return Result as DXP.ISecurityManager;
        }

        public static DXP.ISecurityServerManager GetSecurityServerManager(this IClient clientIntf)
        {
            object Result = (Object)clientIntf.Internal_GetSecurityServerManager();
            return Result as DXP.ISecurityServerManager;
        }

        public static DXP.IPluginsRegistry GetPluginsRegistry(this IClient clientIntf)
        {
            object Result = (Object)clientIntf.Internal_GetPluginsRegistry();
            return Result as DXP.IPluginsRegistry;
        }

        public static DXP.IProductInfo ProductInfo(this IClient clientIntf)
        {
            // ProductInfo has no Get prefix but follows the same call-then-as pattern.
            object Result = (Object)clientIntf.Internal_ProductInfo();
            return Result as DXP.IProductInfo;
        }
    }

}
