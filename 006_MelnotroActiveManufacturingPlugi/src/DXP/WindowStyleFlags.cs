// Written for this part: the window style flags of the host SDK's DXP namespace that AmfServerSidePanelForm
// strips from and adds to its CreateParams (Win32 WS_* and WS_EX_* values). No part declared them.
namespace DXP
{
    using System;

    [Flags]
    public enum WS
    {
        WS_CHILD = 0x40000000,
        WS_POPUP = unchecked((int)0x80000000),
        WS_SYSMENU = 0x00080000,
        WS_THICKFRAME = 0x00040000,
        WS_MINIMIZEBOX = 0x00020000,
        WS_MAXIMIZEBOX = 0x00010000
    }

    [Flags]
    public enum WSEX
    {
        WS_EX_WINDOWEDGE = 0x00000100
    }
}
