using System;

namespace DXP
{
    /// <summary>
    /// Command handler signature; argParameters is passed by reference so a handler can hand a
    /// changed parameter string back.
    /// </summary>
    public delegate void CommandProc(IServerDocumentView argContext, ref string argParameters);
    /// <summary>
    /// State query signature; the handler reports enabled, checked, visible, caption and image
    /// through the ref arguments.
    /// </summary>
    public delegate void GetStateProc(IServerDocumentView argContext, ref string argParameters, ref bool Enabled, ref bool Checked, ref bool Visible, ref string Caption, ref string ImageFile);
    public delegate IOptionsPage DelegateCreateOptionsPage();
    /// <summary>
    /// argID identifies which timer fired when one callback serves several timers.
    /// </summary>
    public delegate void HandleTimerEventCallback(uint argID);
}
