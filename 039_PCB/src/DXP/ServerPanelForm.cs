using System;
using System.Windows.Forms;

namespace DXP
{
public class ServerPanelForm : ServerViewForm
{
    private IExternalFormHolder parentWindowHolder = null;

    public ServerPanelForm() : base ()
    {
        // Hooked in the constructor, so text set before SetParentWindowHolder is never reported.
        TextChanged += new EventHandler(CServerPanelFormTextChanged);
    }

    public void SetParentWindowHolder(IExternalFormHolder windowHolder)
    {
        parentWindowHolder = windowHolder;
    }

    //  virtual functions
    //
    //  message handler functions
    #region Message Handlers

    //  handle the text change of the form, notify parent window holder to update the caption
    protected virtual void CServerPanelFormTextChanged(object sender, EventArgs e)
    {
        // Null until SetParentWindowHolder is called; caption changes before then are dropped.
        if (parentWindowHolder != null)
        {
            parentWindowHolder.UpdateCaption();
        }
    }
    #endregion
}
}
