/*
 * Intercepts window messages so the host sees each key press. Key-down and system-key-down codes
 * go to Utils.ProcessKeyByClient before default handling, and WM_GETDLGCODE claims arrows, Tab and
 * all other keys.
 */
using System;
using System.Windows.Forms;

namespace DXP
{
public class ServerViewForm : FormWithHelp
{
    private const int WM_KEYDOWN = 0x0100;
    private const int WM_SYSKEYDOWN = 0x0104;
    private const int WM_GETDLGCODE = 0x0087;
    private const int DLGC_WANTARROWS = 0x0001;
    private const int DLGC_WANTTAB = 0x0002;
    private const int DLGC_WANTALLKEYS = 0x0004;

    #region Overrides
    protected override void WndProc(ref System.Windows.Forms.Message m)
    {
        switch (m.Msg)
        {
            case WM_KEYDOWN:
                // WParam holds the virtual key code, cut to 16 bits.
                Utils.ProcessKeyByClient((UInt16)(int)m.WParam);
                break;

            case WM_GETDLGCODE:
                m.Result = (IntPtr)(DLGC_WANTARROWS | DLGC_WANTTAB | DLGC_WANTALLKEYS);
                // Returning here skips base.WndProc, which keeps the claimed result.
                return;

            case WM_SYSKEYDOWN:
                Utils.ProcessKeyByClient((UInt16)(int)m.WParam);
                break;
        }

        base.WndProc(ref m);
    }

    #endregion Overrides
}
}
