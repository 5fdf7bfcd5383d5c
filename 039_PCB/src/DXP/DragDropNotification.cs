using System;

namespace DXP
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDispatch)]
    public class DragDropNotification : BaseNotification
    {
        /// <summary>
        /// The drag object is wrapped in DataForDragDropNotification before being passed
        /// to the base class.
        /// </summary>
        public DragDropNotification(Int32 argCode, IDragDropObject argDragDropObject)
            : base("melnotro.dxp.dragdrop", argCode, new DataForDragDropNotification(argDragDropObject)) { }
    }
}
