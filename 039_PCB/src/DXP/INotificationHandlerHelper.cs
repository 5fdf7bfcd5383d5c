/*
 * Single extension that hands a typed notification to a notification handler as a plain Object.
 */
using System;

namespace DXP
{
  public static class INotificationHandlerHelper
  {
    public static void HandleNotification(this INotificationHandler notificationhandlerIntf, INotification argNotification)
    {
      Object argNotificationObject = ((Object) argNotification);
      notificationhandlerIntf.HandleNotification(argNotificationObject);
    }
  }
}
