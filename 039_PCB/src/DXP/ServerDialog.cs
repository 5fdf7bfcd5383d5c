/*
 * Base class for dialogs owned by the host. The constructor centres the form through the
 * overridable Initialize and hides it from the taskbar. CreateParams adds popup and optional
 * sizing styles. ShowServerDialog shows the form modelessly, owned by the host's main window, and
 * the wrapper for that window is released when the form closes.
 */
using System.Windows.Forms;

namespace DXP
{
public class ServerDialog : FormWithHelp
{
    private const int WS_SIZEBOX = 0x00040000;
    private const int WS_POPUP = unchecked((int)0x80000000);

    /// <summary>
    /// CreateParams reads this only when the window handle is created, so it must be set before
    /// then.
    /// </summary>
    protected bool isSizeableDialog = false;
    private NativeWindow owner = null;

    public ServerDialog() : base ()
    {
        FormClosed += new FormClosedEventHandler(ServerDialog_FormClosed);
        Initialize();
        ShowInTaskbar = false;
    }

    protected override CreateParams CreateParams
    {
        get
        {
            CreateParams createParams = base.CreateParams;
            if (isSizeableDialog)
                createParams.Style |= WS_SIZEBOX;
            createParams.Style |= WS_POPUP;
            return createParams;
        }
    }

    // return style of borders and caption
    protected virtual FormBorderStyle GetBorderIcons()
    {
        return FormBorderStyle.FixedDialog;
    }

    protected virtual bool SupportsSizeSaving()
    {
        return true;
    }

    protected virtual bool SupportsHelpCaptionButton()
    {
        return false;
    }

    // return true if client wants to have OK & Apply button disabled
    // when the dialog initialize
    protected virtual bool ShouldDisableOkApplyBtns()
    {
        return true;
    }

    protected virtual void Initialize()
    {
        Utils.CenterControlOnActiveMonitor(this);
    }

    public void ShowServerDialog()
    {
        if (owner == null)
        {
            // The wrapper only attaches to the host's existing main window handle so it can act as
            // the owner.
            owner = new NativeWindow();
            owner.AssignHandle(Utils.MessageRouterGetStateMainWindowHandle());
        }

        Show(owner);
    }

    private void ServerDialog_FormClosed(object sender, FormClosedEventArgs e)
    {
        if (owner != null)
        {
            owner.ReleaseHandle();
            owner = null;
        }
    }
}
}
