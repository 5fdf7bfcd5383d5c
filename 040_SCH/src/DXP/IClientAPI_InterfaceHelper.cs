/*
 * Extension methods give IClientAPI_Interface typed members over its raw calls, which take and
 * return object or int values. Each getter calls the matching Internal_ member and narrows the
 * result with as, so an object that lacks the expected interface comes back as null instead of
 * throwing. Enum-valued getters cast the returned int to the enum without checking that it names a
 * defined member. Setters and calls go the other way, widening interfaces to object and enums to
 * int before forwarding. No state is kept here, so the methods can be called in any order.
 */
namespace DXP;

public static class IClientAPI_InterfaceHelper
{
    public static void BeginCursor(this IClientAPI_Interface clientapi_interfaceIntf, int argCursor)
    {
        int COMArgCursor = argCursor;
        clientapi_interfaceIntf.BeginCursor(COMArgCursor);
        return;
    }

    public static bool SameFileName(this IClientAPI_Interface clientapi_interfaceIntf, string argS1, string argS2, TMatchFileNameKind argMatchFileNameKind)
    {
        // The match kind travels as its underlying int value, and the bool from the underlying
        // call is returned unchanged.
        int COMArgMatchFileNameKind = (int)argMatchFileNameKind;
        return clientapi_interfaceIntf.SameFileName(argS1, argS2, COMArgMatchFileNameKind);
    }

    public static TagSIZE GetFavoritesThumbnailSize(this IClientAPI_Interface clientapi_interfaceIntf)
    {
        // The raw result is narrowed to ItagSIZE, giving null if it lacks that interface, and then
        // passed to the TagSIZE constructor, so callers get a newly constructed TagSIZE on every
        // call.
        return new TagSIZE(clientapi_interfaceIntf.Internal_GetFavoritesThumbnailSize() as ItagSIZE);
    }

    public static void SetFavoritesThumbnailSize(this IClientAPI_Interface clientapi_interfaceIntf, TagSIZE argValue)
    {
        // The TagSIZE is handed over through its ItagSIZE form, the counterpart of the wrapping
        // done by GetFavoritesThumbnailSize.
        ItagSIZE COMArgValue = argValue;
        clientapi_interfaceIntf.SetFavoritesThumbnailSize(COMArgValue);
        return;
    }

    public static TDocumentsBarGrouping GetGroupingInDocumentsBar(this IClientAPI_Interface clientapi_interfaceIntf)
    {
        // An int outside the enum's declared members still casts without error, so callers should
        // not assume the value is one of the named ones.
        return (TDocumentsBarGrouping)clientapi_interfaceIntf.Internal_GetGroupingInDocumentsBar();
    }

    public static void SetGroupingInDocumentsBar(this IClientAPI_Interface clientapi_interfaceIntf, TDocumentsBarGrouping argValue)
    {
        int COMArgValue = (int)argValue;
        clientapi_interfaceIntf.SetGroupingInDocumentsBar(COMArgValue);
        return;
    }

    public static TConfirmationOption GetReloadDocumentsModifiedOutside(this IClientAPI_Interface clientapi_interfaceIntf)
    {
        return (TConfirmationOption)clientapi_interfaceIntf.Internal_GetReloadDocumentsModifiedOutside();
    }

    public static void SetReloadDocumentsModifiedOutside(this IClientAPI_Interface clientapi_interfaceIntf, TConfirmationOption argValue)
    {
        int COMArgValue = (int)argValue;
        clientapi_interfaceIntf.SetReloadDocumentsModifiedOutside(COMArgValue);
        return;
    }

    public static void Synchronize(this IClientAPI_Interface clientapi_interfaceIntf, IThreadSynchronize argSync)
    {
        object COMArgSync = argSync;
        clientapi_interfaceIntf.Synchronize(COMArgSync);
        return;
    }

    public static void RemoveSynchronize(this IClientAPI_Interface clientapi_interfaceIntf, IThreadSynchronize argSync)
    {
        object COMArgSync = argSync;
        clientapi_interfaceIntf.RemoveSynchronize(COMArgSync);
        return;
    }

    public static ITranslationManager GetTranslationManager(this IClientAPI_Interface clientapi_interfaceIntf)
    {
        return clientapi_interfaceIntf.Internal_GetTranslationManager() as ITranslationManager;
    }

    public static IOptionsManager GetOptionsManager(this IClientAPI_Interface clientapi_interfaceIntf)
    {
        return clientapi_interfaceIntf.Internal_GetOptionsManager() as IOptionsManager;
    }

    public static bool UpdateFont(this IClientAPI_Interface clientapi_interfaceIntf, ref TagLOGFONTW argFont)
    {
        ItagLOGFONTW COMArgFont = argFont;
        bool UpdateFontResult = clientapi_interfaceIntf.UpdateFont(ref COMArgFont);
        // The call may replace the object behind the ref with any ItagLOGFONTW implementation.
        // When it is not already a TagLOGFONTW, it is rewrapped through the TagLOGFONTW
        // constructor, so the cast below cannot fail and the caller's variable always ends up
        // holding a TagLOGFONTW.
        if (!(COMArgFont is TagLOGFONTW))
        {
            COMArgFont = new TagLOGFONTW(COMArgFont);
        }
        argFont = (TagLOGFONTW)COMArgFont;
        return UpdateFontResult;
    }

    public static IAnalyticsMonitor GetAnalyticsMonitor(this IClientAPI_Interface clientapi_interfaceIntf)
    {
        return clientapi_interfaceIntf.Internal_GetAnalyticsMonitor() as IAnalyticsMonitor;
    }

    public static ILogManager GetLogManager(this IClientAPI_Interface clientapi_interfaceIntf)
    {
        return clientapi_interfaceIntf.Internal_GetLogManager() as ILogManager;
    }

    public static IUIDialogManager GetUIDialogManager(this IClientAPI_Interface clientapi_interfaceIntf)
    {
        return clientapi_interfaceIntf.Internal_GetUIDialogManager() as IUIDialogManager;
    }

    public static void SetUIDialogManager(this IClientAPI_Interface clientapi_interfaceIntf, IUIDialogManager argValue)
    {
        object COMArgValue = argValue;
        clientapi_interfaceIntf.SetUIDialogManager(COMArgValue);
        return;
    }

    public static IFeatureChecker GetFeatureChecker(this IClientAPI_Interface clientapi_interfaceIntf)
    {
        return clientapi_interfaceIntf.Internal_GetFeatureChecker() as IFeatureChecker;
    }

    public static IDXPNavigator GetDxpNavigator(this IClientAPI_Interface clientapi_interfaceIntf)
    {
        return clientapi_interfaceIntf.Internal_GetDxpNavigator() as IDXPNavigator;
    }
} // IClientAPI_InterfaceHelper
