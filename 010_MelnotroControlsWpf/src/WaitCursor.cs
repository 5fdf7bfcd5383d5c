/*
 * Shows the wait cursor application-wide for the lifetime of an instance and restores whatever
 * override was in place when it is disposed.
 */
using System;
using System.Windows.Input;

namespace Melnotro.Controls.Wpf;

public class WaitCursor : IDisposable
{
    private readonly Cursor previousCursor;

    public WaitCursor()
    {
        this.previousCursor = Mouse.OverrideCursor;
        Mouse.OverrideCursor = Cursors.Wait;
    }
        
    public void Dispose()
    {
        Mouse.OverrideCursor = this.previousCursor;
    }
}
