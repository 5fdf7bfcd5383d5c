/*
 * Base class for views the DXP client hosts. Each public method carries a fixed DispId for
 * late-bound COM calls and only forwards to a protected virtual Impl method, so subclasses change
 * behavior by overriding the Impls rather than the public entry points. Incoming COM arguments
 * arrive as object and are narrowed with as-casts, so an Impl can receive null. View state is
 * produced by GetViewStateString and cached in viewState, and the favorites calls reuse that same
 * state path.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DXP
{
    /// <summary>
    /// AutoDispatch exposes the class to COM only through IDispatch, and callers bind by the DispId
    /// numbers below, so renumbering one breaks them.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDispatch)]
    public abstract class BaseServerView : ExternalForm, IServerView, IDragDropTarget
    {
        /// <summary>
        /// Fixed at construction and returned by the default GetViewNameImpl.
        /// </summary>
        private String viewName = "";
        /// <summary>
        /// Overwritten with the latest state string each time GetViewStateImpl runs.
        /// </summary>
        private String viewState = "";
        public BaseServerView(BaseForm argFrm, String argViewName)
            : base(argFrm)
        {
            viewName = argViewName;
        }
        //==========================================
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never), System.Runtime.InteropServices.DispId(60)]
        public Boolean GetIsPanel() { return this.GetIsPanelImpl(); }
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never), System.Runtime.InteropServices.DispId(61)]
        public String GetViewName() { return this.GetViewNameImpl(); }
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never), System.Runtime.InteropServices.DispId(62)]
        public String GetViewState() { return this.GetViewStateImpl(); }
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never), System.Runtime.InteropServices.DispId(63)]
        public void SetViewState(String argState) { this.SetViewStateImpl(argState); }
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never), System.Runtime.InteropServices.DispId(64)]
        public void ReceiveNotification(System.Object argNotification) { this.ReceiveNotificationImpl(argNotification as INotification); }
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never), System.Runtime.InteropServices.DispId(65)]
        public String GetFavoritesViewState(Boolean argAddFavoriteView) { return GetViewState(); }
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never), System.Runtime.InteropServices.DispId(66)]
        public void SetFavoritesViewState(String argState) { SetViewState(argState); }
        //==========================================
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never), System.Runtime.InteropServices.DispId(10)]
        public void HandleDragDrop(System.Object argDragDropInfo) { HandleDragDropImpl(argDragDropInfo as IDragDropObject); }
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never), System.Runtime.InteropServices.DispId(9)]
        public void HandleDragOver(System.Object argDragDropInfo) { HandleDragOverImpl(argDragDropInfo as IDragDropObject); }
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never), System.Runtime.InteropServices.DispId(11)]
        public void HandleDragEnter(System.Object argDragDropInfo) { HandleDragEnterImpl(argDragDropInfo as IDragDropObject); }
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never), System.Runtime.InteropServices.DispId(12)]
        public void HandleDragLeave(System.Object argDragDropInfo) { HandleDragLeaveImpl(argDragDropInfo as IDragDropObject); }
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never), System.Runtime.InteropServices.DispId(13)]
        public Boolean HandleKeyPress(System.Object argDragDropInfo, Int32 argKey, ITransportSet argShift)
        { return HandleKeyPressImpl(argDragDropInfo as IDragDropObject, argKey, new TShiftStateSet(SetHelper<TShiftState>.GetEnumSet(argShift, 9))); }
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never), System.Runtime.InteropServices.DispId(2510)]
        public void HandleDragPaint(System.Object argDragDropInfo, ItagMSG argMsg)
        { HandleDragPaintImpl (argDragDropInfo as IDragDropObject, new TagMSG (argMsg)); }
        //==========================================
        protected virtual Boolean GetIsPanelImpl() { return false; }
        protected virtual String GetViewNameImpl() { return viewName; }
        protected virtual String GetViewStateImpl()
        {
            // Each call refreshes the cached copy and then returns it; with no override,
            // GetViewStateString yields an empty string.
            viewState = GetViewStateString();
            return viewState;
        }
		/// <summary>
		/// Does nothing by default. A view that overrides only GetViewStateString can save its
		/// state but ignores it on restore.
		/// </summary>
		protected virtual void SetViewStateImpl(String argState) { }
        protected virtual void ReceiveNotificationImpl(INotification argNotification) { }
        protected virtual String GetViewStateString() { return ""; }
        protected virtual void HandleDragDropImpl(IDragDropObject argDragDropInfo) { }
        /// <summary>
        /// Unless overridden, dragging over a view shows the No cursor, so the view signals that it
        /// refuses drops; a null drag object is skipped.
        /// </summary>
        protected virtual void HandleDragOverImpl(IDragDropObject argDragDropInfo)
        {
            if (argDragDropInfo != null)
            {
                argDragDropInfo.SetCursor((UInt32)Cursors.No.Handle);
            }
        }
        protected virtual void HandleDragEnterImpl(IDragDropObject argDragDropInfo) { }
        protected virtual void HandleDragLeaveImpl(IDragDropObject argDragDropInfo) { }
        protected virtual Boolean HandleKeyPressImpl(IDragDropObject argDragDropInfo, Int32 argKey, TShiftStateSet argShift) { return false; }
        protected virtual void HandleDragPaintImpl(IDragDropObject argDragDropInfo, TagMSG argMSG) { }
        protected override Boolean SupportsServiceImpl(String argServiceName)
        {
            // Each class in the chain adds its own name. A BaseServerView therefore answers true
            // for "ServerView", for "ExternalForm" through ExternalForm, and for whatever
            // SupportService accepts.
            return base.SupportsServiceImpl(argServiceName) || (argServiceName == "ServerView");
        }
    }
}
