/*
 * Base for panel views that belong to no document. The caption is set on the form at construction,
 * GetIsPanel is fixed to true, and the host's window holder is forwarded to the ServerPanelForm
 * after the base class has handled it.
 */
using System;

namespace DXP
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDispatch)]
    public abstract class ServerPanelView : BaseServerView
    {
        public ServerPanelView(ServerPanelForm argFrm, String argViewName, String argCaption)
            : base(argFrm, argViewName)
        {
            argFrm.Text = argCaption;
        }
        //////////////////////////////////////////////
        protected sealed override Boolean GetIsPanelImpl() { return true; }
        protected override void SetParentWindowImpl(IExternalFormHolder argParentWindow)
        { 
            base.SetParentWindowImpl(argParentWindow);
            if (Frm != null)
                (Frm as ServerPanelForm).SetParentWindowHolder(argParentWindow); 
        }
    }
}
