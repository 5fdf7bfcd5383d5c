using System;

namespace DXP
{
    // TDataForDragDropNotificationHelper is a static class with all the methods with special marshalling 
    // in the IDataForDragDropNotification interface
    public static class IDataForDragDropNotificationHelper
    {
        public static IDragDropObject GetDragDropObject(this IDataForDragDropNotification datafordragdropnotificationIntf)
        {
            // Returns null if the dragged object is not an IDragDropObject.
            object Result = (Object)datafordragdropnotificationIntf.Internal_GetDragDropObject();
            return Result as IDragDropObject;
        }

    }

}
