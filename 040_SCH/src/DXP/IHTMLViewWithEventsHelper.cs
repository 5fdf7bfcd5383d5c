/*
 * Attaches event handlers to an HTML view for location change, loading state, resource response
 * and JavaScript message events. Each setter widens its handler interface to object before
 * forwarding, so the call binds to the interface's member rather than the extension of the same
 * name.
 */
using System.Runtime.Versioning;

namespace DXP
{
public static class IHTMLViewWithEventsHelper
{
    public static void SetOnLocationChange(this IHTMLViewWithEvents htmlviewwitheventsIntf, IHTMLViewLocationChangeEvent argValue)
    {
        // The handler passed on is the caller's own reference, only retyped.
        object
            inArgValue = argValue;
        htmlviewwitheventsIntf.SetOnLocationChange(inArgValue);
    }

    public static void SetOnLoadingStateChanged(this IHTMLViewWithEvents htmlviewwitheventsIntf, IHTMLViewLoadingStateChangedEvent argValue)
    {
        object
            inArgValue = argValue;
        htmlviewwitheventsIntf.SetOnLoadingStateChanged(inArgValue);
    }

    public static void SetOnResourceResponse(this IHTMLViewWithEvents htmlviewwitheventsIntf, IHTMLViewSetOnResourceResponseEvent argValue)
    {
        object
            inArgValue = argValue;
        htmlviewwitheventsIntf.SetOnResourceResponse(inArgValue);
    }

    public static void SetOnJavascriptMessageReceived(this IHTMLViewWithEvents htmlviewwitheventsIntf, IHTMLViewJavascriptMessageReceivedEvent argValue)
    {
        object
            inArgValue = argValue;
        htmlviewwitheventsIntf.SetOnJavascriptMessageReceived(inArgValue);
    }
}
}
