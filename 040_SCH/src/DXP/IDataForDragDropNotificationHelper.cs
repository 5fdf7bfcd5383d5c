/*
 * Typed access to the drag-drop object carried by a notification, with null when the raw result
 * lacks IDragDropObject.
 */
namespace DXP;

public static class IDataForDragDropNotificationHelper
{
    public static IDragDropObject GetDragDropObject(this IDataForDragDropNotification datafordragdropnotificationIntf)
    {
        return datafordragdropnotificationIntf.Internal_GetDragDropObject() as IDragDropObject;
    }
} // IDataForDragDropNotificationHelper
