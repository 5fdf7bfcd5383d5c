using System;

namespace DXP
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDispatch)]
    public class DragDropNotification : BaseNotification
    {
        /// <summary>
        /// The drag object is passed straight to the base class rather than wrapped in
        /// DataForDragDropNotification.
        /// </summary>
        public DragDropNotification(Int32 argCode, IDragDropObject argDragDropObject)
            : base("melnotro.dxp.dragdrop", argCode, argDragDropObject) { }
    }
}
