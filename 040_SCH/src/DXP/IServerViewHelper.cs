/*
 * Delivers a notification to a server view, passing it on as a plain object.
 */
namespace DXP;

public static class IServerViewHelper
{
    public static void ReceiveNotification(this IServerView serverviewIntf, INotification argNotification)
    {
        object i = argNotification;
        serverviewIntf.ReceiveNotification(i);
    }
}
