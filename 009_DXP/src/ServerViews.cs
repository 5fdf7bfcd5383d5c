/*
 * Provides the base classes for host-embedded views built on ExternalForm. BaseServerView adds a
 * view name, a view state string, notification delivery, and drag-drop and key handling. Each
 * dispatch method forwards to a virtual Impl whose default does nothing or refuses the drop.
 * ServerPanelView and ServerDocumentPanelView report themselves as panels and pass the parent
 * holder on to their ServerPanelForm. ServerDocView adds an owner document with zoom and
 * status-bar hooks. ServerDocumentEditorView forwards status-bar updates to its ServerEditorForm.
 */
namespace DXP
{
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public abstract class BaseServerView : ExternalForm, IServerView, IExternalForm, IDragDropTarget
    {
        private string viewName;
        /// <summary>
        /// Last string produced by GetViewStateString, refreshed on each GetViewState call.
        /// </summary>
        private string viewState;

        public BaseServerView(BaseForm argFrm, string argViewName) : base(argFrm)
        {
            this.viewName = "";
            this.viewState = "";
            // The name is fixed at construction and returned unchanged by GetViewNameImpl.
            this.viewName = argViewName;
        }

        [EditorBrowsable(EditorBrowsableState.Never), DispId(60)]
        public bool GetIsPanel()
        {
            return this.GetIsPanelImpl();
        }

        [EditorBrowsable(EditorBrowsableState.Never), DispId(0x3d)]
        public string GetViewName()
        {
            return this.GetViewNameImpl();
        }

        [DispId(0x3e), EditorBrowsable(EditorBrowsableState.Never)]
        public string GetViewState()
        {
            return this.GetViewStateImpl();
        }

        [DispId(0x3f), EditorBrowsable(EditorBrowsableState.Never)]
        public void SetViewState(string argState)
        {
            this.SetViewStateImpl(argState);
        }

        [DispId(0x40), EditorBrowsable(EditorBrowsableState.Never)]
        public void ReceiveNotification(object argNotification)
        {
            // An argument that is not an INotification reaches ReceiveNotificationImpl as null.
            this.ReceiveNotificationImpl(argNotification as INotification);
        }

        [DispId(0x41), EditorBrowsable(EditorBrowsableState.Never)]
        public string GetFavoritesViewState(bool argAddFavoriteView)
        {
            // The favorites state is the ordinary view state, and argAddFavoriteView does not
            // affect the result; the call goes through the public method, so overrides of
            // GetViewStateImpl apply here too.
            return this.GetViewState();
        }

        [EditorBrowsable(EditorBrowsableState.Never), DispId(0x42)]
        public void SetFavoritesViewState(string argState)
        {
            // Restoring the favorites state reuses SetViewState, whose default Impl ignores the
            // string.
            this.SetViewState(argState);
        }

        [DispId(10), EditorBrowsable(EditorBrowsableState.Never)]
        public void HandleDragDrop(object argDragDropInfo)
        {
            this.HandleDragDropImpl(argDragDropInfo as IDragDropObject);
        }

        [DispId(9), EditorBrowsable(EditorBrowsableState.Never)]
        public void HandleDragOver(object argDragDropInfo)
        {
            this.HandleDragOverImpl(argDragDropInfo as IDragDropObject);
        }

        [DispId(11), EditorBrowsable(EditorBrowsableState.Never)]
        public void HandleDragEnter(object argDragDropInfo)
        {
            this.HandleDragEnterImpl(argDragDropInfo as IDragDropObject);
        }

        [DispId(12), EditorBrowsable(EditorBrowsableState.Never)]
        public void HandleDragLeave(object argDragDropInfo)
        {
            this.HandleDragLeaveImpl(argDragDropInfo as IDragDropObject);
        }

        [DispId(13), EditorBrowsable(EditorBrowsableState.Never)]
        public bool HandleKeyPress(object argDragDropInfo, int argKey, ITransportSet argShift)
        {
            // The host's transport set is converted to a TShiftStateSet of TShiftState values
            // before the typed Impl sees it.
            TShiftStateSet argShift2 = new TShiftStateSet(SetHelper<TShiftState>.GetEnumSet(argShift, 9));
            return this.HandleKeyPressImpl(argDragDropInfo as IDragDropObject, argKey, argShift2);
        }

        [DispId(0x9ce), EditorBrowsable(EditorBrowsableState.Never)]
        public void HandleDragPaint(object argDragDropInfo, ItagMSG argMsg)
        {
            // The host message is wrapped in a TagMSG so that the typed Impl receives it.
            TagMSG argMSG = new TagMSG(argMsg);
            this.HandleDragPaintImpl(argDragDropInfo as IDragDropObject, argMSG);
        }

        protected virtual bool GetIsPanelImpl()
        {
            return false;
        }

        protected virtual string GetViewNameImpl()
        {
            return this.viewName;
        }

        protected virtual string GetViewStateImpl()
        {
            // Subclasses supply the text by overriding GetViewStateString; the default yields an
            // empty string.
            this.viewState = this.GetViewStateString();
            return this.viewState;
        }

        protected virtual void SetViewStateImpl(string argState)
        {
        }

        protected virtual void ReceiveNotificationImpl(INotification argNotification)
        {
        }

        protected virtual string GetViewStateString()
        {
            return "";
        }

        protected virtual void HandleDragDropImpl(IDragDropObject argDragDropInfo)
        {
        }

        protected virtual void HandleDragOverImpl(IDragDropObject argDragDropInfo)
        {
            if (argDragDropInfo != null)
            {
                // By default every drag over the view shows the No cursor, refusing drops until a
                // subclass overrides this; the cursor handle is narrowed to 32 bits, as in
                // GetHandleImpl.
                argDragDropInfo.SetCursor((uint) (int) Cursors.No.Handle);
            }
        }

        protected virtual void HandleDragEnterImpl(IDragDropObject argDragDropInfo)
        {
        }

        protected virtual void HandleDragLeaveImpl(IDragDropObject argDragDropInfo)
        {
        }

        protected virtual bool HandleKeyPressImpl(IDragDropObject argDragDropInfo, int argKey, TShiftStateSet argShift)
        {
            // The default handles no keys and returns false.
            return false;
        }

        protected virtual void HandleDragPaintImpl(IDragDropObject argDragDropInfo, TagMSG argMSG)
        {
        }

        protected override bool SupportsServiceImpl(string argServiceName)
        {
            return (base.SupportsServiceImpl(argServiceName) || (argServiceName == "ServerView"));
        }
    }

    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public abstract class ServerPanelView : BaseServerView
    {
        public ServerPanelView(ServerPanelForm argFrm, string argViewName, string argCaption) : base(argFrm, argViewName)
        {
            // Setting the caption on the form makes it the value that GetCaption reports.
            argFrm.Text = argCaption;
        }

        protected sealed override bool GetIsPanelImpl()
        {
            // Sealed, so no subclass of a panel view can report itself as a non-panel.
            return true;
        }

        protected override void SetParentWindowImpl(IExternalFormHolder argParentWindow)
        {
            // The base call runs first, so a null holder has already hidden and detached the form
            // before the panel form receives the same holder.
            base.SetParentWindowImpl(argParentWindow);
            if (this.Frm != null)
            {
                (this.Frm as ServerPanelForm).SetParentWindowHolder(argParentWindow);
            }
        }
    }

    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public abstract class ServerDocView : BaseServerView, IServerDocumentView, IServerView, IExternalForm
    {
        private IServerDocument ownerDocument;

        public ServerDocView(BaseForm argFrm, string argViewName, IServerDocument argOwnerDocument) : base(argFrm, argViewName)
        {
            // Owner document given at construction and never changed; Internal_GetOwnerDocument
            // returns it untyped.
            this.ownerDocument = argOwnerDocument;
        }

        [EditorBrowsable(EditorBrowsableState.Never), DispId(0x71)]
        public object Internal_GetOwnerDocument()
        {
            return this.GetOwnerDocumentImpl();
        }

        [EditorBrowsable(EditorBrowsableState.Never), DispId(0x72)]
        public void PerformAutoZoom()
        {
            this.PerformAutoZoomImpl();
        }

        [EditorBrowsable(EditorBrowsableState.Never), DispId(0x73)]
        public void UpdateStatusBar()
        {
            this.UpdateStatusBarImpl();
        }

        protected virtual IServerDocument GetOwnerDocumentImpl()
        {
            return this.ownerDocument;
        }

        /// <summary>
        /// Default zoom and status-bar hooks do nothing; document views that need them override
        /// these.
        /// </summary>
        protected virtual void PerformAutoZoomImpl()
        {
        }

        protected virtual void UpdateStatusBarImpl()
        {
        }

        protected override bool SupportsServiceImpl(string argServiceName)
        {
            return (base.SupportsServiceImpl(argServiceName) || (argServiceName == "ServerDocumentView"));
        }
    }

    public class ServerDocumentPanelView : ServerDocView
    {
        public ServerDocumentPanelView(ServerPanelForm argFrm, string argViewName, IServerDocument argOwnerDocument) : base(argFrm, argViewName, argOwnerDocument)
        {
        }

        protected sealed override bool GetIsPanelImpl()
        {
            return true;
        }

        protected override void SetParentWindowImpl(IExternalFormHolder argParentWindow)
        {
            // Same order as ServerPanelView: the base handling runs first, then the panel form
            // receives the holder, null included.
            base.SetParentWindowImpl(argParentWindow);
            if (this.Frm != null)
            {
                (this.Frm as ServerPanelForm).SetParentWindowHolder(argParentWindow);
            }
        }
    }

    public class ServerDocumentEditorView : ServerDocView
    {
        public ServerDocumentEditorView(ServerEditorForm argFrm, string argViewName, IServerDocument argOwnerDocument) : base(argFrm, argViewName, argOwnerDocument)
        {
        }

        protected sealed override bool GetIsPanelImpl()
        {
            // Sealed to false, so an editor view never reports itself as a panel.
            return false;
        }

        protected override void UpdateStatusBarImpl()
        {
            // The base hook does nothing; the real update happens in the editor form's
            // UpdateStatusBarImpl.
            base.UpdateStatusBarImpl();
            (this.Frm as ServerEditorForm).UpdateStatusBarImpl();
        }
    }
}
