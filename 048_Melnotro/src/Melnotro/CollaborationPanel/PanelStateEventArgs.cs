/*
 * Event data carrying one boolean panel state, which is set in the constructor and cannot change
 * afterwards.
 */
using System;

namespace Melnotro.CollaborationPanel
{

    public class PanelStateEventArgs : EventArgs
    {
        public PanelStateEventArgs(bool state)
        {
            State = state;
        }
        public bool State { get; }
    }
}
