/*
 * Typed wrappers over a server document. They cover adding views, looking views up by index or
 * name, the owning server module, notifying views, the ownership warning, and creating, checking
 * and placing snippets. Views and notifications are passed on as object, the warning level and
 * snippet mode as their int values, and returned objects are cast with as, so a wrong-typed result
 * is null.
 */
namespace DXP;

public static class IServerDocumentHelper
{
    public static void AddView(this IServerDocument serverdocumentIntf, IServerDocumentView argView)
    {
        object i = argView;
        serverdocumentIntf.AddView(i);
    }
    public static IServerModule GetServerModule(this IServerDocument serverdocumentIntf)
    {
        return serverdocumentIntf.Internal_GetServerModule() as IServerModule;
    }
    public static IServerDocumentView GetView(this IServerDocument serverdocumentIntf, int argIndex)
    {
        return serverdocumentIntf.Internal_GetView(argIndex) as IServerDocumentView;
    }
    public static IServerDocumentView GetViewByName(this IServerDocument serverdocumentIntf, string argViewName)
    {
        return serverdocumentIntf.Internal_GetViewByName(argViewName) as IServerDocumentView;
    }
    public static void NotifyViews(this IServerDocument serverdocumentIntf, INotification argNotification)
    {
        object i = argNotification;
        serverdocumentIntf.NotifyViews(i);
    }
    public static bool WarnIfOwnedByOther(this IServerDocument serverdocumentIntf, TFileOwnershipWarningLevel argWarningLevel)
    {
        // The warning level is sent as an int, and the document's bool answer is returned.
        int i = (int)argWarningLevel;
        return serverdocumentIntf.WarnIfOwnedByOther(i);
    }
    public static bool CreateSnippetFile(this IServerDocument serverdocumentIntf, IServerDocumentView argView, string argSnippetFilePath, TSnippetCreationMode argMode, bool argContextSensitive)
    {
        object i = argView;
        // TSnippetCreationMode travels as its int value, just as in CanCreateSnippet; both forward
        // argContextSensitive unchanged.
        int j = (int)argMode;
        return serverdocumentIntf.CreateSnippetFile(i, argSnippetFilePath, j, argContextSensitive);
    }
    public static IServerDocumentView GetSnippetView(this IServerDocument serverdocumentIntf)
    {
        // Returns the snippet view as IServerDocumentView, the same type that PlaceSnippet and the
        // snippet creation calls take.
        return serverdocumentIntf.Internal_GetSnippetView() as IServerDocumentView;
    }
    public static void PlaceSnippet(this IServerDocument serverdocumentIntf, string argSnippetAddress, IServerDocumentView argView)
    {
        object i = argView;
        serverdocumentIntf.PlaceSnippet(argSnippetAddress, i);
    }
    public static bool CanCreateSnippet(this IServerDocument serverdocumentIntf, IServerDocumentView argView, TSnippetCreationMode argMode, bool argContextSensitive)
    {
        object i = argView;
        int j = (int)argMode;
        return serverdocumentIntf.CanCreateSnippet(i, j, argContextSensitive);
    }
}
