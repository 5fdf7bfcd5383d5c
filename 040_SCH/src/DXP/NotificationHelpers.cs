namespace DXP;

// Host notification names as the plug-ins compare them (028's MechatronicModule): the notification types the host
// sends and the document/view codes. No part declared them; the types are the names 009's notifications carry
// (RequestsNotifications.cs), the codes are those of NotificationCode.cs (009).

/// <summary>
/// Notification types, as INotification.GetNotificationType() returns them.
/// </summary>
public static class INotificationHelper
{
    public const string DocumentType = "melnotro.dxp.document";
    public const string DocumentFormType = "melnotro.dxp.documentform";
    public const string ViewType = "melnotro.dxp.view";
}

/// <summary>
/// Codes of the "melnotro.dxp.document" notifications.
/// </summary>
public static class DocumentNotificationHelper
{
    public const int Opened = NotificationCode.DocumentNotificationCode.DocumentOpening;
    public const int Activated = NotificationCode.DocumentNotificationCode.DocumentActivating;
    public const int Built = NotificationCode.DocumentNotificationCode.DocumentCompiled;
    public const int Closed = NotificationCode.DocumentNotificationCode.DocumentClosed;

    /// <summary>
    /// Not in NotificationCode.cs; 007's module (GalvariaServerModule) names 17 as the focused-document change.
    /// </summary>
    public const int ProjectFocusedDocumentChanged = 17;
}

/// <summary>
/// Codes of the "melnotro.dxp.view" notifications.
/// </summary>
public static class ViewNotificationHelper
{
    public const int Quit = NotificationCode.ViewNotificationCode.ApplicationShutdownStarted;
}
