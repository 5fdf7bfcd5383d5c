/*
 * Returns the notification's data as IStrings, or null when the object is not one.
 */
namespace DXP;

public static class IGUIManagerNotificationHelper
{
    extension(IGUIManagerNotification guimanagernotificationIntf)
    {
        public IStrings? GetData()
        {
            return guimanagernotificationIntf.Internal_GetData() as IStrings;
        }
    }
}
