/*
 * Payload attached to drag-and-drop notifications. It keeps the drag object given at construction
 * and returns it to COM callers as a plain object through DispId 739.
 */
using System;
using System.ComponentModel;

namespace DXP
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDispatch)]
    public class DataForDragDropNotification : SupportService, IDataForDragDropNotification
    {
        /// <summary>
        /// Never changed after construction; it is null if the caller passed null.
        /// </summary>
        private IDragDropObject dragDropObject;
        //=========================================
        public DataForDragDropNotification(IDragDropObject argDragDropObject)
        {
            dragDropObject = argDragDropObject;
        }
        //=========================================
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never), System.Runtime.InteropServices.DispId(739)]
        public System.Object Internal_GetDragDropObject() { return this.GetDragDropObject(); }
        //==========================================
        protected virtual IDragDropObject GetDragDropObject() { return dragDropObject; }
        //==========================================
         protected override Boolean SupportsServiceImpl(String argServiceName)
        {
            // Adds "DataForDragDropNotification" to the accepted service names.
            return base.SupportsServiceImpl(argServiceName) || (argServiceName == "DataForDragDropNotification");
        }
    }
}
