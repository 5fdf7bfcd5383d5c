/*
 * Document-bound views. ServerDocView adds an owner document plus auto-zoom and status-bar hooks
 * to BaseServerView, and the two concrete subclasses fix whether the view counts as a panel. The
 * panel variant also hands the host's window holder to its ServerPanelForm. The editor variant
 * passes status-bar updates through to its ServerEditorForm.
 */
using System;

namespace DXP
{
    //////////////////////////////////////////////
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDispatch)]
    public abstract class ServerDocView : BaseServerView, IServerDocumentView
    {
        /// <summary>
        /// Set once by the constructor and returned to COM callers as a plain object by
        /// Internal_GetOwnerDocument.
        /// </summary>
        private IServerDocument ownerDocument = null;
        public ServerDocView(BaseForm argFrm, String argViewName, IServerDocument argOwnerDocument)
            : base(argFrm, argViewName)
        {
            ownerDocument = argOwnerDocument;
        }
        //==========================================
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never), System.Runtime.InteropServices.DispId(113)]
        public Object Internal_GetOwnerDocument() { return GetOwnerDocumentImpl(); }
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never), System.Runtime.InteropServices.DispId(114)]
        public void PerformAutoZoom() { PerformAutoZoomImpl(); }
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never), System.Runtime.InteropServices.DispId(115)]
        public void UpdateStatusBar() { UpdateStatusBarImpl(); }
        //==========================================
        protected virtual IServerDocument GetOwnerDocumentImpl() { return ownerDocument; }
        /// <summary>
        /// Both hooks do nothing unless a subclass overrides them.
        /// </summary>
        protected virtual void PerformAutoZoomImpl() { }
        protected virtual void UpdateStatusBarImpl() { }
        //==========================================
        protected override Boolean SupportsServiceImpl(String argServiceName)
        {
            // Answers to "ServerDocumentView", which is not the class name.
            return base.SupportsServiceImpl(argServiceName) || (argServiceName == "ServerDocumentView");
        }
    }
    //////////////////////////////////////////////
    public class ServerDocumentPanelView : ServerDocView
    {
        public ServerDocumentPanelView(ServerPanelForm argFrm, String argViewName, IServerDocument argOwnerDocument)
            : base(argFrm, argViewName, argOwnerDocument)
        {
        }
        //////////////////////////////////////////////
        protected sealed override Boolean GetIsPanelImpl() { return true; }
        /// <summary>
        /// The base call runs first, so a null holder hides and detaches the form before the form
        /// itself is told about the new holder.
        /// </summary>
        protected override void SetParentWindowImpl(IExternalFormHolder argParentWindow)
        {
            base.SetParentWindowImpl(argParentWindow);
            // The as-cast succeeds because the constructor only accepts a ServerPanelForm, and Frm
            // is never reassigned.
            if (Frm != null)
                (Frm as ServerPanelForm).SetParentWindowHolder(argParentWindow);
        }
    }
    //////////////////////////////////////////////
    public class ServerDocumentEditorView : ServerDocView
    {
        public ServerDocumentEditorView(ServerEditorForm argFrm, String argViewName, IServerDocument argOwnerDocument)
            : base(argFrm, argViewName, argOwnerDocument)
        {
        }
        //////////////////////////////////////////////
        protected sealed override Boolean GetIsPanelImpl() { return false; }
        /// <summary>
        /// Runs the base hook, which does nothing, then lets the ServerEditorForm given to the
        /// constructor refresh its status bar.
        /// </summary>
        protected override void UpdateStatusBarImpl()
        {
            base.UpdateStatusBarImpl();
            (Frm as ServerEditorForm).UpdateStatusBarImpl();
        }
    }
}
