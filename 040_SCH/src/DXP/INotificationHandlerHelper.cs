/*
 * Hands a notification to a handler, passed on as a plain object.
 */
namespace DXP;

public static class INotificationHandlerHelper
{
    public static void HandleNotification(this INotificationHandler notificationhandlerIntf, INotification argNotification)
    {
        object i = argNotification;
        notificationhandlerIntf.HandleNotification(i);
    }
}
